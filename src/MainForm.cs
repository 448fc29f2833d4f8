/*
 * Main window: opens one home tab whose URL is a fixed host followed by the configured source,
 * wires the back, refresh and forward buttons to the tab control, and lets a press on the empty
 * tab strip drag the window. Once the window is shown, it asks AutoUpdate whether a newer version
 * exists and, on Yes, opens the update URL through the shell. RunExceptionListener is a separate
 * static entry that sends unhandled exceptions to the log.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using RentaRel.Business;
using RentaRel.UI;
using RentaRel.Utils;

namespace RentaRel
{
    public partial class MainForm : Form
    {
        const string HomeUrl = "http://www.gamebox.example";

        /// <summary>
        /// Created before the constructor body runs, so it exists when Initialize reads
        /// ClientConfigData.
        /// </summary>
        AutoUpdate _autoUpdate = new AutoUpdate();

        public MainForm()
        {
            InitializeComponent();

            Initialize();

            InitializeListener();
        }

        private void Initialize()
        {
            customTabControl.Add(HomeUrl + _autoUpdate.ClientConfigData.Source, true);
        }

        private void InitializeListener()
        {
            btn_Previous.Click += new EventHandler(btn_Previous_Click);
            btn_Refresh.Click += new EventHandler(btn_Refresh_Click);
            btn_Forward.Click += new EventHandler(btn_Forward_Click);
            btn_About.Click += new EventHandler(btn_About_Click);

            customTabControl.BlankMouseDown += new MouseEventHandler(customTabControl_BlankMouseDown);

            Shown += new EventHandler(MainForm_Shown);
        }

        void MainForm_Shown(object sender, EventArgs e)
        {
            // The check runs on Shown, so the question box appears over a visible window; no
            // update means no box.
            if (!_autoUpdate.CheckUpdate())
                return;
            if (MessageBox.Show("发现新版本，是否现在更新？", "更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Process.Start(_autoUpdate.ClientConfigData.AutoUpdateUrl);
        }

        void btn_Previous_Click(object sender, EventArgs e)
        {
            customTabControl.Previous();
        }

        void btn_Refresh_Click(object sender, EventArgs e)
        {
            customTabControl.Refresh();
        }

        void btn_Forward_Click(object sender, EventArgs e)
        {
            customTabControl.Forward();
        }

        void btn_About_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog(this);
        }

        /// <summary>
        /// A press on the blank part of the tab strip drags the window, as About's title does.
        /// </summary>
        void customTabControl_BlankMouseDown(object sender, MouseEventArgs e)
        {
            // ReleaseCapture frees the mouse from the tab strip, which holds it after the press,
            // before the message goes to the form's own handle.
            Dll.ReleaseCapture();
            Dll.SendMessage(Handle, 274, 61458, 0);
        }

        /// <summary>
        /// Every unhandled exception goes to the error log with its full text.
        /// </summary>
        public static void RunExceptionListener()
        {
            // A ThreadException handler also stops WinForms from showing its own error dialog for
            // UI-thread exceptions.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogManager.WriteLog(e.Exception.ToString());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogManager.WriteLog(e.ExceptionObject.ToString());
        }
    }
}

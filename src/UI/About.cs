/*
 * Builds the borderless about window, then fills in the version and the close button's images,
 * then wires its events. Clicking the close button closes and disposes the form. Pressing the
 * mouse on the top strip or its title lets the user drag the window. Clicking the link label opens
 * its own text.
 */
using RentaRel.Utils;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using RentaRel.CustomControl;
using RentaRel.Business;

namespace RentaRel.UI
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();

            Initialize();

            InitializeListener();
        }

        private void Initialize()
        {
            // The designer text of lbl_Version is just the placeholder "version", so the whole
            // label becomes the configured client version.
            AutoUpdate autoUpdate = new AutoUpdate();
            lbl_Version.Text = lbl_Version.Text.Replace("version", autoUpdate.ClientConfigData.Version);

            MyImageList bImgs = new MyImageList();
            bImgs.Add(Properties.Resources.关闭1);
            bImgs.Add(Properties.Resources.关闭2);
            bImgs.Add(Properties.Resources.关闭3);
            btn_Close.MyImageList = bImgs;
        }

        private void InitializeListener()
        {
            btn_Close.Click += new EventHandler(btn_Close_Click);

            pnl_Top.MouseDown += new MouseEventHandler(Title_MouseDown);
            lbl_Title.MouseDown += new MouseEventHandler(Title_MouseDown);

            lkl_URL.Click += new EventHandler(lkl_URL_Click);
        }

        void lkl_URL_Click(object sender, EventArgs e)
        {
            // The label's visible text is the address that gets opened, so editing that text also
            // changes where the link goes.
            System.Diagnostics.Process.Start(lkl_URL.Text);
        }

        void Title_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so releasing mouse capture and then sending this
            // system-command message lets the top strip act as the window's drag handle.
            Dll.ReleaseCapture();
            Dll.SendMessage(Handle, 274, 61458, 0);
        }

        void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
    }
}

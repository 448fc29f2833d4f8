/*
 * Starts the application while allowing one running copy per executable path. Main first starts
 * MainForm's exception listener and then looks for another process with the same name whose main
 * module is this same executable. If none is found it runs MainForm. Otherwise it restores and
 * focuses that process's window and exits without opening a form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RentaRel
{
    static class Program
    {
        #region

        /// <summary>
        /// These values match the Win32 ShowWindow commands accepted as cmdShow by ShowWindowAsync.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;
        public const int SW_SHOW = 5;
        public const int SW_SHOWDEFAULT = 10;
        public const int SW_SHOWMAXIMIZED = 3;
        public const int SW_SHOWMINIMIZED = 2;
        public const int SW_SHOWMINNOACTIVE = 7;
        public const int SW_SHOWNA = 8;
        public const int SW_SHOWNOACTIVATE = 4;
        public const int SW_SHOWNORMAL = 1;
        public const int SW_HIDE = 0;
        public const int SW_RESTORE = 9;

        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string winClass, string title);
        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            MainForm.RunExceptionListener();
            Process instance = RunningInstance();
            if (instance == null)
            {
                Application.EnableVisualStyles();
                Application.DoEvents();
                Application.Run(new MainForm());
            }
            else
                HandleRunningInstance(instance);
        }

        #region 防止重复打开

        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Candidates share the process name. The loop below skips this process by Id and
            // accepts another only when its main module path equals this assembly's Location with
            // forward slashes turned into backslashes, so a copy started from another folder is
            // not treated as running.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //遍历与当前进程名称相同的进程列表
            foreach (Process process in processes)
            {
                //如果实例已经存在则忽略当前进程
                if (process.Id != current.Id)
                {
                    //确保进程从EXE文件运行
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        //返回已经存在的进程
                        return process;
                    }
                }
            }

            return null;
        }

        public static void HandleRunningInstance(Process instance)
        {
            IntPtr handle = instance.MainWindowHandle;
            // MainWindowHandle is zero when the other process has no visible main window, so the
            // window is then looked up by its fixed title.
            if (handle == IntPtr.Zero)
            {
                handle = FindWindow(null, "星河游戏盒");
            }
            // SW_RESTORE restores a minimized window, and ShowWindowAsync posts the request
            // without waiting on the other process.
            ShowWindowAsync(handle, SW_RESTORE);
            SetForegroundWindow(handle);
        }
        #endregion
    }

}

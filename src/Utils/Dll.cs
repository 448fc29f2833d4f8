using System;
using System.Runtime.InteropServices;

namespace RentaRel.Utils
{
    /// <summary>
    /// user32.dll calls, used to drag a borderless window. Windows only.
    /// </summary>
    public class Dll
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}

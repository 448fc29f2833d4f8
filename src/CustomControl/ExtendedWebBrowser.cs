/*
 * Extends WebBrowser with a BeforeNewWindow event that names the URL a page wants to open in a new
 * window and lets handlers cancel that window. CreateSink connects a private sink to the engine's
 * DWebBrowserEvents2 events. The sink turns each NewWindow3 call into a
 * WebBrowserExtendedNavigatingEventArgs raised through OnBeforeNewWindow and passes the handler's
 * Cancel flag back to the engine. DetachSink undoes the connection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RentaRel.CustomControl
{
    public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        string _url;

        public WebBrowserExtendedNavigatingEventArgs(string url)
        {
            _url = url;
        }

        public string Url
        {
            get { return _url; }
        }
    }

    /// <summary>
    /// A WebBrowser that tells, before the page opens a new window, which URL it asked for.
    /// WebBrowser's own NewWindow carries no URL, so it comes from NewWindow3 of the page engine's
    /// DWebBrowserEvents2 connection point.
    /// </summary>
    public class ExtendedWebBrowser : WebBrowser
    {
        public event EventHandler BeforeNewWindow;

        AxHost.ConnectionPointCookie _cookie;

        /// <summary>
        /// Runs after the base sink, so the control still raises its ordinary events; the cookie is
        /// kept for DetachSink.
        /// </summary>
        protected override void CreateSink()
        {
            base.CreateSink();
            _cookie = new AxHost.ConnectionPointCookie(ActiveXInstance, new WebBrowserExtendedEvents(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            // The null check and reset make a second DetachSink, or one without a prior
            // CreateSink, do nothing.
            if (_cookie != null)
            {
                _cookie.Disconnect();
                _cookie = null;
            }
            base.DetachSink();
        }

        public void OnBeforeNewWindow(WebBrowserExtendedNavigatingEventArgs e)
        {
            if (BeforeNewWindow != null)
                BeforeNewWindow(this, e);
        }

        [ClassInterface(ClassInterfaceType.None)]
        class WebBrowserExtendedEvents : DWebBrowserEvents2
        {
            ExtendedWebBrowser _browser;

            public WebBrowserExtendedEvents(ExtendedWebBrowser browser)
            {
                _browser = browser;
            }

            /// <summary>
            /// Cancel is a ref value that the engine reads back, so setting args.Cancel in a
            /// handler stops the engine's own new window.
            /// </summary>
            public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                WebBrowserExtendedNavigatingEventArgs args = new WebBrowserExtendedNavigatingEventArgs(bstrUrl);
                _browser.OnBeforeNewWindow(args);
                Cancel = args.Cancel;
            }
        }
    }

    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    interface DWebBrowserEvents2
    {
        /// <summary>
        /// Calls arrive through IDispatch by this id, so it must match the engine's id for
        /// NewWindow3.
        /// </summary>
        [DispId(273)]
        void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, [In] uint dwFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);
    }
}

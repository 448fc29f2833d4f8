/*
 * Hosts browser tabs. Each CustomTabPage places a Tab header in pnl_Tab and an ExtendedWebBrowser
 * in pnl_Main, and the page held in _currentCustomTabPage is the one whose browser is shown. Add,
 * Remove and tab clicks all route through CustomTabPageChanged, which swaps visibility and
 * selection and raises CustomTabPageChangedHandler. Previous, Refresh and Forward act on the
 * current page, and mouse presses on the header area are relayed outward as BlankMouseDown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RentaRel.Business;
using RentaRel.Utils;

namespace RentaRel.CustomControl
{
	public partial class CustomTabControl : Panel
	{
        public delegate void CustomTabPageChangedEventHandler(object sender,CustomTabPageEventArgs e);
        public event CustomTabPageChangedEventHandler CustomTabPageChangedHandler;
        public event MouseEventHandler BlankMouseDown;
		public CustomTabControl()
		{
			//
			// Windows.Forms 窗体设计器支持所必需的
			//
			InitializeComponent();
            Initialize();
            InitializeListener();
		}

        private void InitializeListener() {
            pnl_Blank.MouseDown += new MouseEventHandler(Blank_MouseDown);
            pnl_Tab.MouseDown += new MouseEventHandler(Blank_MouseDown);
        }

        /// <summary>
        /// Re-raises the press with this control as sender, so listeners see the tab control rather
        /// than the inner panel.
        /// </summary>
        private void Blank_MouseDown(object sender, MouseEventArgs e) {
            if (BlankMouseDown != null)
                BlankMouseDown(this, e);
        }

        List<ExtendedWebBrowser> webBrowserList = new List<ExtendedWebBrowser>();
        List<Panel> panelList = new List<Panel>();

        List<CustomTabPage> _customTabPageList = new List<CustomTabPage>();
        public List<CustomTabPage> CustomTabPageList {
            get {
                return _customTabPageList;
            }
        }

        private void Initialize() {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        bool _tabNarrowFlag = false;

        public CustomTabPage Add(string url) {
            return Add(url, false);
        }

        public CustomTabPage Add(string url,bool single) {
            CustomTabPage ctp = new CustomTabPage(this, url);
            ctp.Single = single;
            // The first page becomes current directly, because CustomTabPageChanged reads the old
            // current page and needs one to exist. The CustomTabPageChanged call inside Add then
            // returns early, so no change event fires for the first page.
            if (_customTabPageList.Count == 0) _currentCustomTabPage = ctp;
            return Add(ctp);
        }

        public CustomTabPage Add(CustomTabPage customTabPage) {

            // Single pages are deduplicated by exact Url. Adding a second single page for a URL
            // already open as single disposes the new browser, activates the existing page and
            // returns it, so callers must use the returned page.
            if (customTabPage.Single) {
                foreach (CustomTabPage current in _customTabPageList) {
                    if (current.Single && customTabPage.Url.Equals(current.Url)) {
                        customTabPage.WebBrowser.Dispose();
                        CustomTabPageChanged(current);
                        return current;
                    }
                }
            }
            _customTabPageList.Add(customTabPage);
            pnl_Tab.Controls.Add(customTabPage.MyTab);
            // Bringing the Left-docked tab to the front of the z-order makes it dock after the
            // existing tabs, so new tabs line up to their right.
            customTabPage.MyTab.BringToFront();
            pnl_Main.Controls.Add(customTabPage.WebBrowser);

            ChangeTabNarrow();
            CustomTabPageChanged(customTabPage);
            return customTabPage;
        }

        private void ChangeTabNarrow() {
            int count = _customTabPageList.Count;
            if (count > 5 && !_tabNarrowFlag) {
                foreach (CustomTabPage current in _customTabPageList) {
                }
            } else if (count <= 5 && _tabNarrowFlag) {
            }

        }

        private CustomTabPage _currentCustomTabPage;
        public void CustomTabPageChanged(CustomTabPage newCustomTabPage) {
            // Reselecting the current page does nothing and raises no event.
            if (_currentCustomTabPage == newCustomTabPage) return;
            _currentCustomTabPage.WebBrowser.Visible = false;
            _currentCustomTabPage.MyTab.BackgroundImage = null;
            _currentCustomTabPage.MyTab.Selected = false;
            newCustomTabPage.MyTab.Selected = true;
            newCustomTabPage.WebBrowser.Visible = true;
            _currentCustomTabPage = newCustomTabPage;
            if (CustomTabPageChangedHandler != null) {
                CustomTabPageEventArgs args = new CustomTabPageEventArgs();
                args.CustomTabPage = newCustomTabPage;
                CustomTabPageChangedHandler(this, args);
            }
        }

        public void Remove(CustomTabPage customTabPage) {
            // After the browser is disposed, the last page in the list becomes current, whichever
            // page was removed. With pages A, B and C and B current, removing A switches to C.
            // GetTotalMemory(true) forces a collection before returning; its return value is
            // unused.
            _customTabPageList.Remove(customTabPage);
            pnl_Tab.Controls.Remove(customTabPage.MyTab);
            pnl_Main.Controls.Remove(customTabPage.WebBrowser);
            customTabPage.WebBrowser.Dispose();
            GC.GetTotalMemory(true);
            int count = _customTabPageList.Count;
            if (count > 0)
                CustomTabPageChanged(_customTabPageList[count-1]);
            ChangeTabNarrow();
        }

        /// <summary>
        /// Previous, Refresh and Forward each act on the current page's browser.
        /// </summary>
        public void Previous() {
            _currentCustomTabPage.WebBrowser.GoBack();
        }

        public void Refresh() {
            _currentCustomTabPage.WebBrowser.Refresh();
        }

        public void Forward() {
            _currentCustomTabPage.WebBrowser.GoForward();
        }
    }

}

/*
 * Pairs one Tab header with one ExtendedWebBrowser and wires both back to the owning
 * CustomTabControl. Tab clicks make the page current, close clicks remove it, and loaded documents
 * set the tab title. New-window requests open either in the system's default handler or in a new
 * tab. CustomTabPageEventArgs carries the page for the control's change event, and CustomPanel is
 * a double-buffered panel used by the tab control's layout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using RentaRel.Business;
using RentaRel.Utils;

namespace RentaRel.CustomControl
{
	public class CustomTabPageEventArgs : EventArgs
	{
		public CustomTabPageEventArgs()
		{
		}
		CustomTabPage _customTabPage;

		public CustomTabPage CustomTabPage	{
			get {return _customTabPage;}
			set {_customTabPage = value;}
		}

	}

    public class CustomTabPage : UserControl {
        private CustomTabControl _customTabControl;

        private string _url = string.Empty;
        public string Url {
            get {
                return _url;
            }
        }

        private bool _single = false;
        public bool Single {
            get { return _single; }
            set { _single = value; }
        }

        /// <summary>
        /// New-window URLs are matched against these entries exactly, trailing slash included, to
        /// decide which ones leave the embedded browser.
        /// </summary>
        List<String> outBrowserList = new List<String> { "http://pay.portal.example/","http://www.portal.example/"};

        public CustomTabPage(CustomTabControl customTabControl, string url) {
            this._customTabControl = customTabControl;
            this._url = url;
            // Initialize reads the owner's page list, so _customTabControl must be assigned first.
            Initialize();
        }

        private void Initialize() {
            MyTab = new Tab();
            MyTab.Dock = DockStyle.Left;
            MyTab.Margin = new Padding(50, 0, 0, 0);
            MyTab.TabClick += new EventHandler(MyTab_Click);
            MyTab.CloseClick += new EventHandler(MyTab_CloseClick);
            // Tag points back to this page so the click handlers can recover it from the sender.
            MyTab.Tag = this;

            // Pages are built before being added, so the count covers only earlier pages: the
            // first page gets no close button and later ones do.
            if (_customTabControl.CustomTabPageList.Count < 1)
                MyTab.CloseVisible = false;

            WebBrowser = new ExtendedWebBrowser();
            WebBrowser.Dock = DockStyle.Fill;
            WebBrowser.Margin = new Padding(0, 0, 0, 0);
            if (!string.IsNullOrEmpty(_url)) {
                // An empty URL skips navigation, which lets CreateNewTabPage navigate afterwards.
                WebBrowser.Navigate(_url);
            }
            WebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webMain_DocumentCompleted);
            WebBrowser.BeforeNewWindow += new EventHandler(webMain_BeforeNewWindow);
        }

        void MyTab_CloseClick(object sender, EventArgs e) {
            Tab myTab = sender as Tab;
            CustomTabPage ctp = myTab.Tag as CustomTabPage;
            _customTabControl.Remove(ctp);
        }

        void MyTab_Click(object sender, EventArgs e) {
            Tab myTab = sender as Tab;
            CustomTabPage ctp = myTab.Tag as CustomTabPage;
            _customTabControl.CustomTabPageChanged(ctp);
        }

        void webMain_BeforeNewWindow(object sender, EventArgs e) {
            WebBrowserExtendedNavigatingEventArgs args = e as WebBrowserExtendedNavigatingEventArgs;
            // A listed URL is passed to Process.Start, which hands it to the system default
            // handler. Any other URL opens in a fresh tab that Add makes current.
            if (outBrowserList.Contains(args.Url)) {
                Process.Start(args.Url);
            } else {
                CustomTabPage ctp = CreateNewTabPage("");
                ctp.WebBrowser.Navigate(args.Url);
            }
            // Set in both branches so the embedded browser does not open a separate window of its
            // own.
            args.Cancel = true;
        }

        private CustomTabPage CreateNewTabPage(string url) {
            CustomTabPage ctp = new CustomTabPage(_customTabControl, url);
            // Goes through Add with Single left false, so a popup gets a new tab even for a URL
            // that is already open.
            _customTabControl.Add(ctp);
            return ctp;
        }

        private void webMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            ExtendedWebBrowser webMain = (ExtendedWebBrowser)sender;
            string title = webMain.Document.Title.Trim();
            // Titles over eight characters are cut to eight plus an ellipsis, so "Welcome to the
            // site" becomes "Welcome ..."; titles of eight or fewer stay unchanged.
            MyTab.Title = title.Length > 8 ? title.Substring(0, 8) + "..." : title;
        }
        Tab _myTab;
        public Tab MyTab {
            get { return _myTab; }
            set { _myTab = value; }
        }
        ExtendedWebBrowser _webBrowser;
        public ExtendedWebBrowser WebBrowser {
            get { return _webBrowser; }
            set { _webBrowser = value; }
        }
    }

    public class CustomPanel : Panel {
        public CustomPanel() {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }
    }
}

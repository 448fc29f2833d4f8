/*
 * Tests CustomTabControl inside a shown MainForm: adding pages, switching back to an existing
 * page, selecting and closing by tab clicks, and opening tabs from a page's new-window requests.
 * Each test starts with the home tab only and disposes the form afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NUnit.Framework;
using RentaRel.CustomControl;

namespace RentaRel.Tests
{
    [TestFixture]
    public class TabTests : ConfigTests
    {
        MainForm _form;
        CustomTabControl _tabs;
        CustomTabPage _home;

        [SetUp]
        public void ShowMainForm()
        {
            // Port 1 on loopback serves as the update server, so the check run on Shown finds no
            // update and opens no question box.
            Program.WriteConfig("1.0.0.0", "http://127.0.0.1:1/ServerConfig.xml", "");
            _form = new MainForm();
            // The form must be shown: a control reports Visible as true only when its parents are
            // visible, and the tests read WebBrowser.Visible.
            _form.Show();
            _tabs = Program.Find<CustomTabControl>(_form, "customTabControl");
            _home = _tabs.CustomTabPageList[0];
        }

        [TearDown]
        public void CloseMainForm()
        {
            _form.Dispose();
        }

        [Test]
        public void AddMakesThePageCurrentOrSwitchesToTheSameSinglePage()
        {
            List<CustomTabPage> changes = new List<CustomTabPage>();
            _tabs.CustomTabPageChangedHandler += delegate(object sender, CustomTabPageEventArgs e) { changes.Add(e.CustomTabPage); };

            CustomTabPage page = _tabs.Add("http://game.example/");
            Assert.IsTrue(page.MyTab.Selected);
            Assert.IsTrue(page.WebBrowser.Visible);
            Assert.IsFalse(_home.WebBrowser.Visible);

            // Given true and the URL of an open page, Add returns that page and selects it instead
            // of adding a third.
            Assert.AreSame(_home, _tabs.Add(_home.Url, true));
            Assert.AreEqual(2, _tabs.CustomTabPageList.Count);
            Assert.IsTrue(_home.MyTab.Selected);
            Assert.IsFalse(page.MyTab.Selected);
            Assert.IsTrue(_home.WebBrowser.Visible);
            // The changed event fires on each switch, including the switch back to an existing
            // page.
            CollectionAssert.AreEqual(new CustomTabPage[] { page, _home }, changes);
        }

        [Test]
        public void TabClickSelectsAndCloseClickRemovesThePage()
        {
            CustomTabPage first = _tabs.Add("http://game.example/1");
            CustomTabPage second = _tabs.Add("http://game.example/2");

            Program.Raise(Program.Find<Label>(first.MyTab, "lbl_Title"), "OnClick", EventArgs.Empty);
            Assert.IsTrue(first.MyTab.Selected);
            Assert.IsFalse(second.MyTab.Selected);

            // Closing the selected first tab removes its page and tab header, disposes its browser
            // and selects second.
            Program.Raise(Program.Find<Control>(first.MyTab, "btn_Close"), "OnClick", EventArgs.Empty);
            CollectionAssert.AreEqual(new CustomTabPage[] { _home, second }, _tabs.CustomTabPageList);
            Assert.IsTrue(first.WebBrowser.IsDisposed);
            Assert.IsFalse(_tabs.Contains(first.MyTab));
            Assert.IsTrue(second.MyTab.Selected);
        }

        [Test]
        public void ANewWindowOpensATabUnlessItsURLGoesToTheShell()
        {
            WebBrowserExtendedNavigatingEventArgs game = new WebBrowserExtendedNavigatingEventArgs("http://game.example/play");
            _home.WebBrowser.OnBeforeNewWindow(game);
            // The Cancel set by the handler stops the engine's own window; the URL opens as a new,
            // selected tab instead.
            Assert.IsTrue(game.Cancel);
            Assert.AreEqual(2, _tabs.CustomTabPageList.Count);
            Assert.IsTrue(_tabs.CustomTabPageList[1].MyTab.Selected);

            // Process.Start of a URL is Windows's shell; under Mono it throws.
            WebBrowserExtendedNavigatingEventArgs pay = new WebBrowserExtendedNavigatingEventArgs("http://pay.portal.example/");
            Assert.Throws<Win32Exception>(delegate { _home.WebBrowser.OnBeforeNewWindow(pay); });
            Assert.AreEqual(2, _tabs.CustomTabPageList.Count);
        }
    }
}

/*
 * Tests the windows as built: MainForm's title and single home tab from the config, About's
 * version label and close-button images driven by raised mouse events, and the logging of an
 * exception raised through Application.OnThreadException.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using RentaRel.CustomControl;
using RentaRel.UI;
using RentaRel.Utils;

namespace RentaRel.Tests
{
    [TestFixture]
    public class ProgramTests : ConfigTests
    {
        [Test]
        public void MainFormOpensTheHomePageWithTheConfiguredSource()
        {
            Program.WriteConfig("1.0.0.0", "http://127.0.0.1:1/ServerConfig.xml", "qq");
            using (MainForm form = new MainForm())
            {
                CustomTabControl tabs = Program.Find<CustomTabControl>(form, "customTabControl");
                Assert.AreEqual("星河游戏盒", form.Text);
                Assert.AreEqual(1, tabs.CustomTabPageList.Count);
                Assert.AreEqual("http://www.gamebox.example/?source=qq", tabs.CustomTabPageList[0].Url);
                Assert.IsFalse(tabs.CustomTabPageList[0].MyTab.CloseVisible);
            }
        }

        [Test]
        public void AboutShowsTheVersionAndSwapsTheCloseButtonImages()
        {
            // No config has been written yet in this test, and About then shows 1.0.0.0.
            using (About about = new About())
                Assert.AreEqual("1.0.0.0", Program.Find<Label>(about, "lbl_Version").Text);

            Program.WriteConfig("2.3.4.5", "", "");
            using (About about = new About())
            {
                Assert.AreEqual("2.3.4.5", Program.Find<Label>(about, "lbl_Version").Text);
                Control close = Program.Find<Control>(about, "btn_Close");
                // The close button is reached as a Control, so its MyImageList is read through
                // reflection.
                MyImageList images = (MyImageList)close.GetType().GetProperty("MyImageList").GetValue(close, null);
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Program.Raise(close, "OnMouseEnter", EventArgs.Empty);
                Assert.AreSame(images[1], close.BackgroundImage);
                Program.Raise(close, "OnMouseDown", left);
                Assert.AreSame(images[2], close.BackgroundImage);
                // Releasing the button goes back to the normal image 0, not the hover image, even
                // though no leave came first.
                Program.Raise(close, "OnMouseUp", left);
                Assert.AreSame(images[0], close.BackgroundImage);
                Program.Raise(close, "OnMouseEnter", EventArgs.Empty);
                Program.Raise(close, "OnMouseLeave", EventArgs.Empty);
                Assert.AreSame(images[0], close.BackgroundImage);
            }
        }

        [Test]
        public void UnhandledExceptionsGoToTheDaysLog()
        {
            // A fresh Guid keeps the text unique, so a line from an earlier run in the same day's
            // log cannot satisfy the check.
            string message = "日志 " + Guid.NewGuid();
            MainForm.RunExceptionListener();
            Application.OnThreadException(new InvalidOperationException(message));
            // Logs go to a Log folder beside the program, one file per day named by its yyyyMMdd
            // date with .LOG.
            string log = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"), DateTime.Now.ToString("yyyyMMdd") + ".LOG");
            StringAssert.Contains(message, File.ReadAllText(log));
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using RentaRel.Utils;

namespace RentaRel.Tests
{
    /// <summary>
    /// Runs the tests in this program, so that Application.StartupPath is this program's folder,
    /// where AutoUpdate looks for ClientConfigData.xml.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            return NUnit.ConsoleRunner.Runner.Main(new string[] { typeof(Program).Assembly.Location, "-noresult" });
        }

        public static string ConfigPath
        {
            get { return Path.Combine(Application.StartupPath, "ClientConfigData.xml"); }
        }

        public static void WriteConfig(string version, string checkUpdateUrl, string source)
        {
            HierarchicalMap map = new HierarchicalMap("ClientConfigData");
            map.PutNode("Version", version);
            map.PutNode("CheckUpdateUrl", checkUpdateUrl);
            map.PutNode("AutoUpdateUrl", "http://127.0.0.1/RentaRel.zip");
            map.PutNode("Source", source);
            map.SaveToFile(ConfigPath);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Calls a control's protected On... method, as a real mouse event would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }
    }

    /// <summary>
    /// Tests that write ClientConfigData.xml beside this program; it is removed after each.
    /// </summary>
    public abstract class ConfigTests
    {
        [TearDown]
        public void RemoveConfig()
        {
            File.Delete(Program.ConfigPath);
        }
    }
}

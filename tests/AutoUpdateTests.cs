/*
 * Tests AutoUpdate.CheckUpdate end to end. Each case writes a client config whose CheckUpdateUrl
 * points at a loopback port, then either serves one fixed server answer there or leaves the port
 * empty.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NUnit.Framework;
using RentaRel.Business;

namespace RentaRel.Tests
{
    [TestFixture]
    public class AutoUpdateTests : ConfigTests
    {
        /// <summary>
        /// CheckUpdate of a client at clientVersion against a server on 127.0.0.1 that answers
        /// serverBody once, or against a free port where nothing listens when serverBody is null.
        /// </summary>
        static bool CheckUpdate(string clientVersion, string serverBody)
        {
            // Port 0 makes the system pick a free port. The probe is stopped at once so the port
            // is open to HttpListener, or left with nothing listening.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            Program.WriteConfig(clientVersion, url + "ServerConfig.xml", "");
            if (serverBody == null)
                return new AutoUpdate().CheckUpdate();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Thread server = new Thread(delegate()
            {
                // If no request arrives, Close in the finally makes GetContext throw, and the
                // catch ends the thread quietly.
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(serverBody);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            });
            server.Start();
            try
            {
                return new AutoUpdate().CheckUpdate();
            }
            finally
            {
                // Join waits at most five seconds for the one answer before the listener closes.
                server.Join(5000);
                listener.Close();
            }
        }

        [Test]
        public void ANewerServerVersionMeansAnUpdate()
        {
            Assert.IsTrue(CheckUpdate("1.0.0.9", "<ServerConfig><Version>1.0.0.10</Version></ServerConfig>"));
        }

        [Test]
        public void NoUpdateForTheSameVersionNoServerOrAnEmptyAnswer()
        {
            Assert.IsFalse(CheckUpdate("1.0.0.10", "<ServerConfig><Version>1.0.0.10</Version></ServerConfig>"));
            Assert.IsFalse(CheckUpdate("1.0.0.9", null));
            Assert.IsFalse(CheckUpdate("1.0.0.9", ""));
        }
    }
}

using System;
using System.Net;
using System.Text;

namespace RentaRel.Utils
{
    public class WebUtil
    {
        private WebUtil()
        {
        }

        /// <summary>
        /// The text at url, fetched over HTTP and read as UTF-8. Errors go to the caller.
        /// </summary>
        public static string GetWebCode(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }
    }
}

/*
 * Decides whether a newer release exists by comparing the local version with one published by an
 * update server. The constructor loads client settings from ClientConfigData.xml beside the
 * executable, or uses built-in defaults when that file is absent. CheckUpdate then downloads the
 * server XML from the client's CheckUpdateUrl and parses it into _serverConfigData.
 */
using System;
using System.IO;
using RentaRel.Utils;
using System.Windows.Forms;

namespace RentaRel.Business
{
    public class AutoUpdate
    {

        private ClientConfigData _clientConfigData;

        private ServerConfigData _serverConfigData;

        public AutoUpdate()
        {
            string configDataPath = Application.StartupPath + "\\ClientConfigData.xml";
            if (File.Exists(configDataPath))
            {
                _clientConfigData = HierarchicalMap.CreateHierarchicalMap(configDataPath, typeof(ClientConfigData)) as ClientConfigData;
                _clientConfigData.Exists = true;
            }
            else
                _clientConfigData = new ClientConfigData();
        }

        public bool CheckUpdate()
        {
            try
            {
                string code = WebUtil.GetWebCode(_clientConfigData.CheckUpdateUrl);
                if (string.IsNullOrEmpty(code))
                    return false;

                _serverConfigData = HierarchicalMap.CreateFromXml(code, typeof(ServerConfigData)) as ServerConfigData;
                if (new Version(_clientConfigData.Version).CompareTo(new Version(_serverConfigData.Version)) < 0)
                    return true;

                return false;
            }
            catch (Exception)
            {
                // Network failures, parse errors and malformed version strings all end here, so
                // the caller just sees no update.
                return false;
            }
        }

        public ClientConfigData ClientConfigData
        {
            get { return _clientConfigData; }
        }
    }
}

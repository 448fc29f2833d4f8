/*
 * Supplies the client's update settings, each resolved in a fixed precedence. TestVersion wins
 * with hard-coded test values. Otherwise the values come from the loaded XML nodes when Exists is
 * set, and otherwise from built-in release defaults. A default-constructed instance yields the
 * defaults unless TestVersion is set.
 */
using System;
using RentaRel.Utils;

namespace RentaRel.Business
{
    public class ClientConfigData : HierarchicalMap
    {
        public string Version
        {
            get
            {
                if (TestVersion)
                    return "0.0.0.1";

                if (Exists)
                    return GetNode("Version").GetValueAsString();
                return "1.0.0.0";
            }
        }

        public string CheckUpdateUrl
        {
            get
            {
                if (TestVersion)
                    return "http://update.portal.example/swok/ServerConfig.xml";

                if (Exists)
                    return GetNode("CheckUpdateUrl").GetValueAsString();
                return "http://update.portal.example/ServerConfig.xml";
            }
        }

        public string AutoUpdateUrl
        {
            get
            {
                if (TestVersion)
                    return "http://update.portal.example/swok/RentaRel.zip";

                if (Exists)
                    return GetNode("AutoUpdateUrl").GetValueAsString();
                return "http://update.portal.example/RentaRel.zip";
            }
        }

        /// <summary>
        /// AutoUpdate sets this once ClientConfigData.xml has been loaded; until then none of these
        /// properties calls GetNode.
        /// </summary>
        bool _exists = false;
        public bool Exists
        {
            get { return _exists; }
            set { _exists = value; }
        }

        bool _testVersion = false;
        public bool TestVersion
        {
            get { return _testVersion; }
            set { _testVersion = value; }
        }

        /// <summary>
        /// Turns a stored source tag into a query suffix. A node value of abc becomes /?source=abc,
        /// while an empty node value or no loaded file yields an empty string.
        /// </summary>
        public string Source {
            get{
                if (Exists) {
                    string source = GetNode("Source").GetValueAsString();
                    if (!string.IsNullOrEmpty(source)) {
                        source = string.Format("/?source={0}", source);
                    }
                    return source;
                }
                return "";
            }
        }
    }
}

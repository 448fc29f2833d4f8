/*
 * Exposes the Version node of the server's update XML, which AutoUpdate.CheckUpdate compares
 * against the client version.
 */
using System;
using RentaRel.Utils;

namespace RentaRel.Business
{
    public class ServerConfigData : HierarchicalMap
    {
        public string Version
        {
            get { return GetNode("Version").GetValueAsString(); }
        }
    }
}

/*
 * Adds programs and ports to the Windows Firewall through its COM objects, using one of two
 * interfaces. The older interface creates authorized-application or open-port objects by ProgID
 * and adds them to the current profile of the manager created by CLSID. The newer one reaches the
 * INetFwPolicy2 rule collection entirely through reflection over Interop.NetFwTypeLib. The
 * two-argument AuthorizeApplication takes the newer interface when IsSupportAdvancedRule finds it.
 * Each public call catches any exception, writes it to LogWriter and returns false.
 */
using System;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.Common.Security
{
    public static class Firewall
    {
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";
        private const string PROGID_OPEN_PORT = "HNetCfg.FWOpenPort";

        /// <summary>
        /// The as cast gives null rather than throwing when the created object lacks INetFwMgr.
        /// </summary>
        private static NetFwTypeLib.INetFwMgr GetFirewallManager()
        {
            Type type = Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            return (Activator.CreateInstance(type) as NetFwTypeLib.INetFwMgr);
        }

        /// <summary>
        /// Each value is cast to int and written to the new rule's Action property, so block is
        /// sent as 0 and allow as 1; NET_FW_ACTION_MAX only marks the end.
        /// </summary>
        public enum CUSTOM_NET_FW_ACTION
        {
            // The rule blocks network data
            NET_FW_ACTION_BLOCK = 0,

            // The rule allows network data
            NET_FW_ACTION_ALLOW = 1,

            // The end of the enumeration
            NET_FW_ACTION_MAX = 2
        }




        /// <summary>
        /// Older interface: fills an authorized-application object with name, path, scope and IP
        /// version, enables it and adds it to the current profile only. Returns true once Add
        /// returns.
        /// </summary>
        public static bool AuthorizeApplication(string title, string applicationPath,
            NetFwTypeLib.NET_FW_SCOPE_ scope, NetFwTypeLib.NET_FW_IP_VERSION_ ipVersion)
        {
            try
            {
                Type type = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
                NetFwTypeLib.INetFwAuthorizedApplication auth = (Activator.CreateInstance(type) as NetFwTypeLib.INetFwAuthorizedApplication);
                auth.Name = title;
                auth.ProcessImageFileName = applicationPath;
                auth.Scope = scope;
                auth.IpVersion = ipVersion;
                auth.Enabled = true;

                NetFwTypeLib.INetFwMgr manager = GetFirewallManager();
                manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(auth);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Newer interface: builds an enabled inbound rule for the program on all interface types
        /// and adds it, or removes the rule named title. Only an added rule carries the given
        /// action.
        /// </summary>
        public static bool AuthorizeApplication(string title, string applicationPath,
            CUSTOM_NET_FW_ACTION action, bool isAdd)
        {
            try
            {
                Type iRuleType = Type.GetType("NetFwTypeLib.INetFwRule, Interop.NetFwTypeLib");
                Type iPolicyType = Type.GetType("NetFwTypeLib.INetFwPolicy2, Interop.NetFwTypeLib");
                Type iRuleType_Col = Type.GetType("NetFwTypeLib.INetFwRules, Interop.NetFwTypeLib");


                // obtain the Firewall 
                Type typepolicy2 = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
                object fwPolicy2 = Activator.CreateInstance(typepolicy2);
                object Rules = iPolicyType.GetProperty("Rules").GetValue(fwPolicy2, null);
                System.Collections.IEnumerator iter = (System.Collections.IEnumerator)iRuleType_Col.GetMethod("GetEnumerator").Invoke(Rules, null);
                // Rule names act as the key. When adding, an existing rule named title ends the call
                // with true and leaves that rule untouched.
                while (iter.MoveNext())
                {
                    if (isAdd && (String)iRuleType.GetProperty("Name").GetValue(iter.Current, null) == title)
                        return true;
                }

                object iRule = Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));

                //Used to set the various parameters related to the firewall
                iRuleType.GetProperty("Action").SetValue(iRule, (int)action, null);
                iRuleType.GetProperty("Enabled").SetValue(iRule, true, null);
                iRuleType.GetProperty("InterfaceTypes").SetValue(iRule, "All", null);
                iRuleType.GetProperty("ApplicationName").SetValue(iRule, applicationPath, null);
                iRuleType.GetProperty("Name").SetValue(iRule, title, null);
                iRuleType.GetProperty("Direction").SetValue(iRule, 1, null); //NET_FW_RULE_DIR_IN
                //Add the rule to current firewall 
                if (isAdd)
                {
                    iRuleType_Col.GetMethod("Add").Invoke(Rules, new object[] { iRule });
                }
                else
                {
                    // Removal goes by name alone, so the rule object built above plays no part
                    // here.
                    iRuleType_Col.GetMethod("Remove").Invoke(Rules, new object[] { title });
                }


            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Type.GetType with an assembly-qualified name returns null when the interop assembly or
        /// the INetFwRule type can't be loaded, and that null is the test here.
        /// </summary>
        public static bool IsSupportAdvancedRule()
        {
            return (Type.GetType("NetFwTypeLib.INetFwRule, Interop.NetFwTypeLib") != null);
        }


        /// <summary>
        /// Allows the program through an inbound rule when rules are supported; otherwise
        /// authorizes it in the current profile for all scopes and any IP version.
        /// </summary>
        public static bool AuthorizeApplication(string title, string applicationPath)
        {
            if (IsSupportAdvancedRule())
            {
                return AuthorizeApplication(title, applicationPath, CUSTOM_NET_FW_ACTION.NET_FW_ACTION_ALLOW, true);
            }

            return AuthorizeApplication(title, applicationPath, NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
        }

        /// <summary>
        /// Older interface only: fills an open-port object with name, port, scope, protocol and IP
        /// version and adds it to the current profile's globally open ports.
        /// </summary>
        public static bool GloballyOpenPort(string title, int portNo, NetFwTypeLib.NET_FW_SCOPE_ scope,
            NetFwTypeLib.NET_FW_IP_PROTOCOL_ protocol, NetFwTypeLib.NET_FW_IP_VERSION_ ipVersion)
        {
            try
            {
                Type type = Type.GetTypeFromProgID(PROGID_OPEN_PORT);

                NetFwTypeLib.INetFwOpenPort port = (Activator.CreateInstance(type) as NetFwTypeLib.INetFwOpenPort);
                port.Name = title;
                port.Port = portNo;
                port.Scope = scope;
                port.Protocol = protocol;
                port.IpVersion = ipVersion;

                NetFwTypeLib.INetFwMgr manager = GetFirewallManager();
                manager.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(port);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens a TCP port for all scopes and any IP version.
        /// </summary>
        public static bool GloballyOpenPort(string title, int portNo)
        {
            return GloballyOpenPort(title, portNo, NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP, NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
        }
    }
}

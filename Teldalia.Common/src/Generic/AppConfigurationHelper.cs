/*
 * Fills this string dictionary from the XML file at an assembly's location plus ".config", using
 * each "setting" element's name attribute as key and its inner text as value. Both constructors
 * load at once, and ReadConfig can be called again to add entries.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;


namespace Teldalia.Common.Generic
{
    /// <summary>
    /// this is for configuration
    /// </summary>
    public class AppConfigurationHelper : Dictionary<string, string>
    {
        private const string appConfigNodeName = "setting";

        /// <summary>
        /// init an instance AppConfigurationHelper
        /// </summary>
        public AppConfigurationHelper()
            : this(Assembly.GetEntryAssembly())
        {
        }

        /// <summary>
        /// init an instance AppConfigurationHelper with assembly
        /// </summary>
        /// <param name="consumingAssembly">assembly</param>
        public AppConfigurationHelper(Assembly consumingAssembly)
        {
            ReadConfig(consumingAssembly);
        }

        /// <summary>
        /// read config information 
        /// </summary>
        public void ReadConfig()
        {
            this.ReadConfig(System.Reflection.Assembly.GetEntryAssembly());
        }

        /// <summary>
        /// read config information with assembly
        /// </summary>
        /// <param name="asm">assembly</param>
        public void ReadConfig(Assembly asm)
        {
            // Every exception is swallowed, so malformed XML or a setting without a name attribute
            // stops loading silently and keeps the entries already added.
            try
            {
                // For example, Tool.exe is read from Tool.exe.config beside it.
                string configFilePath = asm.Location + ".config";
                if (!File.Exists(configFilePath))
                {
                    return;
                }

                XmlDocument Document = new XmlDocument();
                using (XmlTextReader reader = new XmlTextReader(configFilePath))
                {
                    // A null resolver stops the reader from fetching external entities or DTDs
                    // that the file refers to.
                    reader.XmlResolver = null;
                    Document.Load(reader);
                }
                foreach (System.Xml.XmlNode node in Document.GetElementsByTagName(appConfigNodeName))
                {
                    // Add throws on a repeated name, so a duplicate setting or a second load of
                    // the same file ends loading there.
                    this.Add(node.Attributes["name"].Value, node.InnerText);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}

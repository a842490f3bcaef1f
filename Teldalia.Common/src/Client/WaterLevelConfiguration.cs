/*
 * Stores water-level settings, a management office string and a list of DeviceWaterLevelAreaValue
 * items, as XML in a Data folder beside the entry assembly. SaveConfiguration serializes the
 * object to a string first and then overwrites the file. LoadConfiguration reads the file back and
 * returns a new empty configuration, not null, when the file is missing or cannot be deserialized.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

namespace Teldalia.Common.Client
{
    public class WaterLevelConfiguration
    {
        #region field

        private String _managementOffice = String.Empty;

        private List<DeviceWaterLevelAreaValue> _deviceWaterLevelAreaValues = new List<DeviceWaterLevelAreaValue>();

        #endregion

        #region constructor

        public WaterLevelConfiguration()
        {

        }

        #endregion

        #region property

        public List<DeviceWaterLevelAreaValue> DeviceWaterLevelAreaValues
        {
            get { return _deviceWaterLevelAreaValues; }
            set { _deviceWaterLevelAreaValues = value; }
        }

        public String ManagementOffice
        {
            get { return _managementOffice; }
            set { _managementOffice = value; }
        }

        public static String DataFolder
        {
            get
            {
                // Keeps the directory part of the entry assembly's path and appends "\Data", e.g.
                // C:\App\Teldalia.exe gives C:\App\Data. This needs a managed entry assembly and a
                // backslash-separated path.
                string currentEntryAssemblyPath = Assembly.GetEntryAssembly().Location;
                currentEntryAssemblyPath = currentEntryAssemblyPath.Substring(0, currentEntryAssemblyPath.LastIndexOf("\\", StringComparison.Ordinal));
                return currentEntryAssemblyPath + "\\Data";
            }
        }


        public static String DataFilePath
        {
            get { return WaterLevelConfiguration.DataFolder + @"\TeldaliaWaterLevel.xml"; }
        }

        /// <summary>
        /// Lies in the same Data folder as the XML file; nothing in this class opens it.
        /// </summary>
        public static String DataBasePath
        {
            get { return WaterLevelConfiguration.DataFolder + @"\waterLevel.FDB"; }
        }

        #endregion

        #region public function

        public static bool SaveConfiguration(WaterLevelConfiguration configuration)
        {
            XmlSerializer xml = null;
            StringWriter sw = null;
            String strXmlInfos = "";
            try
            {
                // Serializing into a string before touching the disk means a serialization error
                // returns false and leaves any existing file unchanged.
                xml = new XmlSerializer(configuration.GetType());
                sw = new StringWriter();
                xml.Serialize(sw, configuration);
                strXmlInfos = sw.ToString();
                sw.Close();

                //如果文件夹不存在则创建文件夹
                string dataFolder = WaterLevelConfiguration.DataFolder;
                if (!Directory.Exists(dataFolder))
                {
                    Directory.CreateDirectory(dataFolder);
                }

                // FileMode.Create truncates an existing file. Disposing the StreamWriter below
                // also closes this stream.
                FileStream stream = File.Open(WaterLevelConfiguration.DataFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                using (StreamWriter file = new StreamWriter(stream))
                {
                    file.Write(strXmlInfos);
                }
            }
            catch
            {
                // Any exception, including the one from a null configuration, is reported only as
                // false.
                return false;
            }
            return true;
        }

        public static WaterLevelConfiguration LoadConfiguration()
        {
            if (File.Exists(WaterLevelConfiguration.DataFilePath))
            {
                string info = String.Empty;
                // This read sits outside the try block, so I/O errors reach the caller instead of
                // producing a default configuration.
                info = File.ReadAllText(WaterLevelConfiguration.DataFilePath);
                
                XmlSerializer xml = null;
                StringReader sr = null;
                try
                {
                    xml = new XmlSerializer(typeof(WaterLevelConfiguration));
                    sr = new StringReader(info);
                    WaterLevelConfiguration configuration = (WaterLevelConfiguration)xml.Deserialize(sr);
                    sr.Close();
                    return configuration;
                }
                catch
                {
                    // Malformed or incompatible XML yields a fresh configuration with an empty
                    // office and an empty list.
                    return new WaterLevelConfiguration();
                }
            }
            else
            {
                return new WaterLevelConfiguration();
            }
        }
        #endregion
    }
}

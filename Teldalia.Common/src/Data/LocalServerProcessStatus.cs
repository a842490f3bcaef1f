namespace Teldalia.Common.Data
{
    using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Watchdog;
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Status record that each local server writes to an XML file, one file per ServerType, and
    /// that the watchdog reads back. XmlSerializer needs the public parameterless constructor and
    /// public read/write properties.
    /// </summary>
    public class LocalServerProcessStatus
    {
        private ProcessStatus processStatus;
        private DateTime lastUpdateTime;
        private int updateInterval;
        private string statusMessage;

        public LocalServerProcessStatus()
        {
        }

        public LocalServerProcessStatus(ProcessStatus status, DateTime lastUpdateTime, int updateInterval, string statusMessage)
        {
            this.ProcessStatus = status;
            this.LastUpdateTime = lastUpdateTime;
            this.UpdateInterval = updateInterval;
            this.StatusMessage = statusMessage;
        }

        /// <summary>
        /// Returns false with a null target for null or empty input, or for XML that fails to
        /// parse; the parse error is logged to file.
        /// </summary>
        private static bool DeserializeXml(string xmlString, out LocalServerProcessStatus target)
        {
            XmlSerializer serializer = null;
            StringReader textReader = null;
            target = null;
            try
            {
                if ((xmlString == null) || (xmlString.Length <= 0))
                {
                    return false;
                }
                serializer = new XmlSerializer(typeof(LocalServerProcessStatus));
                textReader = new StringReader(xmlString);
                target = (LocalServerProcessStatus) serializer.Deserialize(textReader);
                textReader.Close();
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception, LogType.File);
                return false;
            }
            return true;
        }

        public static LocalServerProcessStatus LoadServerStatus(ServerType serverType)
        {
            string path = GlobalProperties.WatchdogLocalServerDataPath(serverType);
            // A missing file yields null, as do unreadable or unparsable contents, so callers must
            // handle null.
            if (!File.Exists(path))
            {
                return null;
            }
            LocalServerProcessStatus target = null;
            try
            {
                string xmlString = string.Empty;
                // FileShare.ReadWrite lets the watchdog read while the server holds the file open
                // for writing, so a read can see a partly written file; such content fails to
                // parse and gives null.
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        xmlString = reader.ReadToEnd();
                    }
                    DeserializeXml(xmlString, out target);
                }
            }
            catch (Exception exception)
            {
                LogWriter.ErrorWrite("Error raised while load server status. the error is {0}", new object[] { exception });
            }
            return target;
        }

        public static void SaveChanges(LocalServerProcessStatus serverStatus, ServerType serverType)
        {
            string path = GlobalProperties.WatchdogLocalServerDataPath(serverType);
            string xmlString = string.Empty;
            // The serialization result is ignored. On failure xmlString is empty and the file is
            // truncated to zero bytes, which a later load returns as null.
            SerializeXml(serverStatus, out xmlString);
            try
            {
                // FileMode.Create truncates any existing file. FileShare.Read lets readers open
                // the file during the write.
                using (FileStream stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.Write(xmlString);
                        writer.Flush();
                    }
                }
            }
            catch (Exception exception)
            {
                LogWriter.ErrorWrite("Error raised while update server status. the error is {0}", new object[] { exception });
            }
        }

        /// <summary>
        /// Stamps the record with local DateTime.Now as its last update time.
        /// </summary>
        public static void SaveChanges(ProcessStatus status, ServerType serverType, int updateInterval, string statusMessage)
        {
            LocalServerProcessStatus serverStatus = new LocalServerProcessStatus(status, DateTime.Now, updateInterval, statusMessage);
            SaveChanges(serverStatus, serverType);
        }

        private static bool SerializeXml(LocalServerProcessStatus source, out string xmlString)
        {
            XmlSerializer serializer = null;
            StringWriter textWriter = null;
            xmlString = "";
            try
            {
                serializer = new XmlSerializer(source.GetType());
                textWriter = new StringWriter();
                serializer.Serialize(textWriter, source);
                xmlString = textWriter.ToString();
                textWriter.Close();
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception, LogType.File);
                return false;
            }
            return true;
        }

        public DateTime LastUpdateTime
        {
            get => 
                this.lastUpdateTime;
            set => 
                this.lastUpdateTime = value;
        }

        public ProcessStatus ProcessStatus
        {
            get => 
                this.processStatus;
            set => 
                this.processStatus = value;
        }

        public int UpdateInterval
        {
            get => 
                this.updateInterval;
            set => 
                this.updateInterval = value;
        }

        public string StatusMessage
        {
            get => 
                this.statusMessage;
            set => 
                this.statusMessage = value;
        }
    }
}

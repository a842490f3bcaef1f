/*
 * Shared base for the video analysis setup and alarm documents, holding channel and frame size as
 * XML attributes. Its static helpers use XmlSerializer to turn any reference type into an XML
 * string and back. Both helpers log failures to file and return an empty string or null instead of
 * throwing, so callers must check the result.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    public abstract class VABase
    {
        protected int _channel;
        protected int _width;
        protected int _height;

        public VABase() { }

        [XmlAttribute]
        public int Channel
        {
            get
            {
                return _channel;
            }

            set
            {
                // Setters skip equal values, and nothing else happens on change, so the check only
                // avoids a redundant store; Width and Height follow the same pattern.
                if (_channel == value)
                    return;
                _channel = value;
            }
        }

        [XmlAttribute]
        public int Width
        {
            get
            {
                return _width;
            }

            set
            {
                if (_width == value)
                    return;
                _width = value;
            }
        }

        [XmlAttribute]
        public int Height
        {
            get
            {
                return _height;
            }

            set
            {
                if (_height == value)
                    return;
                _height = value;
            }
        }

        /// <summary>
        /// The serializer is built for T, not the runtime type, so callers pass the concrete class
        /// as T to get its own root element and attributes.
        /// </summary>
        public static string SerializeToXml<T>(T setup) where T : class
        {
            XmlSerializer serializer = null;
            StringWriter sWriter = null;
            string result = "";
            try
            {
                serializer = new XmlSerializer(typeof(T));
                sWriter = new StringWriter();
                serializer.Serialize(sWriter, setup);
                result = sWriter.ToString();
                sWriter.Close();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e, LogType.File);
                return "";
            }
            return result;
        }

        public static T DeserializeFromXml<T>(string xmlString) where T : class
        {
            XmlSerializer serializer = null;
            StringReader sReader = null;
            T setup = null;
            try
            {
                // An empty string returns null without logging; a null string throws inside the
                // try, is logged, and also returns null.
                if (xmlString.Length <= 0)
                    return null;

                serializer = new XmlSerializer(typeof(T));
                sReader = new StringReader(xmlString);
                setup = (T)serializer.Deserialize(sReader);
                sReader.Close();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e, LogType.File);
                return null;
            }
            return setup;
        }
    }
}

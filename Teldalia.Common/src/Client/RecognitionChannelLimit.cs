/*
 * Stores the number of permitted recognition channels, plus an update time, in an encrypted XML
 * file. SaveSerializeXml serializes the object to XML, encrypts it with TeldaliaEncrypt keyed by
 * DefaultEncryption, and writes it to RecognitionChannelLimitConfigPath. DeserializeXml reverses
 * those steps. When the file is missing or its XML cannot be read, loading falls back to a default
 * instance that allows 64 channels.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Client
{
    public class RecognitionChannelLimit
    {
        /// <summary>
        /// Saving and loading share this key. It must encode to exactly 8 ASCII bytes or Encrypt
        /// throws, and changing it leaves previously saved files unreadable.
        /// </summary>
        public static string DefaultEncryption = "CHANGEME";

        private int _allowChannel = 64;
        private DateTime _updateTime = DateTime.MinValue;

        public RecognitionChannelLimit()
        {
        }

        public RecognitionChannelLimit(int allowChannel)
        {
            _allowChannel = allowChannel;
        }
        public int AllowChannel
        {
            get { return _allowChannel; }
            set { _allowChannel = value; }
        }

        public DateTime UpdateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }

        /// <summary>
        /// Returns false instead of throwing on any failure, including a key of the wrong length.
        /// FileMode.Create empties an existing file before the encrypted text is written.
        /// </summary>
        public static bool SaveSerializeXml(RecognitionChannelLimit recognitionChannelLimit)
        {
            XmlSerializer serializer = null;
            StringWriter sw = null;
            string strXML = "";

            try
            {
                serializer = new XmlSerializer(recognitionChannelLimit.GetType());
                sw = new StringWriter();
                serializer.Serialize(sw, recognitionChannelLimit);
                strXML = sw.ToString();
                sw.Close();

                FileStream fs = File.Open(GlobalProperties.RecognitionChannelLimitConfigPath, FileMode.Create,
                    FileAccess.ReadWrite, FileShare.None);
                using (StreamWriter sRDR = new StreamWriter(fs))
                {
                    TeldaliaEncrypt se = new TeldaliaEncrypt(RecognitionChannelLimit.DefaultEncryption);
                    string strXML_Encryption = se.Encrypt(strXML);
                    sRDR.Write(strXML_Encryption);
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reading and decryption run outside the try block, so an unreadable file or a decryption
        /// failure propagates to the caller. Only errors from XML deserialization turn into a
        /// default instance.
        /// </summary>
        public static RecognitionChannelLimit DeserializeXml()
        {
            if (File.Exists(GlobalProperties.RecognitionChannelLimitConfigPath))
            {
                string strXML = string.Empty;

                strXML = File.ReadAllText(GlobalProperties.RecognitionChannelLimitConfigPath);
                TeldaliaEncrypt se = new TeldaliaEncrypt(RecognitionChannelLimit.DefaultEncryption);
                strXML = se.Decrypt(strXML);
                XmlSerializer serializer = null;
                StringReader sr = null;

                try
                {
                    serializer = new XmlSerializer(typeof(RecognitionChannelLimit));
                    sr = new StringReader(strXML);

                    RecognitionChannelLimit recognitionChannelLimit = (RecognitionChannelLimit)serializer.Deserialize(sr);

                    sr.Close(); return recognitionChannelLimit;
                }
                catch (Exception)
                {
                    return new RecognitionChannelLimit();
                }
            }
            else
            {
                return new RecognitionChannelLimit();
            }
        }
    }

}

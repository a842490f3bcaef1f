/*
 * Record of one plate recognition: the request, the answer, the client address and a time. It adds
 * read-only shortcuts into the request and answer, and static helpers that write one record to an
 * XML string and read it back. The shortcuts read through the request or answer, so both must be
 * set first. The parameterless constructor and a failed read leave both null.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    [Serializable()]
    public class LPRMonitor
    {
        #region Properties
       
        private RecognitionRequest _recognitionRequest;
        private RecognitionAnswer _recognitionAnswer;
        private string _clientAddress = string.Empty;
        /// <summary>
        /// Stamped with local time whenever an object is built, including when XmlSerializer builds
        /// one. A DateTime element in the XML then overwrites the stamp.
        /// </summary>
        private DateTime _dateTime = DateTime.Now;

        public RecognitionRequest RecognitionRequest
        {
            get { return _recognitionRequest; }
            set { _recognitionRequest = value; }
        }

        public RecognitionAnswer RecognitionAnswer
        {
            get { return _recognitionAnswer; }
            set { _recognitionAnswer = value; }
        }

        public string ClientAddress
        {
            get { return _clientAddress; }
            set { _clientAddress = value; }
        }

        public DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        /// <summary>
        /// Get-only, so XmlSerializer skips this and the other shortcuts. Only the four read/write
        /// properties above are written.
        /// </summary>
        public string UserName
        {
            get { return this.RecognitionRequest.UserName; }
        }

        public string CameraName
        {
            get { return this.RecognitionRequest.CameraName; }
        }

        public System.Drawing.Image Image
        {
            get { return this.RecognitionRequest.GetImage; }
        }

        public RecognitionAnswer.CommandResult CommandResultType
        {
            get { return _recognitionAnswer.CommandResultType; }
        }

        public string CarNumber
        {
            get { return _recognitionAnswer.CarNumber; }
        }

        public int PlateLeftTopX
        {
            get { return _recognitionAnswer.PlateLeftTopX; }
        }

        public int PlateLeftTopY
        {
            get { return _recognitionAnswer.PlateLeftTopY; }
        }

        public int PlateRightBottomX
        {
            get { return _recognitionAnswer.PlateRightBottomX; }
        }

        public int PlateRightBottomY
        {
            get { return _recognitionAnswer.PlateRightBottomY; }
        }

        #endregion

        public LPRMonitor()
        {
        }

        /// <summary>
        /// Keeps the construction time as the record's time.
        /// </summary>
        public LPRMonitor(RecognitionRequest recognitionRequest, RecognitionAnswer recognitionAnswer, string clientAddress)
        {
            _recognitionRequest = recognitionRequest;
            _recognitionAnswer = recognitionAnswer;
            _clientAddress = clientAddress;
        }

        /// <summary>
        /// Replaces the construction-time stamp with the given time.
        /// </summary>
        public LPRMonitor(RecognitionRequest recognitionRequest, RecognitionAnswer recognitionAnswer, string clientAddress, DateTime dateTime)
        {
            _recognitionRequest = recognitionRequest;
            _recognitionAnswer = recognitionAnswer;
            _clientAddress = clientAddress;
            _dateTime = dateTime;
        }

        #region Xml


        public static string SaveSerializeXml(LPRMonitor data)
        {
            XmlSerializer serializer = null;
            StringWriter sw = null;
            string retVal = "";

            try
            {
                // Serializes by runtime type. A null record fails at GetType and gives an empty
                // string after logging.
                serializer = new XmlSerializer(data.GetType());
                sw = new StringWriter();
                serializer.Serialize(sw, data);
                retVal = sw.ToString();
                sw.Close();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return retVal;
            }

            return retVal;
        }

        public static LPRMonitor DeserializeXml(string xmlString)
        {
            XmlSerializer serializer = null;
            StringReader sr = null;

            try
            {
                serializer = new XmlSerializer(typeof(LPRMonitor));
                sr = new StringReader(xmlString);
                LPRMonitor data = (LPRMonitor)serializer.Deserialize(sr);
                sr.Close();

                return data;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                // A failed read returns a fresh record with no request or answer, so its shortcut
                // properties throw NullReferenceException. Callers should check RecognitionRequest
                // and RecognitionAnswer first.
                return new LPRMonitor();
            }

        }

        #endregion


    }
}

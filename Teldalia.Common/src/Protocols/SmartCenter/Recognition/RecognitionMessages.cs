using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    /// <summary>
    /// A request sent to the recognition (LPR) server: the images of a car and where and by whom
    /// they were taken.
    /// </summary>
    [Serializable()]
    public class RecognitionRequest
    {
        public enum ProtocolNum
        {
            CheckOut
        }

        public ProtocolNum RequestType;
        public byte[] RGBImage;
        public byte[] ZoomOutImage;
        public string UserAddress = string.Empty;
        public string UserName = string.Empty;
        public string CarNumber = string.Empty;
        public float Latitude;
        public float Longitude;
        public int CameraID;
        public string CameraName = string.Empty;
        public int ImageWidth;
        public int ImageHeigth;
        public string Description = string.Empty;
        public string UniqueCode = string.Empty;

        /// <summary>
        /// The colour image of the request, or null when it has none.
        /// </summary>
        [XmlIgnore()]
        public Image GetImage
        {
            get
            {
                if (RGBImage == null || RGBImage.Length == 0)
                    return null;
                using (MemoryStream stream = new MemoryStream(RGBImage))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }
        }

        public static string SaveSerializeXml(List<RecognitionRequest> data)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<RecognitionRequest>));
                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, data);
                    return sw.ToString();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// The recognition server's answer: the plate it read and where.
    /// </summary>
    [Serializable()]
    public class RecognitionAnswer
    {
        public enum CommandResult
        {
        }

        public enum ProcessingStatus
        {
        }

        public CommandResult CommandResultType;
        public string CarNumber = string.Empty;
        public int PlateLeftTopX;
        public int PlateLeftTopY;
        public int PlateRightBottomX;
        public int PlateRightBottomY;
    }

    /// <summary>
    /// Recognition details kept as the XML of an event log.
    /// </summary>
    [Serializable()]
    public class RecognitionLogXml
    {
        public int RecognitionServerLogID;
        public int RecognitionEventLogID;
        public int RecognitionUserID;
        public RecognitionAnswer.ProcessingStatus ProcessingStatus;
        public string ProcessingUserName = string.Empty;
        public string ProcessingDateTime = string.Empty;

        public static RecognitionLogXml DeserializeXml(string xmlString)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RecognitionLogXml));
            using (StringReader sr = new StringReader(xmlString))
            {
                return (RecognitionLogXml)serializer.Deserialize(sr);
            }
        }
    }
}

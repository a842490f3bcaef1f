using System;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    /// <summary>
    /// The XML that a recognition event carries as its source description and that is stored as
    /// the event log's EventLogXml: the ids of the recognition server log, of the event log and of
    /// the recognised user, and who processed it when.
    /// </summary>
    [Serializable]
    public class RecognitionLogXml
    {
        public int RecognitionServerLogID { get; set; }

        public int RecognitionEventLogID { get; set; }

        public int RecognitionUserID { get; set; }

        public string ProcessingUserName { get; set; }

        public string ProcessingDateTime { get; set; }

        /// <summary>
        /// Reads the XML written by Utilities.SerializeXml; a string that is no such XML throws.
        /// </summary>
        public static RecognitionLogXml DeserializeXml(string xml)
        {
            RecognitionLogXml log;
            if (!Utilities.DeserializeXml<RecognitionLogXml>(xml, out log) || log == null)
                throw new FormatException("Not a recognition log: " + xml);
            return log;
        }
    }
}

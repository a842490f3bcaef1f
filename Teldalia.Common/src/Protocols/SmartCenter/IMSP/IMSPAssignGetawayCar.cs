/*
 * XML message with root element AssignGetawayCar that carries an event log ID, a user name and a
 * processing status typed by RecognitionAnswer's nested enum. XmlSerializer needs the public
 * parameterless constructor and writes each public get/set property as an element named after it.
 */
using System;
using System.Xml.Serialization;
using Teldalia.Common.Protocols.SmartCenter.Recognition;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("AssignGetawayCar")]
    public class IMSPAssignGetawayCar
    {
        public IMSPAssignGetawayCar()
        {
        }

        private int _eventLogID;
        public int EventLogID
        {
            get { return this._eventLogID; }
            set { this._eventLogID = value; }
        }
        
        private string _userName;
        public string UserName 
        { 
            get { return this._userName; }
            set { this._userName = value; }
        }

        private RecognitionAnswer.ProcessingStatus _processingStatus;
        public RecognitionAnswer.ProcessingStatus ProcessingStatus
        {
            get { return this._processingStatus; }
            set { this._processingStatus = value; }
        }
    }
}

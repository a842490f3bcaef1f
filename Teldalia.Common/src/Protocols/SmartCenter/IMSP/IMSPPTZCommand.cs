/*
 * XML message with root PTZCommand that carries a PTZCommand value from BasicTypes together with a
 * target DeviceID, a Speed and two integer parameters. A DeviceIDs list is also present. It starts
 * null, so a reader must check it for null before iterating.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("PTZCommand")]
    public class IMSPPTZCommand
    {
        public IMSPPTZCommand() { }

        private int _deviceID;
        public int DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }

        private int _speed;
        public int Speed
        {
            get { return this._speed; }
            set { this._speed = value; }
        }

        private int _commandParam;
        public int CommandParam
        {
            get { return this._commandParam; }
            set { this._commandParam = value; }
        }

        private int _commandParam2;
        public int CommandParam2
        {
            get { return this._commandParam2; }
            set { this._commandParam2 = value; }
        }

        private List<int> _deviceIDs;
        public List<int> DeviceIDs
        {
            get { return this._deviceIDs; }
            set { this._deviceIDs = value; }
        }
        
        /// <summary>
        /// The property has the same name as its type, PTZCommand. The static using of BasicTypes
        /// brings that type into scope.
        /// </summary>
        private PTZCommand _command;
        public PTZCommand PTZCommand
        {
            get { return this._command; }
            set { this._command = value; }
        }

        public enum IMSPPTZCommandType
        {
            None, Mobile
        }
    }
}

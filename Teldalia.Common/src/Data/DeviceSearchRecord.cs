/*
 * Holds one device search record: who searched (user ID, user name, client address), on which
 * server, which device, and the start and end of the searched recording range. Every value is a
 * plain get/set property over a private field, with no checks or derived values.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Device 검색 기록.
    /// </summary>
    public class DeviceSearchRecord
    {
        private string _clientAddress;
        private int _userID;
        private string _userName;
        private int _serverID;
        private int _deviceID;
        private string _deviceName;
        /// <summary>
        /// Both times start at DateTime.MinValue, so a record made with the parameterless
        /// constructor reports MinValue until the properties are set.
        /// </summary>
        private DateTime _startRecordTime = DateTime.MinValue;
        private DateTime _endRecordTime = DateTime.MinValue;

        /// <summary>
        /// Leaves the string fields null and the IDs zero; callers fill them in through the
        /// setters.
        /// </summary>
        public DeviceSearchRecord()
        {
            
        }

        /// <summary>
        /// device is dereferenced here, so a null device throws. Only its DeviceID and DeviceName
        /// are copied into this record.
        /// </summary>
        public DeviceSearchRecord(DateTime startRecordTime, DateTime endRecordTime, int userID, string userName, Device device, int serverID, string clientAddress)
        {            
            _startRecordTime = startRecordTime;
            _endRecordTime = endRecordTime;
            _userID = userID;
            _userName = userName;
            _serverID = serverID;
            _clientAddress = clientAddress;

            _deviceID = device.DeviceID;
            _deviceName = device.DeviceName;
        }

        public DateTime StartRecordTime
        {
            get { return _startRecordTime; }
            set { _startRecordTime = value; }
        }

        public DateTime EndRecordTime
        {
            get { return _endRecordTime; }
            set { _endRecordTime = value; }
        }

        public int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public int ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        public string ClientAddress
        {
            get { return _clientAddress; }
            set { _clientAddress = value; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
    }
}

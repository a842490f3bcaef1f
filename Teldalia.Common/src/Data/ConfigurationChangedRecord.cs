/*
 * Records one configuration change: the address, user ID, time and description given by the
 * caller, plus an optional server ID taken from a StorageServer. Every value is a plain read/write
 * property, so a record can be built through any constructor and adjusted afterwards.
 */
using System;

using Teldalia.Common.Entities;
using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.Data
{
    public class ConfigurationChangedRecord
    {
        private Int32 _userID;
        private Int32 _serverID;
        private String _address = String.Empty;
        /// <summary>
        /// Stays DateTime.MinValue when the parameterless constructor is used.
        /// </summary>
        private DateTime _dateTime = DateTime.MinValue;
        private String _description = String.Empty;

        public ConfigurationChangedRecord()
        {
        }

        /// <summary>
        /// Leaves ServerID at 0.
        /// </summary>
        public ConfigurationChangedRecord(String address, Int32 userID, DateTime dateTime, String description)
        {
            _address = address;
            _userID = userID;
            _dateTime = dateTime;
            _description = description;
        }

        public ConfigurationChangedRecord(String address, Int32 userID, DateTime dateTime, String description, StorageServer storageServer)
        {
            _address = address;
            _userID = userID;
            _dateTime = dateTime;
            _description = description;

            SetStorageServer(storageServer);
        }

        /// <summary>
        /// Copies the server ID only when both storageServer and its Server are non-null. Otherwise
        /// _serverID keeps its previous value, which is 0 for a new record.
        /// </summary>
        public void SetStorageServer(StorageServer storageServer)
        {
            if (storageServer != null && storageServer.Server != null)
            {
                _serverID = storageServer.ServerID;
            }
        }

        public String Address
        {
            set { _address = value; }
            get { return _address; }
        }

        public Int32 UserID
        {
            set { _userID = value; }
            get { return _userID; }
        }

        public DateTime DateTime
        {
            set { _dateTime = value; }
            get { return _dateTime; }
        }

        public String Description
        {
            set { _description = value; }
            get { return _description; }
        }
        public Int32 ServerID
        {
            set { _serverID = value; }
            get { return _serverID; }
        }
    }
}

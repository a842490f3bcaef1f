/*
 * Describes each storage path in the report, with its space figures and its error list. The health
 * checker keys storage entries by Path and marks an entry as failed when it has at least one
 * error.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.HealthCheck
{
    [Serializable]
    [XmlRoot("Storages")]
    public class DSIStorages : List<DSIStorage>
    {
        public DSIStorages()
        {
        }
    }

    [Serializable]
    [XmlRoot("Storage")]
    public class DSIStorage
    {
        string _path;
        long _totalSpace;
        long _freeSpace;
        /// <summary>
        /// Starts as an empty list, so HasStorageErrors is false when the report lists no errors
        /// for the path.
        /// </summary>
        DSIErrors _storageErrors = new DSIErrors();

        public DSIStorage()
        {
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public long TotalSpace
        {
            get { return _totalSpace; }
            set { _totalSpace = value; }
        }

        public long FreeSpace
        {
            get { return _freeSpace; }
            set { _freeSpace = value; }
        }

        [XmlArray("StorageErrors")]
        [XmlArrayItem("Error")]
        public DSIErrors StorageErrors
        {
            get { return _storageErrors; }
            set { _storageErrors = value; }
        }

        public bool HasStorageErrors
        {
            get { return _storageErrors.Count > 0; }
        }
    }
}

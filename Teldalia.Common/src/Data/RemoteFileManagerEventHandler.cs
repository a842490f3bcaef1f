/*
 * Defines event arguments for changes to saved files and to shared files, plus two receivers that
 * raise a given change to their own subscribers. Each argument carries the kind of change, the
 * file's ID and its relative path, and is marked Serializable so it can be serialized by value. A
 * caller passes an argument to OnSavedFileChanged or OnSharedFileChanged, which invokes the
 * matching event with the receiver as sender.
 */
using System;

namespace Teldalia.Common.Data
{
    [Serializable()]
    public class SavedFileChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves every property at its default, with no ID, change type or path set.
        /// </summary>
        public SavedFileChangedEventArgs()
        {
        }
        public SavedFileChangedEventArgs(Teldalia.Common.Entities.TypeOfDataChange type, int savedFileID, string relativePath)
        {
            DataChangeType = type;
            SavedFileID = savedFileID;
            RelativePath = relativePath;
        }

        public Teldalia.Common.Entities.TypeOfDataChange DataChangeType
        {
            get;
            set;
        }
        public int SavedFileID
        {
            get;
            set;
        }
        public string RelativePath
        {
            get;
            set;
        }
    }

    public class RemoteSavedFileEventReceiver : Teldalia.Common.Generic.MarshalByRefForever, ISavedFileChangeReceiver
    {
        public event SavedFileChangedEventHandler SavedFileChanged;

        public void OnSavedFileChanged(SavedFileChangedEventArgs e)
        {
            // The null-conditional call does nothing when no handler is subscribed; handlers run
            // synchronously on the calling thread.
            SavedFileChanged?.Invoke(this, e);
        }
    }

    [Serializable()]
    public class SharedFileChangedEventArgs : EventArgs
    {
        public SharedFileChangedEventArgs()
        {
        }
        public SharedFileChangedEventArgs(Teldalia.Common.Entities.TypeOfDataChange type, int sharedFileID, string relativePath)
        {
            DataChangeType = type;
            SharedFileID = sharedFileID;
            RelativePath = relativePath;
        }

        public Teldalia.Common.Entities.TypeOfDataChange DataChangeType
        {
            get;
            set;
        }
        public int SharedFileID
        {
            get;
            set;
        }
        public string RelativePath
        {
            get;
            set;
        }
    }

    public class RemoteSharedFileEventReceiver : Teldalia.Common.Generic.MarshalByRefForever, ISharedFileChangeReceiver
    {
        public event SharedFileChangedEventHandler SharedFileChanged;

        public void OnSharedFileChanged(SharedFileChangedEventArgs e)
        {
            // Same pattern as the saved-file receiver, applied to shared files.
            SharedFileChanged?.Invoke(this, e);
        }
    }
}

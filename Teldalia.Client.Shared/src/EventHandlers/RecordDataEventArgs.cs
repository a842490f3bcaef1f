/*
 * Event data reporting the stored recordings for one context and device. The constructor called
 * sets IsSucceed: the one given a file list marks success and the one without marks failure with
 * an empty list. Values are fixed at construction and exposed read-only.
 */
using System;
using Teldalia.Common.VideoSystem.Types;
using System.Collections.Generic;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void RecordDataEventHandler(object sender, RecordDataEventArgs e);

    public class RecordDataEventArgs : EventArgs
    {
        #region Private Fields

        private int _contextID = 0;
        private int _deviceID = 0;

        private bool _succeed = false;

        private List<RecordFileInformations> _recordFileInformations;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The list is stored as given and not copied; handlers share and can change it, and a null
        /// argument leaves FileInformations null while IsSucceed is true.
        /// </summary>
        public RecordDataEventArgs(int contextID, int deviceID, List<RecordFileInformations> fileInformations)
        {
            _succeed = true;

            _contextID = contextID;
            _deviceID = deviceID;

            _recordFileInformations = fileInformations;
        }

        public RecordDataEventArgs(int contextID, int deviceID)
        {
            _succeed = false;

            _contextID = contextID;
            _deviceID = deviceID;
            // A failure still yields an empty list rather than null, so callers can iterate it
            // without a check.
            _recordFileInformations = new List<RecordFileInformations>();
        }

        #endregion Public Constructors

        #region Public Properties

        public bool IsSucceed
        {
            get { return _succeed; }
        }

        public int ContextID
        {
            get { return _contextID; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
        }

        public List<RecordFileInformations> FileInformations
        {
            get { return _recordFileInformations; }
        }

        #endregion Public Properties
    }
}

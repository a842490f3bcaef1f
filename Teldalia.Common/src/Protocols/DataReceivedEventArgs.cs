using System;

namespace Teldalia.Common.Protocols
{
    #region Serial Port communication

    /// <summary>
    /// Used for Serial Port communication
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the first DataSize bytes are valid. The array is stored as given, so the sender may
        /// reuse it after the event returns.
        /// </summary>
        private byte[] _datas = null;
        /// <summary>
        /// Data
        /// </summary>
        public byte[] Datas
        {
            get { return _datas; }
        }

        private int _dataSize;
        /// <summary>
        /// Size of data
        /// </summary>
        public int DataSize
        {
            get { return _dataSize; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataSize"></param>
        public DataReceivedEventArgs(byte[] data, int dataSize)
        {
            // Keeps the caller's array reference; no copy is made.
            this._datas = data;
            this._dataSize = dataSize;
        }
    }
    #endregion Serial Port communication

}

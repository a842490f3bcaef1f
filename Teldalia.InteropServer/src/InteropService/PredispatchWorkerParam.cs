namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// One uploaded log file for the predispatch worker: where it lies, the store it goes to and
    /// the device it belongs to.
    /// </summary>
    public class PredispatchWorkerParam
    {
        public PredispatchWorkerParam(string storePath, string filePath, int deviceID)
        {
            StorePath = storePath;
            FilePath = filePath;
            DeviceID = deviceID;
        }

        public string StorePath { get; private set; }

        /// <summary>
        /// Set again when the file is renamed.
        /// </summary>
        public string FilePath { get; set; }

        public int DeviceID { get; private set; }
    }
}

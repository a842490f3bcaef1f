namespace Teldalia.Servers.StorageServer.Interfaces
{
    public static class SSConstants
    {
        /// <summary>
        /// Proxy (adaptor) number of the local video core; every local command goes to it.
        /// </summary>
        public const int DefaultAdaptor = 0;

        /// <summary>
        /// Life time, in seconds, of a command sent straight to the video core.
        /// </summary>
        public const int ControlServiceDefaultTimeout = 10;
    }
}

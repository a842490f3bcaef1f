namespace Teldalia.Common.VideoSystem.Library
{
    /// <summary>
    /// Process-wide service singletons; SetAdapter must be called before any service command, since
    /// each service calls straight through teldaliaCore.
    /// </summary>
    public static class VideoCore
    {
        #region Video system core services

        /// <summary>
        /// The video system core service
        /// </summary>
        public static readonly Teldalia.Common.VideoSystem.Services.CoreService Core = new Teldalia.Common.VideoSystem.Services.CoreService();
        /// <summary>
        /// Video device service for device proxy (Camera) controlling
        /// </summary>
        public static readonly Teldalia.Common.VideoSystem.Services.CoreServiceDevice Device = new Teldalia.Common.VideoSystem.Services.CoreServiceDevice();
        /// <summary>
        /// Video display service for display control
        /// </summary>
        public static readonly Teldalia.Common.VideoSystem.Services.CoreServiceDisplay Display = new Teldalia.Common.VideoSystem.Services.CoreServiceDisplay();
        /// <summary>
        /// Video server service
        /// </summary>
        public static readonly Teldalia.Common.VideoSystem.Services.CoreServiceServer Server = new Teldalia.Common.VideoSystem.Services.CoreServiceServer();
        /// <summary>
        /// Video streaming service
        /// </summary>
        public static readonly Teldalia.Common.VideoSystem.Services.CoreServiceStreaming Streaming = new Teldalia.Common.VideoSystem.Services.CoreServiceStreaming();
        /// <summary>
        /// Media file service
        /// </summary>
        public static readonly Teldalia.Common.VideoSystem.Services.CoreServiceFileSystem FileSystem = new Teldalia.Common.VideoSystem.Services.CoreServiceFileSystem();
        #endregion

        /// <summary>
        /// Assign the video system adapter
        /// </summary>
        /// <param name="adapter">Instance of the video system adapter</param>
        public static void SetAdapter(Teldalia.Common.VideoSystem.Interfaces.IVideoAdapter adapter)
        {
            // Every service gets the same adapter instance; a service left unassigned would throw
            // on its first command.
            Core.teldaliaCore = adapter;
            Device.teldaliaCore = adapter;
            Display.teldaliaCore = adapter;
            Streaming.teldaliaCore = adapter;
            Server.teldaliaCore = adapter;
            FileSystem.teldaliaCore = adapter;
        }

        /// <summary>
        /// Set lifetime for all commands
        /// </summary>
        public static void SetLifeTime(int LifeTime)
        {
            // Applies to commands issued afterwards; each service reads DefaultLifeTime per
            // command through its own field.
            Core.DefaultLifeTime = LifeTime;
            Device.DefaultLifeTime = LifeTime;
            Display.DefaultLifeTime = LifeTime;
            Server.DefaultLifeTime = LifeTime;
            Streaming.DefaultLifeTime = LifeTime;
            FileSystem.DefaultLifeTime = LifeTime;
        }
    }
}

using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel
{
    /// <summary>
    /// Presentation model of one Live Viewer module instance.
    /// </summary>
    public class PmodLiveViewer : ClientModulePresentationBase
    {
        public PmodLiveViewer(int moduleCount, IRemoteClientPM remoteModel, string viewType)
            : base(ClientModuleType.Live, moduleCount, remoteModel,
                   null,
                   new LiveCommands())
        {
        }

        /// <summary>
        /// The handler of the live tiles' active camera (PTZ, hotspot and display controls).
        /// </summary>
        public ICameraHandler LiveCameraHandler
        {
            get { return this.VideoManager.LiveCameraHandler; }
        }
    }
}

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

        /// <summary>
        /// Opens an alarm detail module (a tab of the main window) on the given events.
        /// </summary>
        public void OpenAlarmDetailTab(System.Collections.Generic.List<Teldalia.Common.EventSystem.EventInstance> eventsToDetail)
        {
            this.ClientMainModel.OpenNewClientModule(ClientModuleType.AlarmDetails, eventsToDetail);
        }

        /// <summary>
        /// The camera of the active live tile, the one PTZ and tracking act on.
        /// </summary>
        public Teldalia.Common.Entities.Camera SelectedCamera
        {
            get { return this.LiveCameraHandler.ActiveCamera; }
        }
    }
}

using System;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    /// <summary>
    /// Presentation model of one Recognition module instance: the device its child views
    /// (division viewer, search) follow. Setting another device raises ChangedSelectedDevice.
    /// </summary>
    public class PmodRecognition : ClientModulePresentationBase
    {
        private Device selectedDevice;

        public PmodRecognition(int moduleCount, IRemoteClientPM remoteModel)
            : base(ClientModuleType.Recognition, moduleCount, remoteModel,
                   Global.GetClientModuleTypeDisplayName(ClientModuleType.Recognition) + ((moduleCount > 1) ? " - " + moduleCount : ""),
                   new RecognitionCommands())
        {
        }

        public event EventHandler ChangedSelectedDevice;

        public Device SelectedDevice
        {
            get { return this.selectedDevice; }
            set
            {
                if (this.selectedDevice == value)
                    return;
                this.selectedDevice = value;
                if (this.ChangedSelectedDevice != null)
                    this.ChangedSelectedDevice(this, EventArgs.Empty);
            }
        }
    }
}

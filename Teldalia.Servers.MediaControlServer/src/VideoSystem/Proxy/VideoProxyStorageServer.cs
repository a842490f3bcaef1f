using System;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Services;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Proxy
{
    internal partial class VideoProxyStorageServer:IVideoProxyCommandTarget
    {
        private StorageServer _storageServer;

        public bool IsCommandTarget(int ServiceID, int CommandID, IVideoParameters InputParameters)
        {
            try
            {
                switch((CoreServiceDevice.Services)ServiceID)
                {
                    case CoreServiceDevice.Services.ChannelManagement:

                        // The same CommandID is read against a different command enum for each
                        // service, so its meaning depends on ServiceID.
                        switch((CoreServiceDevice.CommandIDs)CommandID)
                        {
                            case CoreServiceDevice.CommandIDs.StartDeviceCommands:

                                int startDeviceID=InputParameters.GetAsInteger("DeviceID");

                                Device startDevice=_storageServer.Devices.FindByID(startDeviceID);

                                // For these two device commands a missing device returns false
                                // directly, unlike the streaming cases below, which break out and
                                // end at the final false.
                                return(startDevice!=null);

                            case CoreServiceDevice.CommandIDs.GetDeviceCommandsState:

                                int stateDeviceID=InputParameters.GetAsInteger("DeviceID");

                                Device stateDevice=_storageServer.Devices.FindByID(stateDeviceID);

                                return(stateDevice!=null);

                            default:
                                break;
                        }

                        break;

                    case CoreServiceDevice.Services.Streaming:

                        // Streaming CommandIDs are cast to CoreServiceStreaming.CommandIDs even
                        // though the service value comes from CoreServiceDevice.Services.
                        switch((CoreServiceStreaming.CommandIDs)CommandID)
                        {
                            case CoreServiceStreaming.CommandIDs.AddVideoChannel:
                            case CoreServiceStreaming.CommandIDs.UploadRTSPFilter:
                            case CoreServiceStreaming.CommandIDs.AddImage:
                            case CoreServiceStreaming.CommandIDs.DeleteImage:
                            case CoreServiceStreaming.CommandIDs.GetCurrentVersion:
                                int channelDeviceID=InputParameters.GetAsInteger("DeviceID");

                                Device channelDevice=_storageServer.Devices.FindByID(channelDeviceID);

                                // A missing device does not return false here; break leaves the
                                // switch and the method ends by returning false.
                                if(channelDevice!=null)
                                    return(true);
                                else
                                    break;

                            // Graph commands are claimed without reading DeviceID or looking up a
                            // device.
                            case CoreServiceStreaming.CommandIDs.AddGraph:
                            case CoreServiceStreaming.CommandIDs.EditGraph:
                            case CoreServiceStreaming.CommandIDs.StartGraph:
                            case CoreServiceStreaming.CommandIDs.StopGraph:
                            case CoreServiceStreaming.CommandIDs.DeleteGraph:
                            case CoreServiceStreaming.CommandIDs.GetGraphConfiguration:
                                return(true);

                            case CoreServiceStreaming.CommandIDs.AddMultiplePictures:
                            case CoreServiceStreaming.CommandIDs.DeleteMultiplePictures:
                            case CoreServiceStreaming.CommandIDs.AddPicture:
                            case CoreServiceStreaming.CommandIDs.DeletePicture:
                            case CoreServiceStreaming.CommandIDs.EditPicture:
                                int pictureDeviceID=InputParameters.GetAsInteger("DeviceID");

                                Device pictureDevice=_storageServer.Devices.FindByID(pictureDeviceID);

                                if(pictureDevice!=null)
                                    return(true);
                                else
                                    break;

                            // RTSP connection commands are claimed without any device lookup.
                            case CoreServiceStreaming.CommandIDs.AddRTSPConnection:
                            case CoreServiceStreaming.CommandIDs.DeleteRTSPConnection:
                                return(true);

                            default:
                                break;
                        }

                        break;
                }
            }
            catch(Exception ex)
            {
                // An exception, for example from reading DeviceID or from the device lookup, is
                // only logged here; the method then falls through to return false.
                LogWriter.WriteLogEntry(ex);
            }

            // Reached when the service or command is not listed, when a listed device lookup finds
            // nothing, or after any exception is logged; all of these answer false.
            return(false);
        }
    }
}

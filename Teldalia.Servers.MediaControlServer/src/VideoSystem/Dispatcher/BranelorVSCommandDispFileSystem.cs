/*
 * Accepts only commands 207 and 208, sending both to the storage server found for their DeviceID
 * through the base class routing. It also clears instant-recording state on cameras: either every
 * camera whose active session ID equals a host ID, or the recording cameras of one storage server.
 * Both reset paths go through one locked helper that resets the camera and notifies the data
 * service.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Exceptions;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Entities;


using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;

using Teldalia.Servers.MediaControlServer.Services;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher
{
    internal class BranelorVSCommandDispFileSystem : BranelorVSCommandDispatcher
    {
        /// <summary>
        /// Taken from the service manager at construction and used only to announce camera changes
        /// after a reset.
        /// </summary>
        BranelorDataService _branelorDataService;

        public BranelorVSCommandDispFileSystem(BranelorVSStorageServerManager storageServerManager, BranelorServiceManager serviceManager)
            : base(storageServerManager, serviceManager)
        {
            _branelorDataService = serviceManager.DataService;
        }

        #region Dispatch Method

        public override CommandContext DispatchCommand(
            BranelorVSRemoteHost remoteHost,
            BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            // Only commands 207 and 208 are supported, and both are routed by DeviceID. Any other
            // command throws CommandNotSupported.
            switch (commandItem.CommandID)
            {
                case 207:
                case 208:
                    return RedirectCommandByDeviceID(commandItem, ExecuteMode);

                default:
                    throw new VideoSystemException(VideoSystemExceptionCode.CommandNotSupported, commandItem.ServiceID, commandItem.CommandID);
            }

        }

        #endregion


        /// <summary>
        /// Resets every camera whose InstantRecordActiveSessionID equals hostID; an empty hostID
        /// returns at once without scanning.
        /// </summary>
        public void ResetInstantRecordByHost(string hostID)
        {
            if (hostID == string.Empty)
                return;

            IList<Camera> cameraList = _dataStore.GetEntityList<Camera>();

            foreach (Camera camera in cameraList)
            {
                if (camera.InstantRecordActiveSessionID == hostID)
                {
                    ResetInstantRecord(camera);
                }
            }
        }

        public void ResetInstantRecordByStorageServerID(int storageServerID)
        {
            // A storage server ID unknown to the data store leaves every camera untouched.
            StorageServer storageServer = _dataStore.FindEntityByID<StorageServer>(storageServerID);

            if (storageServer == null)
            {
                return;
            }

            foreach (Camera camera in storageServer.Cameras)
            {
                if (camera.Device.StorageServerID == storageServerID)
                {
                    // Only cameras whose device points at this same server and that still have an
                    // instant-record user or an active schedule are reset; idle cameras are
                    // skipped and cause no notification.
                    if (camera.InstantRecordUserID != 0 || camera.ActiveRecordingScheduleID != 0)
                    {
                        ResetInstantRecord(camera);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both reset paths so that camera resets are applied and announced one at a
        /// time.
        /// </summary>
        private Object instantLockObject = new Object();

        private void ResetInstantRecord(Camera camera)
        {
            lock (instantLockObject)
            {
                // Tracking begins before any field changes, and the notification follows them, all
                // inside the lock.
                camera.BeginTrackFieldChanges();
                camera.ResetInstantRecordCustomFields();
                camera.ActiveRecordingScheduleID = 0;
                _branelorDataService.NotifyOfDataChange(camera);
            }
        }
    }
}

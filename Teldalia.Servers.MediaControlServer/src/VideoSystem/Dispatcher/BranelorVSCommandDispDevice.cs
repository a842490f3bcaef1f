using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;

using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;

using Teldalia.Servers.MediaControlServer.Services;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher
{
    /// <summary>
    /// A dispatcher for device commands (PTZ, outputs, sound and the like). Each command goes to
    /// the storage server that holds its DeviceID. It also clears the PTZ locks and voice talks
    /// that a host or a storage server held when it goes away.
    /// </summary>
    internal class BranelorVSCommandDispDevice : BranelorVSCommandDispatcher
    {
        BranelorDataService _branelorDataService;

        private Object deviceLockObject = new Object();

        public BranelorVSCommandDispDevice(BranelorVSStorageServerManager storageServerManager, BranelorServiceManager serviceManager)
            : base(storageServerManager, serviceManager)
        {
            _branelorDataService = serviceManager.DataService;
        }

        #region Dispatch Method

        public override CommandContext DispatchCommand(
            BranelorVSRemoteHost remoteHost,
            BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            return RedirectCommandByDeviceID(commandItem, ExecuteMode);
        }

        #endregion

        public void ResetPTZLockByHost(string hostID)
        {
            if (string.IsNullOrEmpty(hostID))
                return;

            foreach (Camera camera in new List<Camera>(_dataStore.GetEntityList<Camera>()))
            {
                if (camera.PtzActiveSessionID == hostID)
                    ResetPTZLock(camera);
            }
        }

        public void ResetVoiceTalkByHost(string hostID)
        {
            if (string.IsNullOrEmpty(hostID))
                return;

            foreach (Audio audio in new List<Audio>(_dataStore.GetEntityList<Audio>()))
            {
                if (audio.TalkSessionID == hostID)
                    ResetVoiceTalk(audio);
            }
        }

        public void ResetPTZLockByStorageServerID(int storageServerID)
        {
            StorageServer storageServer = _dataStore.FindEntityByID<StorageServer>(storageServerID);
            if (storageServer == null)
                return;

            foreach (Camera camera in storageServer.Cameras)
            {
                if (!string.IsNullOrEmpty(camera.PtzActiveSessionID))
                    ResetPTZLock(camera);
            }
        }

        public void ResetVoiceTalkByStorageServerID(int storageServerID)
        {
            StorageServer storageServer = _dataStore.FindEntityByID<StorageServer>(storageServerID);
            if (storageServer == null)
                return;

            foreach (Audio audio in storageServer.Audios)
            {
                if (!string.IsNullOrEmpty(audio.TalkSessionID))
                    ResetVoiceTalk(audio);
            }
        }

        private void ResetPTZLock(Camera camera)
        {
            lock (deviceLockObject)
            {
                camera.BeginTrackFieldChanges();
                camera.ResetPtzCustomFields();
                _branelorDataService.NotifyOfDataChange(camera);
            }
        }

        private void ResetVoiceTalk(Audio audio)
        {
            lock (deviceLockObject)
            {
                audio.BeginTrackFieldChanges();
                audio.TalkSessionID = string.Empty;
                audio.TalkUserID = 0;
                _branelorDataService.NotifyOfDataChange(audio);
            }
        }
    }
}

/*
 * Captures small preview images for cameras by briefly opening a live stream and grabbing one
 * frame in the stream callback. A worker thread waits on an event. RefreshPreviewImage queues
 * device IDs and signals that event, and if no signal arrives within the five-minute threshold the
 * worker sweeps every camera instead. For each device, meaning a camera or the cameras under a
 * parentless encoder, that is connected and has video signal and whose preview is missing or
 * stale, stream session 0 is opened and the ID is recorded in _streamOpenList. Instance_OnStream,
 * subscribed in the constructor, stores the preview and closes the streams recorded in that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Timers;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Properties;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    class SSPreviewImageHandler 
    {
        private ISSDataStore _dataStore;     
        private Thread _previewImageThread;
        /// <summary>
        /// Used both as the worker's idle wait and as the age after which a preview counts as
        /// stale.
        /// </summary>
        private TimeSpan refreshPreviewThreshold = TimeSpan.FromMinutes(5);
       
        /// <summary>
        /// IDs whose session-0 stream this handler opened, locked on itself because the worker adds
        /// and the stream callback removes.
        /// </summary>
        private List<int> _streamOpenList = new List<int>();

        AutoResetEvent _previewImageEvent = new AutoResetEvent(false);
        /// <summary>
        /// Pending refresh requests, locked on itself and drained by the worker.
        /// </summary>
        List<int> _previewDeviceList = new List<int>();

        public SSPreviewImageHandler(ISSDataStore dataStore)
        {
            _dataStore = dataStore;
            VideoAdapterCOM.Instance.OnStream += Instance_OnStream;
        }

        public void StartRefreshTimerForPreview()
        {
            if (!Settings.Default.CapturePreviewImage) return;

            if (_previewImageThread != null && _previewImageThread.IsAlive)
                return;

            if (_previewImageThread == null || !_previewImageThread.IsAlive)
            {
                _previewImageThread = new Thread(previewImageCreateThread);
                _previewImageThread.Start();
            }
        }

        public void StopRefreshTimerForPreview()
        {
            if (_previewImageThread != null)
            {
                // The field is not cleared, but StartRefreshTimerForPreview checks IsAlive, so it
                // can start a new thread afterwards.
                _previewImageThread.Abort();//ask thread to be stop
                _previewImageThread.Join();//wiat the thread close
            }
        }

        public void RefreshPreviewImage(int deviceID)
        {
            lock (_previewDeviceList)
            {
                _previewDeviceList.Add(deviceID);
                // AutoResetEvent merges several Sets into one wake-up, but every ID stays in the
                // list, so none is lost and duplicates are processed again.
                _previewImageEvent.Set();
            }
        }

        private void internalRefreshPreviewImage(int deviceID)
        {
            if (!Settings.Default.CapturePreviewImage) return;

            Device device = _dataStore.GetEntityList<Device>().FindByID(deviceID);
            if (device == null || !device.IsConnected ) return;
            //open stream 
            List<int> openPreviewDeviceIDList = new List<int>();
            if (device.IsCamera)
            {
                if (device.Camera.HasVideoSignal)
                    openPreviewDeviceIDList.Add(device.ID);
            }
            else
            {
                // A non-camera device expands to its child cameras only when ParentDeviceID is 0
                // or less.
                if (device.ParentDeviceID <= 0) //encoder should not have perent
                    foreach (Camera camera in device.GetChildCameras())
                    {
                        if (camera.HasVideoSignal) openPreviewDeviceIDList.Add(camera.DeviceID);
                    }              
            }
                        
            DateTime now = DateTime.Now;
            foreach (int openDeviceID in openPreviewDeviceIDList )
            {
                //update preview image
                SSTypes.PreviewData previewData = _dataStore.GetPreviewData(openDeviceID);
                // A preview captured 4 minutes ago is skipped, and one captured 5 or more minutes
                // ago, or none at all, opens a stream.
                if (previewData == null || (now - previewData.CapturedTime >= refreshPreviewThreshold))
                {
                    try //open Device Stream, when stream data come, will set preview to this device
                    {
                        // The ID is recorded only after OpenStream returns, so a failed open
                        // leaves nothing for the callback to close.
                        VideoCore.Streaming.OpenStream(0, openDeviceID);
                        lock (_streamOpenList)
                        {
                            _streamOpenList.Add(openDeviceID);
                        }
                    }
                    catch { }
                    //close stream in Instance_OnsStream
                }
            }            
        }


        private void previewImageCreateThread()
        {
            while (_previewImageThread.IsAlive)
            {
                //if can not get any event in refreshPreviewThreshold, will go to else
                if (_previewImageEvent.WaitOne(refreshPreviewThreshold, false))
                {
                    int[] refreshDeviceIDList = null;
                    lock (_previewDeviceList)
                    {
                        // Copying and clearing under the lock keeps RefreshPreviewImage callers
                        // from waiting while the slower refresh runs.
                        refreshDeviceIDList = _previewDeviceList.ToArray();
                        _previewDeviceList.Clear();
                    }
                    foreach (int deviceID in refreshDeviceIDList)
                    {
                        internalRefreshPreviewImage(deviceID);
                    }
                }
                else
                {
                    foreach (Camera camera in _dataStore.GetEntityList<Camera>())
                    {
                        internalRefreshPreviewImage(camera.DeviceID);
                    }                    
                }                
            }
        }

        private bool NeedUpdatePreviewImage(int deviceID)
        {
            return _dataStore.NeedUpdatePreviewImage(deviceID, refreshPreviewThreshold);
        }
        
        private void Instance_OnStream(int proxyID, int sessionID, int deviceID, int width, int height, string dataTime, int dataType, int dataSize, IntPtr ptrStreamData, PlayCommand playCommand)
        {
            try
            {
                // Only session 0, the session this handler opens, produces previews or closes
                // streams.
                if (sessionID != 0) return;
                if (!NeedUpdatePreviewImage(deviceID)) return;
                using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                {
                    if (bmp == null) return;
                    VideoCore.Streaming.CaptureToBitmap(sessionID, deviceID, bmp);
                    // The data store receives the frame together with a 120 by 80 size.
                    _dataStore.UpdatePreviewImage(deviceID, bmp, new Size(120, 80));
                }
            }
            finally
            {
                // The finally block closes a stream opened for preview even when capture fails or
                // no update is needed, so a preview stream stays open for only one frame.
                bool openedForPreview = false;
                lock (_streamOpenList)
                {
                    // Remove returns false for an ID that was not opened here, so that session-0
                    // stream is left open, and a recorded ID is closed only once.
                    openedForPreview = sessionID == 0 && _streamOpenList.Remove(deviceID);
                }
                if (openedForPreview) VideoCore.Streaming.CloseStream(0, deviceID);
            }
        }
    }
}

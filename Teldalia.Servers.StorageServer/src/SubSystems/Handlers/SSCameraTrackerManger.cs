/*
 * Keeps one SSCameraTracker per PTZ camera, keyed by device ID, and starts, stops or removes these
 * trackers. Video-analysis events from a fixed camera are forwarded to the PTZ camera linked to
 * it. Start events register the detected object on that PTZ camera and create and start its
 * tracker. Later events update objects that are already registered. Every change to the tracker
 * map happens inside a lock on the map itself.
 */
using System;


using System.Collections.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Event = Teldalia.Common.VideoSystem.Events.EventOfDevice.Event;
using Teldalia.Common.Generic;
namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    public class SSCameraTrackerManger
    {
        private ISSDataStore _dataStore = null;
        private ISSHardwareSubSystem _SSHardwareSubSystem = null;

        /// <summary>
        /// Maps a PTZ camera's device ID to its tracker. Every access in this class locks on this
        /// dictionary.
        /// </summary>
        public Dictionary<int, SSCameraTracker> DicThreadMGR;

        public SSCameraTrackerManger(ISSDataStore dataStore, ISSHardwareSubSystem subsystem)
        {
            _dataStore = dataStore;
            _SSHardwareSubSystem = subsystem;

            DicThreadMGR = new Dictionary<int, SSCameraTracker>();
        }

        /// <summary>
        /// Marks every tracker as not running and empties the map, without calling StopThread.
        /// </summary>
        ~SSCameraTrackerManger()
        {

            lock (DicThreadMGR)
            {
                foreach (SSCameraTracker tracker in DicThreadMGR.Values)
                {
                    tracker.isRunning = false;
                }
                DicThreadMGR.Clear();
            }
        }




        /// <summary>
        /// Returns false, with nothing changed, for cameras without PTZ. Creates a tracker only if
        /// none exists but does not start its thread. The tracking flag is set and saved even when
        /// a tracker already existed.
        /// </summary>
        public bool StartTracking(Camera cam)
        {
            SSCameraTracker runTread = null;

            if (!cam.PTZEnabled) return false;
            lock (DicThreadMGR)
            {

                if (!DicThreadMGR.ContainsKey(cam.DeviceID))
                {
                    runTread = new SSCameraTracker(_dataStore,
                                                                    _SSHardwareSubSystem, cam.DeviceID);

                    DicThreadMGR.Add(cam.DeviceID, runTread);

                }


            }
            cam.PtzIsStartObjectTracking = true;
            _dataStore.UpdateCustomField(cam);
            return true;
        }

        /// <summary>
        /// The tracking flag is cleared and saved before the map is checked. So it is persisted
        /// even when no tracker exists and false is returned.
        /// </summary>
        public bool StopTracking(Camera cam)
        {
            cam.PtzIsStartObjectTracking = false;
            _dataStore.UpdateCustomField(cam);
            lock (DicThreadMGR)
            {

                if (DicThreadMGR.ContainsKey(cam.DeviceID))
                {
                    DicThreadMGR[cam.DeviceID].StopThread();
                    DicThreadMGR.Remove(cam.DeviceID);
                    return true;
                }

                else
                    return false;
            }
        }
        /// <summary>
        /// Stops and removes a tracker without touching the camera's saved tracking flag.
        /// </summary>
        public void RemoveTracking(int DeviceID)
        {
            lock (DicThreadMGR)
            {
                if (DicThreadMGR.ContainsKey(DeviceID))
                {
                    DicThreadMGR[DeviceID].StopThread();
                    DicThreadMGR.Remove(DeviceID);
                }
            }
        }


        public void AddCameraTracker(Event anEvent)
        {
            Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5.VCAAnalysisEvent evt;

            evt = anEvent.VCAClass.VCA;
            try
            {
                // If no device has the event's ID, this dereference throws, and the catch below
                // logs the exception.
                Camera cam = _dataStore.FindEntityByID<Device>(anEvent.DeviceID).Camera;
                Camera trackingCam = cam != null ? cam.TrackingPTZCamera : null;
                SSCameraTracker runTread = null;


                if (cam == null || trackingCam == null)
                {
                    return;
                }


                // Start events can create the PTZ camera's tracker and start its thread if it is
                // not running. Objects the size filter ignores are dropped before any of this.
                if (evt.Event.Status == Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5.VCAStatusEnum.Start)
                {
                    if (CheckIgnoreObject(anEvent.VCAClass.VCA.Object))
                    {
                        return;
                    }

                    if ((cam != null) && (cam.TrackingPTZCameraID > 0))
                    {
                        TrackingObjectData td = null;

                        td = new TrackingObjectData();
                        td.FixCameraID = anEvent.DeviceID;
                        td.VCAEvent = evt;
                        // The object data is stored on the PTZ camera under the analysis object's
                        // ID. That ID is the key for the isTRKObject check on later events.
                        trackingCam.TRKObjectAdd(evt.Object.Id, td);



                        lock (DicThreadMGR)
                        {
                            if (!DicThreadMGR.ContainsKey(trackingCam.DeviceID))
                            {

                                runTread = new SSCameraTracker(_dataStore,
                                                                                _SSHardwareSubSystem, trackingCam.DeviceID);

                                DicThreadMGR.Add(trackingCam.DeviceID, runTread);
                            }
                            if (DicThreadMGR.ContainsKey(trackingCam.DeviceID) && DicThreadMGR[trackingCam.DeviceID].isRunning == false)
                            {
                                DicThreadMGR[trackingCam.DeviceID].StartThread();
                            }

                        }
                    }
                }
                else
                {
                    // Non-start events apply only to objects already registered on the PTZ camera.
                    // They can restart an existing stopped tracker but never create one.
                    if (trackingCam.isTRKObject(evt.Object.Id))
                    {
                        TrackingObjectData td = new TrackingObjectData();
                        td.FixCameraID = anEvent.DeviceID;
                        td.VCAEvent = evt;
                        trackingCam.TRKObjectAdd(evt.Object.Id, td);


                        lock (DicThreadMGR)
                        {
                            if (DicThreadMGR.ContainsKey(trackingCam.DeviceID) && DicThreadMGR[trackingCam.DeviceID].isRunning == false)
                            {
                                DicThreadMGR[trackingCam.DeviceID].StartThread();
                            }
                        }
                    }
                }


            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry("[SSCameraTracker]" + x);
            }
        }

        /// <summary>
        /// Ignores an object with height at most 10 and speed at most 0. For example, height 8 with
        /// speed 0 is ignored, while height 8 with speed 2, or height 12 with speed 0, is tracked.
        /// </summary>
        private bool CheckIgnoreObject(Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5.VCAObject vcaobject)
        {
            bool rtn = false;

            if (vcaobject.Height <= 10 && vcaobject.Speed <= 0)
            {
                rtn = true;
            }

            return rtn;
        }
    }
}

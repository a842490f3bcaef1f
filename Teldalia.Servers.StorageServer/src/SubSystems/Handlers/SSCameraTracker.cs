/*
 * Drives one PTZ camera to follow the objects queued in its TrkObjectsList; this class only reads
 * and removes entries, always under a lock on that list. StartThread runs TrackingCamera on a
 * background thread. About every half second the loop looks at the head entry. Once a second has
 * passed since its last move, it turns the object's box center into absolute pan, tilt and zoom
 * with GetPTZ, using the four sorted tracking coordinate settings of the fixed camera named in the
 * entry, and sends them through MovePTZ. TimeCheck and CheckNotChangeObject then drop entries that
 * have run too long or gone stale, and an empty list ends the loop. However the loop ends (empty
 * list, exception or StopThread), the camera is sent to its home preset and the thread reference
 * is cleared, so StartThread can run it again.
 */
using System;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Library;


using static Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5;

using Teldalia.Servers.StorageServer.Interfaces;
using System.Drawing;


namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    /// <summary>
    /// Each instance is bound to the camera found for the device ID given to its constructor and
    /// holds at most one tracking thread at a time.
    /// </summary>
    public class SSCameraTracker
    {

        private ISSDataStore _dataStore;
        private ISSHardwareSubSystem _SSHardwareSubSystem;

        /// <summary>
        /// Camera whose DeviceID matched the constructor argument; its TrkObjectsList, device
        /// connection, home preset number and model name all come from here, and the list object
        /// itself is the lock target.
        /// </summary>
        private Camera PTZCam = null;

        /// <summary>
        /// StartThread creates a thread only while this is null, and the finally block of
        /// TrackingCamera sets it back to null, so a new thread can follow a finished one.
        /// </summary>
        private Thread TrackingThread = null;

       
        /// <summary>
        /// Starts at -1 and takes the VCA object Id of each head entry when tracking of that entry
        /// begins.
        /// </summary>
        private int    CurrentTrackingObjectID = -1;

        /// <summary>
        /// Box corner of the head entry, captured on the pass that starts tracking it.
        /// </summary>
        private int    oldX = 0;
        private int    oldY = 0;

        /// <summary>
        /// Set when TimeCheck sends the camera home for an empty list, so later passes do not
        /// repeat the command; cleared when a new head entry starts or MovePTZ runs.
        /// </summary>
        private bool   bHomePreset = false;

        /// <summary>
        /// Loop condition of TrackingCamera: set true on entry and false by TimeCheck or the
        /// finally block. Because it is public, outside code can also clear it, and the loop then
        /// stops after finishing its current pass, up to about half a second later.
        /// </summary>
        public bool isRunning = false;

        private bool   bDirectionToLeft = false;
        private bool   bDirectionToUp = false;

      
        #region constructors and destructors

        /// <summary>
        /// Only looks up the camera and resets the tracking state; no thread runs until StartThread
        /// is called.
        /// </summary>
        public SSCameraTracker(ISSDataStore dataStore, ISSHardwareSubSystem aSubSystem, int aDeviceID)
        {
            _dataStore = dataStore;
            _SSHardwareSubSystem = aSubSystem;

            PTZCam = dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, aDeviceID);
            
            CurrentTrackingObjectID = -1;

            bHomePreset = false;

            isRunning = false;

        }

        /// <summary>
        /// Does nothing while a thread is already held, so repeated calls are harmless. If
        /// TrkObjectsList exists but is empty on the first pass, TimeCheck sends the camera home
        /// and ends the loop at once, so entries should be queued before this is called.
        /// </summary>
        public void StartThread()
        {
            if (TrackingThread == null)
            {
                TrackingThread = new Thread(TrackingCamera);
                // A background thread does not keep the process alive when the foreground threads
                // end.
                TrackingThread.IsBackground = true;
                TrackingThread.Start();
            }
        }

        public void StopThread()
        {
            // The aborted thread clears TrackingThread in its finally, so the thread is held here.
            Thread trackingThread = TrackingThread;
            if ((trackingThread != null) && (trackingThread.IsAlive == true))
            {
                // Abort raises a ThreadAbortException inside TrackingCamera; its catch block logs
                // it and its finally block still runs and sends the camera home.
                trackingThread.Abort();
                // Join waits for that finally block, so by the time StopThread returns the home
                // command has been attempted and TrackingThread is null.
                trackingThread.Join();
            }
        }

        ~SSCameraTracker()
        {
        }
       
        #endregion constructors and destructors

        /// <summary>
        /// Tracking loop. On each pass it aims at the head of TrkObjectsList, prunes the list, then
        /// sleeps about 500 ms. It ends when isRunning is cleared, when an exception occurs, or
        /// when StopThread aborts it, and in every case the finally block sends the camera home.
        /// </summary>
        public void TrackingCamera()
        {
            TrackingObjectData tod = null;
            isRunning = true;

            try
            {
                while (isRunning)
                {                   
                    // A null list is skipped here, and TimeCheck and CheckNotChangeObject also do
                    // nothing then, so the loop keeps polling until a list appears or isRunning is
                    // cleared.
                    if (PTZCam.TrkObjectsList != null)
                    {
                        // Every read and removal of the list in this class happens under a lock on
                        // the list object itself, so any other code that changes it has to lock
                        // the same object.
                        lock (PTZCam.TrkObjectsList)
                        {
                            if (PTZCam.TrkObjectsList.Count > 0)
                            {
                                if (PTZCam.TrkObjectsList[0] != null)
                                {
                                    tod = PTZCam.TrkObjectsList[0];

                                    #region Tracking Test

                                    // The first pass on a new head entry only records its times
                                    // and position; no move is sent. The first move waits until
                                    // 1000 ms have passed since LastTrackingTime, which with the
                                    // 500 ms sleep is normally the third pass, about a second
                                    // after the start.
                                    if (tod.bStart == false)
                                    {
                                        tod.bStart = true;
                                        tod.TrackingStartTime = Environment.TickCount;
                                        CurrentTrackingObjectID = tod.VCAEvent.Object.Id;

                                        oldX = tod.VCAEvent.Object.Box_X;
                                        oldY = tod.VCAEvent.Object.Box_Y;

                                        tod.LastTrackingTime = Environment.TickCount;

                                        bHomePreset = false;
                                    }
                                    else if ((Environment.TickCount - tod.LastTrackingTime) >= 1000)
                                    {
                                        //ptz 카메라가 areaname을 가질수도 있는 것을 착안하여 
                                        //고정카메라에 저장된 ptz 설정갑을 기준으로 ptz 명령

                                        Camera ptzCam = _dataStore.FindEntityByID<Teldalia.Common.Entities.Device>(tod.FixCameraID).Camera;
                                        // Sorting by PositionNumber puts the four reference
                                        // settings at indexes 0 to 3, the layout GetPTZ indexes
                                        // directly.
                                        SortedBindingList<TrackingCoordinatesSetting> trackingCoordinateSet = ptzCam.TrackingCoordinatesSettings.Sort(EntityField.TrackingCoordinatesSetting_PositionNumber);
                                      
                                        TrackingPTZ aPTZ = GetPTZ(tod, trackingCoordinateSet, 0);
                                        // This range test rejects the -777 pan that GetPTZ returns
                                        // when fewer than four settings exist. It also rejects any
                                        // pan or tilt of exactly 65535, so no move is sent in
                                        // those cases.
                                        if (aPTZ.Pan >= 0.0 && aPTZ.Pan < 65535.0 && aPTZ.Tilt >= 0.0 && aPTZ.Tilt < 65535.0)                                        
                                        {
                                            MovePTZ(aPTZ);
                                        }

                                        // The timestamp is refreshed even when no move was sent,
                                        // so a rejected result is computed again only after
                                        // another second.
                                        tod.LastTrackingTime = Environment.TickCount;
                                    }

                                    // A single entry is never rotated out here; it leaves only
                                    // through TimeCheck or CheckNotChangeObject. With two or more,
                                    // the head keeps the camera for 6000 ms from its start, then
                                    // the next entry becomes head and starts on the following
                                    // pass.
                                    if (PTZCam.TrkObjectsList.Count >= 2)
                                    {
                                        if ((Environment.TickCount - tod.TrackingStartTime) >= 6000)
                                        {
                                            PTZCam.TrkObjectsList.RemoveAt(0);
                                        }
                                    }
                                    #endregion


                                }
                            }

                        }
                    }

                    // TimeCheck runs before CheckNotChangeObject. It may clear isRunning and send
                    // the camera home, and the while test then ends the loop after this pass.
                    TimeCheck();

                    // Stale entries dropped here can leave the list empty, but TimeCheck only
                    // notices that on the next pass, about 500 ms later.
                    CheckNotChangeObject();

                    // The 500 ms sleep sets the pace of the loop; the Sleep(0) after it only gives
                    // up the rest of the time slice.
                    Thread.Sleep(500);
 
                    Thread.Sleep(0);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the ThreadAbortException from StopThread, is logged
                // here and ends the loop.
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
            finally 
            {
                // The home preset is sent on every exit, so when TimeCheck has already ended the
                // loop, the home command goes out a second time here.
                if (PTZCam != null)
                {
                    GoToPreset(PTZCam.HomePresetNo);
                }

                isRunning = false;
                // Clearing the reference lets a later StartThread call create a fresh thread.
                TrackingThread = null;
            }

            return;
        }

        //Tracking 중인 Object가 검지되지 않을 경우, TrkObjectsList에서 제외시킨다.
        private void CheckNotChangeObject()
        {
            if (PTZCam.TrkObjectsList != null)
            {
                lock (PTZCam.TrkObjectsList)
                {
                    // Walks backwards so that RemoveAt does not shift entries that are still to be
                    // checked.
                    for (int i = PTZCam.TrkObjectsList.Count - 1; i >= 0; i--)
                    {
                        // OccurTime is compared with Environment.TickCount, so it is a millisecond
                        // tick stamp. For example, OccurTime 10000 at TickCount 11600 gives 1600,
                        // which is over 1500, so the entry is removed.
                        if ((Environment.TickCount - PTZCam.TrkObjectsList[i].OccurTime) > 1500)
                        {
                            PTZCam.TrkObjectsList.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes started entries whose FirstOccurTime is 15 seconds or more in the past; entries
        /// not yet started are never removed by this check. FirstOccurTime is a DateTime compared
        /// with local DateTime.Now, unlike the tick-count fields used elsewhere in the loop. If the
        /// list is then empty, the camera is sent home once and the loop is told to stop.
        /// </summary>
        private void TimeCheck()
        {
            bool isPastTime = false;
            if (PTZCam.TrkObjectsList != null)
            {
                lock (PTZCam.TrkObjectsList)
                {
                    for (int i = PTZCam.TrkObjectsList.Count - 1; i >= 0; i--)
                    {
                        isPastTime = false;
                        // An entry first seen exactly 15 seconds ago already meets the <= test and
                        // is removed if its bStart is set.
                        if (PTZCam.TrkObjectsList[i].FirstOccurTime <= DateTime.Now.AddSeconds(-15) &&
                                PTZCam.TrkObjectsList[i].bStart == true)
                        {
                            isPastTime = true;
                        }

                        if (isPastTime)
                        {
                            PTZCam.TrkObjectsList.RemoveAt(i);
                        }
                    }
                    // bHomePreset stays true until a new entry starts or MovePTZ runs, so an empty
                    // list produces only one home command from here.
                    if (PTZCam.TrkObjectsList.Count == 0 && bHomePreset == false)
                    {
                        bHomePreset = true;
                        isRunning = false;

                        GoToPreset(PTZCam.HomePresetNo);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a zoom ratio to a value from a fixed table. Ratios 0 and 1 give 0, ratios 2 to 37
        /// give strictly increasing values up to 65534, and any other input, negatives included,
        /// gives the same value as ratio 2. For example, GetZoom(4) returns 39207 and GetZoom(50)
        /// returns 25433.
        /// </summary>
        private double GetZoom(int zoomRatio)
        {
            double ZoomPoint = 0.0;

            switch (zoomRatio)
            {
                      case 0:
                       case 1: ZoomPoint = 0.0; break;
                       case 2: ZoomPoint = 25433; break;
                       case 3: ZoomPoint = 33925; break;
                       case 4: ZoomPoint = 39207; break;
                       case 5: ZoomPoint = 44814; break;
                       case 6: ZoomPoint = 47170; break;
                       case 7: ZoomPoint = 48877; break;
                       case 8: ZoomPoint = 50624; break;
                       case 9: ZoomPoint = 51924; break;
                      case 10: ZoomPoint = 53874; break;
                      case 11: ZoomPoint = 55174; break;
                      case 12: ZoomPoint = 56017; break;
                      case 13: ZoomPoint = 57084; break;
                      case 14: ZoomPoint = 58343; break;
                      case 15: ZoomPoint = 59074; break;
                      case 16: ZoomPoint = 60253; break;
                      case 17: ZoomPoint = 60496; break;
                      case 18: ZoomPoint = 61553; break;
                      case 19: ZoomPoint = 62203; break;
                      case 20: ZoomPoint = 62487; break;
                      case 21: ZoomPoint = 63137; break;
                      case 22: ZoomPoint = 63503; break;
                      case 23: ZoomPoint = 63787; break;
                      case 24: ZoomPoint = 64072; break;
                      case 25: ZoomPoint = 64316; break;
                      case 26: ZoomPoint = 64519; break;
                      case 27: ZoomPoint = 64681; break;
                      case 28: ZoomPoint = 64844; break;
                      case 29: ZoomPoint = 64966; break;
                      case 30: ZoomPoint = 65006; break;
                      case 31: ZoomPoint = 65209; break;
                      case 32: ZoomPoint = 65291; break;
                      case 33: ZoomPoint = 65331; break;
                      case 34: ZoomPoint = 65372; break;
                      case 35: ZoomPoint = 65453; break;
                      case 36: ZoomPoint = 65494; break;
                       case 37: ZoomPoint = 65534; break;
                       default: ZoomPoint = 25433; break;
            }
            return ZoomPoint;
        }

        /// <summary>
        /// Scales a value by length over 65530; for example, 32765 with length 720 gives 360.
        /// </summary>
        private double ConvertToPixel(double value, double length)
        {
            double result = 0.0;

            result = value / 65530 * length;

            return result;
        }
        
        /// <summary>
        /// Scales a value from the range 0 to length onto 0 to 65535; for example, 360 with length
        /// 720 gives 32767.5. A zero length gives infinity or NaN in double arithmetic rather than
        /// an exception.
        /// </summary>
        private double ConvertPTZ_Value(double value, double length)
        {
            double result = 0.0;

            result = value / length * 65535;

            return result;
        }

        /// <summary>
        /// Takes the box center in its 0 to 65535 coordinates and scales it to pixels, using
        /// width-1 and height-1 as the far edge, then truncates. Box_W / 2 and Box_H / 2 are
        /// integer divisions. For example, Box_X 30000 and Box_W 10000 at width 640 give 35000 /
        /// 65535 * 639, about 341.27, so X is 341.
        /// </summary>
        private Point GetObjectCenter(VCAObject obj, Size aResolution)
        {
            Point objCenter = new Point();

            //Pixel 계산값은 영상해상도 640x480에서 640-1 x 480-1 로 계산하여야 정확한 pixel값 획득가능.
            double pixelX = ((obj.Box_X + obj.Box_W / 2) / 65535.0 * (aResolution.Width - 1));
            double pixelY = ((obj.Box_Y + obj.Box_H / 2) / 65535.0 * (aResolution.Height - 1));

            objCenter.X = (int)pixelX;
            objCenter.Y = (int)pixelY;

            return objCenter;
        }

        /// <summary>
        /// Uses the same width-1 and height-1 scaling for the box edges. Width and height are the
        /// scaled far edge minus the already truncated left or top, so X plus Width lands on the
        /// truncated right edge.
        /// </summary>
        private Rectangle GetObjectRect(VCAObject obj, Size aResolution)
        {
            Rectangle objRect = new Rectangle();

            objRect.X = (int)((obj.Box_X / 65535.0) * (aResolution.Width - 1));
            objRect.Y = (int)((obj.Box_Y / 65535.0) * (aResolution.Height - 1));
            objRect.Width  = (int)((obj.Box_X + obj.Box_W) / 65535.0 * (aResolution.Width - 1) - objRect.X);
            objRect.Height = (int)((obj.Box_Y + obj.Box_H) / 65535.0 * (aResolution.Height - 1) - objRect.Y);

            return objRect;
        }

        /// <summary>
        /// Maps a pixel point back onto 0 to 65535 by dividing by the full width and height, not
        /// width-1 and height-1; zoom and focus are returned as 0. For example, point (320, 240) at
        /// 640x480 gives 32767.5 on both axes, which truncates to 32767.
        /// </summary>
        private TrackingPTZ ConvertToCamXY(Point xy, Size aResolution)
        {
            TrackingPTZ CamXY = new TrackingPTZ();
            
            double tempX = (float)xy.X / (float)aResolution.Width  * 65535.0f;
            double tempY = (float)xy.Y / (float)aResolution.Height * 65535.0f;

            CamXY.Pan = (int)tempX;
            CamXY.Tilt = (int)tempY;
            CamXY.Zoom = 0;
            CamXY.Focus = 0;

            return CamXY;
        }

        /// <summary>
        /// Preset numbers of 0 or below are ignored, and nothing is sent while the device reports
        /// itself disconnected. Exceptions are logged with their message only and not rethrown, so
        /// a failure here does not escape the finally block of TrackingCamera that calls it.
        /// </summary>
        private void GoToPreset(int iPresetNo)
        {
            try
            {
                if (iPresetNo <= 0)
                {
                    return;
                }

                if (PTZCam.Device.IsConnected == true)
                    Teldalia.Common.VideoSystem.Library.VideoCore.Device.PanTiltGotoPreset(-1, PTZCam.DeviceID, iPresetNo);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(String.Format(@"Tracker -> Go to Preset FAIL : Exception={0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Sends an absolute pan, tilt, zoom and focus move, truncating each double to int. Because
        /// bHomePreset is cleared first, a later empty list sends the camera home again, even when
        /// the device was disconnected and no move went out.
        /// </summary>
        private void MovePTZ(TrackingPTZ trkPTZ)
        {            
            try
            {
                bHomePreset = false;

                if (PTZCam.Device.IsConnected == true)
                    Teldalia.Common.VideoSystem.Library.VideoCore.Device.PanTiltAbsoluteMoveTo(-1, PTZCam.DeviceID, (int)trkPTZ.Pan, (int)trkPTZ.Tilt, (int)trkPTZ.Zoom, (int)trkPTZ.Focus);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(String.Format(@"Tracker -> Absolute Move FAIL : Exception={0}", ex.Message));
            }

        }

        /// <summary>
        /// Turns the head entry's box center into absolute pan, tilt and zoom using four reference
        /// settings at sorted indexes 0 to 3. Setting 0 is the low-X, low-Y corner, 1 is high-X
        /// low-Y, 2 is low-X high-Y and 3 is high-X high-Y, matching the zone numbers below. The
        /// result is folded back into 0 to 65535 at the end.
        /// </summary>
        private TrackingPTZ GetPTZ(TrackingObjectData tod, SortedBindingList<TrackingCoordinatesSetting> trackingCoordinateSet, int type)
        {
            TrackingPTZ cenPTZ = new TrackingPTZ();
            // -777 is the marker that the caller's range check rejects. It survives only through
            // the early return below, because every later path assigns Pan again.
            cenPTZ.Pan = -777;

            VCAObject obj = tod.VCAEvent.Object;

            double altPan = 0.0;
            double altTilt = 0.0;
            int tolPan = 0;
            int tolTilt = 0;
            

            int occurZone = -1;

            // These are the box center in the detector's 0 to 65535 coordinates, not in pixels.
            // For example, Box_X 40000 and Box_W 10000 give 45000.
            int pixelX = obj.Box_X + obj.Box_W / 2;
            int pixelY = obj.Box_Y + obj.Box_H / 2;

            // The zones split the frame at 32767 on each axis: 0 has X and Y both below, 1 has X
            // at or above with Y below, 2 has Y at or above with X below, and 3 has both at or
            // above. A negative X with Y below 32767 fails every earlier test and lands in zone 3.
            if ((pixelX >= 0 && pixelX < 32767) &&
                    (pixelY >= 0 && pixelY < 32767))
            {
                occurZone = 0;
            }

            else if ((pixelX >= 32767) &&
                        (pixelY < 32767))
            {
                occurZone = 1;
            }

            else if ((pixelX < 32767) &&
                        (pixelY >= 32767))
            {
                occurZone = 2;
            }
            else
            {
                occurZone = 3;
            }

            

            Size videoResolution = new Size(719, 479);
            Rectangle rectObj = GetObjectRect(obj, videoResolution);

            // Indexes 0 to 3 are read below, so with fewer than four settings the method returns
            // the -777 marker before touching any of them.
            if (trackingCoordinateSet.Count < 4)
                return cenPTZ;

            double centerPan = 0.0;
            double centerTilt = 0.0;
            int panLeft = 0;
            int panRight = 0;
            bool bHomeDirection = false;

            // In both branches panLeft ends on the setting of the pair with the smaller pan; equal
            // pans take the else branch. bHomeDirection records that the pair's pan did not
            // increase from the first member to the second.
            if (occurZone == 0 || occurZone == 1)
            {
                if ((trackingCoordinateSet[1].AbsolutePan - trackingCoordinateSet[0].AbsolutePan) > 0)
                {
                    panLeft = 0;
                    panRight = 1;
                }
                else
                {
                    panLeft = 1;
                    panRight = 0;
                    bHomeDirection = true;
                }
            }

            if (occurZone == 2 || occurZone == 3)
            {
                if ((trackingCoordinateSet[3].AbsolutePan - trackingCoordinateSet[2].AbsolutePan) > 0)
                {
                    panLeft = 2;
                    panRight = 3;
                }
                else
                {
                    bHomeDirection = true;
                    panLeft = 3;
                    panRight = 2;
                }
            }

            // altPan starts as the negative of the pan gap within the pair, or zero.
            altPan = trackingCoordinateSet[panLeft].AbsolutePan - trackingCoordinateSet[panRight].AbsolutePan;


            // A gap over 30000 is taken the short way through the 0/65535 seam. For example, pans
            // 5000 and 60000 give -55000, which becomes 65535 - 60000 + 5000 = 10535.
            if (altPan < -30000)
            {
                altPan = 65535 - trackingCoordinateSet[panRight].AbsolutePan + trackingCoordinateSet[panLeft].AbsolutePan;
            }
            // The sign then depends on direction. Increasing pans 10000 and 20000 give +10000, and
            // the seam example above gives -10535. Decreasing pans 20000 then 10000 keep -10000.
            if (bHomeDirection == false)
                altPan = -altPan;

           

            // Each zone takes altTilt as the tilt gap along its own X side (setting 2 minus 0 on
            // the low-X side, 3 minus 1 on the high-X side), steps half a span back from its own
            // corner for the center, and uses that corner's tolerances. For zone 0 with pan0
            // 10000, altPan 10000, tilt0 20000 and tilt2 30000, centerPan is 5000, altTilt is
            // 10000 and centerTilt is 15000.
            switch (occurZone)
            {
                case 0:
                    altTilt = trackingCoordinateSet[2].AbsoluteTilt - trackingCoordinateSet[0].AbsoluteTilt;
                    centerPan = trackingCoordinateSet[0].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[0].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[0].TolerancePan;
                    tolTilt = trackingCoordinateSet[0].ToleranceTilt;
                    break;
                case 1:
                    altTilt = trackingCoordinateSet[3].AbsoluteTilt - trackingCoordinateSet[1].AbsoluteTilt;
                    centerPan = trackingCoordinateSet[1].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[1].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[1].TolerancePan;
                    tolTilt = trackingCoordinateSet[1].ToleranceTilt;
                    break;
                case 2:
                    altTilt = trackingCoordinateSet[2].AbsoluteTilt - trackingCoordinateSet[0].AbsoluteTilt;
                    centerPan = trackingCoordinateSet[2].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[2].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[2].TolerancePan;
                    tolTilt = trackingCoordinateSet[2].ToleranceTilt;
                    break;
                case 3:
                    altTilt = trackingCoordinateSet[3].AbsoluteTilt - trackingCoordinateSet[1].AbsoluteTilt;
                    centerPan = trackingCoordinateSet[3].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[3].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[3].TolerancePan;
                    tolTilt = trackingCoordinateSet[3].ToleranceTilt;
                    break;
            }

            // centerPan is wrapped back into range only once; a value of exactly 65535 stays as it
            // is.
            if (centerPan > 65535.0)
            {
                centerPan -= 65535;
            }

            if (centerPan < 0.0)
            {
                centerPan += 65535;
            }

            // Within each half, the offset from the half's start (0 or 32767) is divided by
            // 32767.5 to give roughly 0 to 1 of altPan, added to centerPan and then reduced by the
            // pan tolerance. In the zone 0 example, X 16384 gives 0.5, so the pan is 5000 + 5000 =
            // 10000 with tolerance 0.
            if (pixelX >= 32767)
            {
                cenPTZ.Pan = (centerPan + (pixelX - 32767) / 32767.5 * altPan) - tolPan;
            }
            else
            {
                cenPTZ.Pan = (centerPan + (pixelX / 32767.5 * altPan)) - tolPan;
            }

            // 24-11-2016 tilt 기본 방향을 정해서 진행한다.
            if (pixelY >= 32767)
            {
                // Tilt follows the same scaling, but the tilt tolerance is added, and when altTilt
                // is zero or negative, half of its size is added as well. In the zone 0 example, Y
                // 16384 with altTilt 10000 and centerTilt 15000 gives 20000.
                if (altTilt > 0)
                {
                    cenPTZ.Tilt = ((pixelY - 32767) / 32767.5 * (altTilt) + centerTilt) + tolTilt;
                }
                else
                {
                    cenPTZ.Tilt = (pixelY - 32767) / 32767.5 * (altTilt) + centerTilt + tolTilt + Math.Abs(altTilt / 2);
                }
                // In the half with Y at or above 32767 only, an out-of-range tilt is recomputed
                // without the tolerance and without the half-span term before the final fold.
                if (cenPTZ.Tilt < 0.0 || cenPTZ.Tilt > 65535.0)
                {
                    cenPTZ.Tilt = ((pixelY - 32767) / 32767.5 * (altTilt) + centerTilt);
                }
            }
            else
            {
                if (altTilt > 0)
                {
                    cenPTZ.Tilt = ((pixelY) / 32767.5 * (altTilt) + centerTilt) + tolTilt;
                }
                else
                {
                    cenPTZ.Tilt = ((pixelY) / 32767.5 * (altTilt) + centerTilt + tolTilt + Math.Abs(altTilt / 2));
                }
            }

            // The final fold maps a value below 0 to 65535 plus it, and a value above 65535 to its
            // excess. For example, pan -1000 becomes 64535 and pan 66000 becomes 465. Exactly
            // 65535 is kept, and the caller then rejects it.
            if (cenPTZ.Pan < 0.0)
            {
                cenPTZ.Pan = Math.Abs(65535 + cenPTZ.Pan);
            }
            if (cenPTZ.Pan > 65535.0)
            {
                cenPTZ.Pan = Math.Abs(65535 - cenPTZ.Pan);
            }
            if (cenPTZ.Tilt < 0.0)
            {
                cenPTZ.Tilt = Math.Abs(65535 + cenPTZ.Tilt);
            }
            if (cenPTZ.Tilt > 65535.0)
            {
                cenPTZ.Tilt = Math.Abs(65535 - cenPTZ.Tilt);
            }

            // DeviceHeight is the fraction of the frame height at which the box's bottom edge
            // sits.
            double PersonHeight = 0.65;
            double DeviceHeight = (obj.Box_Y + obj.Box_H) / 65535.0;

            // Truncates 0.65 divided by that fraction. A bottom edge at 0.325 gives level 2, and
            // any bottom edge past 0.65 gives 0, which leaves the zoom at the zone's base value.
            int zoomLevel = (int)(PersonHeight / DeviceHeight);

            // The one model name matched exactly here gets 500 per level with a limit of 20; every
            // other model gets 4096 per level with a limit of 8. Above the limit, the AbsoluteZoom
            // of the setting at the zone's index is used unchanged. With a base of 10000 and level
            // 2, this gives 11000 for the matched model and 18192 otherwise.
            if (PTZCam.Device.DeviceModelName == "CLEBO-PM20S")
            {
                if (zoomLevel > 20)
                {
                    cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
                }
                else
                {
                    cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom + (zoomLevel * 500);
                }
                // A zoom outside 0 up to but not including 65535 falls back to the base zoom
                // instead of being wrapped.
                if (cenPTZ.Zoom < 0.0 || cenPTZ.Zoom >= 65535.0)
                {
                    cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
                }
            }
            else
            {
                if (zoomLevel > 8)
                {
                    cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
                }
                else
                {
                    cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom + (zoomLevel * 4096);
                }
                if (cenPTZ.Zoom < 0.0 || cenPTZ.Zoom >= 65535.0)
                {
                    cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
                }
            }

            cenPTZ.Focus = 0;

            return cenPTZ;
        }
        /// <summary>
        /// Variant of the mapping with the same zones, tilt formula and four-setting requirement,
        /// which also logs a missing set and writes each result to the temporary log. It derives
        /// the pan span and center differently, chooses the pan formula from the order of settings
        /// 0 and 1 for every zone, folds negative tilt differently, and uses 4096 zoom steps for
        /// every model.
        /// </summary>
        private TrackingPTZ GetPTZ3(TrackingObjectData tod, SortedBindingList<TrackingCoordinatesSetting> trackingCoordinateSet, int type)
        {
            TrackingPTZ cenPTZ = new TrackingPTZ();
            cenPTZ.Pan = -777;

            VCAObject obj = tod.VCAEvent.Object;

            double altPan = 0.0;
            double altTilt = 0.0;
            int tolPan = 0;
            int tolTilt = 0;
            

            int occurZone = -1;

            int pixelX = obj.Box_X + obj.Box_W / 2;
            int pixelY = obj.Box_Y + obj.Box_H / 2;

            if ((pixelX >= 0 && pixelX < 32767) &&
                    (pixelY >= 0 && pixelY < 32767))
            {
                occurZone = 0;
            }

            else if ((pixelX >= 32767) &&
                        (pixelY < 32767))
            {
                occurZone = 1;
            }

            else if ((pixelX < 32767) &&
                        (pixelY >= 32767))
            {
                occurZone = 2;
            }
            else
            {
                occurZone = 3;
            }

            if (trackingCoordinateSet.Count < 4)
            {
                LogWriter.WriteLogEntry("Not exist TrackingCoordnateSet");
                return cenPTZ;
            }
            double centerPan = 0.0;
            double centerTilt = 0.0;
            
          
            switch (occurZone)
            {
                case 0:
                    // When the pair's second pan is higher, altPan is taken the long way through
                    // the 0/65535 seam: pans 20000 and 30000 give 65535 - 30000 + 20000 = 55535.
                    // Otherwise it is the plain difference, which is zero or negative.
                    if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[1].AbsolutePan + trackingCoordinateSet[0].AbsolutePan;
                    }
                    else
                    {
                        altPan = trackingCoordinateSet[1].AbsolutePan - trackingCoordinateSet[0].AbsolutePan;
                    }

                    altTilt = trackingCoordinateSet[2].AbsoluteTilt - trackingCoordinateSet[0].AbsoluteTilt;

                    // Continuing that example, the center moves forward by half of altPan: 20000 +
                    // 27767.5 = 47767.5. In zone 1 this case starts from setting 0's pan, while
                    // the other case starts from setting 1's pan.
                    if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                    {
                        centerPan = trackingCoordinateSet[0].AbsolutePan + Math.Abs(altPan / 2);
                        if (centerPan < 0)
                        {
                            centerPan = 65535 - trackingCoordinateSet[0].AbsolutePan - Math.Abs(altPan / 2);
                        }
                    }
                    else
                    {
                        centerPan = trackingCoordinateSet[0].AbsolutePan - (altPan / 2);
                    }

                    centerTilt = trackingCoordinateSet[0].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[0].TolerancePan;
                    tolTilt = trackingCoordinateSet[0].ToleranceTilt;
                    break;
                case 1:
                    if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[1].AbsolutePan + trackingCoordinateSet[0].AbsolutePan;
                    }
                    else
                    {
                        altPan = trackingCoordinateSet[1].AbsolutePan - trackingCoordinateSet[0].AbsolutePan;
                    }

                    altTilt = trackingCoordinateSet[3].AbsoluteTilt - trackingCoordinateSet[1].AbsoluteTilt;

                    if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                    {
                        centerPan = trackingCoordinateSet[0].AbsolutePan + Math.Abs(altPan / 2);
                        if (centerPan < 0)
                        {
                            centerPan = 65535 - trackingCoordinateSet[1].AbsolutePan - Math.Abs(altPan / 2);
                        }
                    }
                    else
                    {
                        centerPan = trackingCoordinateSet[1].AbsolutePan - (altPan / 2);
                    }
                    centerTilt = trackingCoordinateSet[1].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[1].TolerancePan;
                    tolTilt = trackingCoordinateSet[1].ToleranceTilt;
                    break;
                case 2:
                    if (trackingCoordinateSet[3].AbsolutePan > trackingCoordinateSet[2].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[3].AbsolutePan + trackingCoordinateSet[2].AbsolutePan;

                    }
                    else
                    {
                        altPan = trackingCoordinateSet[3].AbsolutePan - trackingCoordinateSet[2].AbsolutePan;
                    }
                    altTilt = trackingCoordinateSet[2].AbsoluteTilt - trackingCoordinateSet[0].AbsoluteTilt;

                    if (trackingCoordinateSet[3].AbsolutePan > trackingCoordinateSet[2].AbsolutePan)
                    {
                        centerPan = trackingCoordinateSet[2].AbsolutePan + Math.Abs(altPan / 2);
                        if (centerPan < 0)
                        {
                            centerPan = 65535 - trackingCoordinateSet[2].AbsolutePan - Math.Abs(altPan / 2);
                        }
                    }
                    else
                    {
                        centerPan = trackingCoordinateSet[2].AbsolutePan - (altPan / 2);
                    }

                    centerTilt = trackingCoordinateSet[2].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[2].TolerancePan;
                    tolTilt = trackingCoordinateSet[2].ToleranceTilt;
                    break;
                case 3:
                    if (trackingCoordinateSet[3].AbsolutePan > trackingCoordinateSet[2].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[3].AbsolutePan + trackingCoordinateSet[2].AbsolutePan;
                    }
                    else
                    {
                        altPan = trackingCoordinateSet[3].AbsolutePan - trackingCoordinateSet[2].AbsolutePan;
                    }
                    altTilt = trackingCoordinateSet[3].AbsoluteTilt - trackingCoordinateSet[1].AbsoluteTilt;

                    if (trackingCoordinateSet[3].AbsolutePan > trackingCoordinateSet[2].AbsolutePan)
                    {
                        centerPan = trackingCoordinateSet[3].AbsolutePan + Math.Abs(altPan / 2);
                        if (centerPan < 0)
                        {
                            centerPan = 65535 - trackingCoordinateSet[3].AbsolutePan - Math.Abs(altPan / 2);
                        }
                    }
                    else
                    {
                        centerPan = trackingCoordinateSet[3].AbsolutePan - (altPan / 2);
                    }

                    centerTilt = trackingCoordinateSet[3].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[3].TolerancePan;
                    tolTilt = trackingCoordinateSet[3].ToleranceTilt;
                    break;
            }

            // The formula depends on whether setting 1's pan exceeds setting 0's, for all four
            // zones. In that case the scaled offset is subtracted from centerPan and the result is
            // wrapped once, with the tolerance subtracted in the high-X half but added in the
            // low-X half. Otherwise the offset is added, the tolerance is subtracted and no wrap
            // is applied here.
            if (pixelX >= 32767)
            {
                if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                {
                    cenPTZ.Pan = (centerPan - ((pixelX - 32767) / 32767.5 * altPan)) - tolPan;
                    if (cenPTZ.Pan < 0)
                    {
                        cenPTZ.Pan = 65535 + cenPTZ.Pan;
                    }
                    else if (cenPTZ.Pan >= 65535)
                    {
                        cenPTZ.Pan = cenPTZ.Pan - 65535;
                    }

                }
                else
                {
                    cenPTZ.Pan = ((pixelX - 32767) / 32767.5 * (altPan) + centerPan) - tolPan;
                }
               

            }
            else
            {
                if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                {
                    // Continuing the example at X 16384 with tolerance 0: 47767.5 - 0.5 * 55535 =
                    // 20000.
                    cenPTZ.Pan = (centerPan - ((pixelX) / 32767.5 * altPan)) + tolPan;

                    if (cenPTZ.Pan < 0)
                    {
                        cenPTZ.Pan = 65535 + cenPTZ.Pan;
                    }
                    else if (cenPTZ.Pan >= 65535)
                    {
                        cenPTZ.Pan = cenPTZ.Pan - 65535;
                    }
                }
                else
                {
                    cenPTZ.Pan = ((pixelX) / 32767.5 * (altPan) + centerPan) - tolPan;
                }
                
            }

            // 24-11-2016 tilt 기본 방향을 정해서 진행한다.
            if (pixelY >= 32767)
            {
                if (altTilt > 0)
                {
                    cenPTZ.Tilt = ((pixelY - 32767) / 32767.5 * (altTilt) + centerTilt) + tolTilt;
                }
                else
                {
                    cenPTZ.Tilt = (pixelY - 32767) / 32767.5 * (altTilt) + centerTilt + tolTilt + Math.Abs(altTilt / 2);
                }
                if (cenPTZ.Tilt < 0.0 || cenPTZ.Tilt > 65535.0)
                {
                    cenPTZ.Tilt = ((pixelY - 32767) / 32767.5 * (altTilt) + centerTilt);
                }
            }
            else
            {
                if (altTilt > 0)
                {
                    cenPTZ.Tilt = ((pixelY) / 32767.5 * (altTilt) + centerTilt) + tolTilt;
                }
                else
                {
                    cenPTZ.Tilt = ((pixelY) / 32767.5 * (altTilt) + centerTilt + tolTilt + Math.Abs(altTilt / 2));
                }
            }

            // A negative tilt becomes 65535 minus it, which is above 65535, so the next line
            // subtracts 65535: -1000 becomes 66535 and then 1000.
            if (cenPTZ.Tilt < 0.0) { cenPTZ.Tilt = 65535 - cenPTZ.Tilt; }
            if (cenPTZ.Tilt > 65535.0) { cenPTZ.Tilt = cenPTZ.Tilt - 65535; }
                

            double PersonHeight = 0.65;
            double DeviceHeight = (obj.Box_Y + obj.Box_H) / 65535.0;

            int zoomLevel = (int)(PersonHeight / DeviceHeight);
            int maxZoomLevel = PTZCam.MaxZoomLevel;
            int maxZoomLevelCw = PTZCam.MaxZoomLevel;
            
            #region ZOOM 조정
            // Every model uses 4096 per level up to level 8, with the same base-zoom fallback as
            // GetPTZ.
            if (zoomLevel > 8 )
            {
                cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
            }
            else
            {
                cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom + (zoomLevel * 4096);
            }
            if (cenPTZ.Zoom < 0.0 || cenPTZ.Zoom >= 65535.0)
            {
                cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
            }
            #endregion            

            cenPTZ.Focus = 0;

            // Builds a text record of the object's fields and the computed pan, tilt, zoom, focus,
            // zone, tolerances, device ID and current list count, then writes it with WriteTmpLog.
            string info = string.Format("Id : {0} / Class : {1} /  Speed : {2} / X : {3} / Y : {4} / W : {5} / H : {6} / Area : {7} / Height : {8} "
                                        , obj.Id, obj.Classification, obj.Speed, obj.Box_X, obj.Box_Y, obj.Box_W, obj.Box_H, obj.Area, obj.Height);

            string msg = string.Format("추적중 ■■■■■■■■■■■■■ PTZCam DeviceID : {8}   EventCount : {9} \n PAN : {0}  TILT : {1}  ZOOM : {2}  FOCUS : {3}   \n  occurzone : {4}  OBJECT INFO : {5} / tolerancePan : {6} / toleranceTilt : {7}", cenPTZ.Pan.ToString(),
                        cenPTZ.Tilt.ToString(),
                        cenPTZ.Zoom.ToString(),
                        cenPTZ.Focus.ToString(), 
                        occurZone, 
                        info,
                        tolPan.ToString(),
                        tolTilt.ToString(),
                        PTZCam.DeviceID.ToString(),
                        PTZCam.TrkObjectsList.Count.ToString()
                       );

            LogWriter.WriteTmpLog(msg);

            return cenPTZ;
        }

        /// <summary>
        /// Plainest variant: same zones, altPan rule and altTilt as GetPTZ3, but each zone's center
        /// is its own corner pan minus half of altPan. Pan is always the center plus the scaled
        /// offset minus the tolerance, with no pan wrap. Tilt and its fold match GetPTZ3, zoom uses
        /// 4096 steps, and nothing is logged on success.
        /// </summary>
        private TrackingPTZ GetPTZOriginal(TrackingObjectData tod, SortedBindingList<TrackingCoordinatesSetting> trackingCoordinateSet, int type)
        {
            TrackingPTZ cenPTZ = new TrackingPTZ();
            cenPTZ.Pan = -777;

            VCAObject obj = tod.VCAEvent.Object;

            double altPan = 0.0;
            double altTilt = 0.0;
            int tolPan = 0;
            int tolTilt = 0;


            int occurZone = -1;

            int pixelX = obj.Box_X + obj.Box_W / 2;
            int pixelY = obj.Box_Y + obj.Box_H / 2;

            if ((pixelX >= 0 && pixelX < 32767) &&
                    (pixelY >= 0 && pixelY < 32767))
            {
                occurZone = 0;
            }

            else if ((pixelX >= 32767) &&
                        (pixelY < 32767))
            {
                occurZone = 1;
            }

            else if ((pixelX < 32767) &&
                        (pixelY >= 32767))
            {
                occurZone = 2;
            }
            else
            {
                occurZone = 3;
            }

            if (trackingCoordinateSet.Count < 4)
            {
                LogWriter.WriteLogEntry("[SSCameraTracker] Not exist TrackingCoordnateSet");
                return cenPTZ;
            }
            double centerPan = 0.0;
            double centerTilt = 0.0;


            switch (occurZone)
            {
                case 0:
                    if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[1].AbsolutePan + trackingCoordinateSet[0].AbsolutePan;
                    }
                    else
                    {
                        altPan = trackingCoordinateSet[1].AbsolutePan - trackingCoordinateSet[0].AbsolutePan;
                    }

                    altTilt = trackingCoordinateSet[2].AbsoluteTilt - trackingCoordinateSet[0].AbsoluteTilt;

                    // For example, pan0 20000 and pan1 10000 give altPan -10000 and centerPan
                    // 20000 + 5000 = 25000.
                    centerPan = trackingCoordinateSet[0].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[0].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[0].TolerancePan;
                    tolTilt = trackingCoordinateSet[0].ToleranceTilt;
                    break;
                case 1:
                    if (trackingCoordinateSet[1].AbsolutePan > trackingCoordinateSet[0].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[1].AbsolutePan + trackingCoordinateSet[0].AbsolutePan;
                    }
                    else
                    {
                        altPan = trackingCoordinateSet[1].AbsolutePan - trackingCoordinateSet[0].AbsolutePan;
                    }

                    altTilt = trackingCoordinateSet[3].AbsoluteTilt - trackingCoordinateSet[1].AbsoluteTilt;

                    centerPan = trackingCoordinateSet[1].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[1].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[1].TolerancePan;
                    tolTilt = trackingCoordinateSet[1].ToleranceTilt;
                    break;
                case 2:
                    if (trackingCoordinateSet[3].AbsolutePan > trackingCoordinateSet[2].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[3].AbsolutePan + trackingCoordinateSet[2].AbsolutePan;

                    }
                    else
                    {
                        altPan = trackingCoordinateSet[3].AbsolutePan - trackingCoordinateSet[2].AbsolutePan;
                    }
                    altTilt = trackingCoordinateSet[2].AbsoluteTilt - trackingCoordinateSet[0].AbsoluteTilt;

                    centerPan = trackingCoordinateSet[2].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[2].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[2].TolerancePan;
                    tolTilt = trackingCoordinateSet[2].ToleranceTilt;
                    break;
                case 3:
                    if (trackingCoordinateSet[3].AbsolutePan > trackingCoordinateSet[2].AbsolutePan)
                    {
                        altPan = 65535 - trackingCoordinateSet[3].AbsolutePan + trackingCoordinateSet[2].AbsolutePan;
                    }
                    else
                    {
                        altPan = trackingCoordinateSet[3].AbsolutePan - trackingCoordinateSet[2].AbsolutePan;
                    }
                    altTilt = trackingCoordinateSet[3].AbsoluteTilt - trackingCoordinateSet[1].AbsoluteTilt;

                    centerPan = trackingCoordinateSet[3].AbsolutePan - (altPan / 2);
                    centerTilt = trackingCoordinateSet[3].AbsoluteTilt - (altTilt / 2);
                    tolPan = trackingCoordinateSet[3].TolerancePan;
                    tolTilt = trackingCoordinateSet[3].ToleranceTilt;
                    break;
            }

            // X 16384 then gives 25000 + 0.5 * -10000 = 20000 with tolerance 0. Pan is not folded
            // here, so it can end outside 0 to 65535, and the caller then skips the move.
            if (pixelX >= 32767)
            {
                cenPTZ.Pan = ((pixelX - 32767) / 32767.5 * (altPan) + centerPan) - tolPan;
            }
            else
            {
                cenPTZ.Pan = ((pixelX) / 32767.5 * (altPan) + centerPan) - tolPan;
            }

            // 24-11-2016 tilt 기본 방향을 정해서 진행한다.
            if (pixelY >= 32767)
            {
                if (altTilt > 0)
                {
                    cenPTZ.Tilt = ((pixelY - 32767) / 32767.5 * (altTilt) + centerTilt) + tolTilt;
                }
                else
                {
                    cenPTZ.Tilt = (pixelY - 32767) / 32767.5 * (altTilt) + centerTilt + tolTilt + Math.Abs(altTilt / 2);
                }
                if (cenPTZ.Tilt < 0.0 || cenPTZ.Tilt > 65535.0)
                {
                    cenPTZ.Tilt = ((pixelY - 32767) / 32767.5 * (altTilt) + centerTilt);
                }
            }
            else
            {
                if (altTilt > 0)
                {
                    cenPTZ.Tilt = ((pixelY) / 32767.5 * (altTilt) + centerTilt) + tolTilt;
                }
                else
                {
                    cenPTZ.Tilt = ((pixelY) / 32767.5 * (altTilt) + centerTilt + tolTilt + Math.Abs(altTilt / 2));
                }
            }

            // Same two-step tilt fold as GetPTZ3: -1000 becomes 66535 and then 1000.
            if (cenPTZ.Tilt < 0.0) { cenPTZ.Tilt = 65535 - cenPTZ.Tilt; }
            if (cenPTZ.Tilt > 65535.0) { cenPTZ.Tilt = cenPTZ.Tilt - 65535; }


            double PersonHeight = 0.65;
            double DeviceHeight = (obj.Box_Y + obj.Box_H) / 65535.0;

            int zoomLevel = (int)(PersonHeight / DeviceHeight);
            int maxZoomLevel = PTZCam.MaxZoomLevel;
            int maxZoomLevelCw = PTZCam.MaxZoomLevel;

            #region ZOOM 조정
            // Same zoom rule as GetPTZ3: 4096 per level up to level 8, falling back to the zone's
            // base zoom outside 0 up to but not including 65535.
            if (zoomLevel > 8)
            {
                cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
            }
            else
            {
                cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom + (zoomLevel * 4096);
            }
            if (cenPTZ.Zoom < 0.0 || cenPTZ.Zoom >= 65535.0)
            {
                cenPTZ.Zoom = trackingCoordinateSet[occurZone].AbsoluteZoom;
            }
            #endregion

            cenPTZ.Focus = 0;

            return cenPTZ;
        }
   
    }
}

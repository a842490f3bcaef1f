/*
 * Drives camera PTZ commands and recognition triggers from hotkeys, acting on the device selected
 * in a shared PmodRecognition module. MoveHotKey throttles input and checks for a selected device.
 * It then maps the key either to a VideoManager PTZ command or to a recognition event, tracking
 * whether the last command called a preset. Device changes in the shared module are relayed as
 * UpdateEvent. MoveHomePreset only raises HomePresetEvent and leaves the camera move to its
 * listeners.
 */
using System;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.HelperClass.Recognition;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionRegulation : PmodRecognitionBase
    {
        PmodRecognition recognitionModule;

        public PmodRecognition RecognitionModule
        {
            get { return recognitionModule; }
        }

        public Device SelectedDevice
        {
            get { return RecognitionModule.SelectedDevice; }
        }

        /// <summary>
        /// Falls back to 0 when the shared module has no selected device. MoveHotKey checks for
        /// that case before any command, so its calls always see a selected device's ID.
        /// </summary>
        public int DeviceID
        {
            get
            {
                if (this.SelectedDevice == null)
                    return 0;

                return SelectedDevice.DeviceID;
            }
        }

        /// <summary>
        /// Same 0 fallback as DeviceID; otherwise reads the ID from the device's Camera, which this
        /// getter expects to be set.
        /// </summary>
        public int CameraID
        {
            get
            {
                if (this.SelectedDevice == null)
                    return 0;

                return SelectedDevice.Camera.CameraID;
            }
        }

        /// <summary>
        /// Time of the last MoveHotKey call that passed the throttle. MinValue lets the very first
        /// call pass the 500 ms check.
        /// </summary>
        DateTime lastPTZMoveDateTime = DateTime.MinValue;

        /// <summary>
        /// Set to true by every MoveHotKey call that passes the throttle, even when no device is
        /// selected; nothing here resets it.
        /// </summary>
        bool isUsePTZ;

        public bool IsUsePTZ
        {
            get { return this.isUsePTZ; }
            set { this.isUsePTZ = value; }
        }

        /// <summary>
        /// True after P1 to P8 call a preset and false after any other handled key. A key no branch
        /// matches leaves it unchanged.
        /// </summary>
        bool isLastPTZCommandPreset;

        public bool IsLastPTZCommandPreset
        {
            get { return this.isLastPTZCommandPreset; }
            set { this.isLastPTZCommandPreset = value; }
        }

        public event EventHandler UpdateEvent;

        public PmodRecognitionRegulation(IClientMainPM model, PmodRecognition recognitionModule)
            : base(model)
        {
            this.recognitionModule = recognitionModule;
            // Ties this object's UpdateEvent to the shared module's device changes for as long as
            // both live.
            this.recognitionModule.ChangedSelectedDevice += new EventHandler(recognitionModule_ChangedSelectedDevice);
        }

        private void recognitionModule_ChangedSelectedDevice(object sender, EventArgs e)
        {
            OnUpdateEvent();
        }

        public event EventHandler HomePresetEvent;

        /// <summary>
        /// Listeners get the preset number as the sender, boxed as an int, with empty event args.
        /// </summary>
        private void OnHomePresetEvent(int homePresetNo)
        {
            if (null != this.HomePresetEvent)
                this.HomePresetEvent(homePresetNo, EventArgs.Empty);
        }

        public void MoveHomePreset(int homePresetNo)
        {
            this.OnHomePresetEvent(homePresetNo);
        }

        public event EventHandler StartRecognitionEvent;

        private void OnStartRecognitionEvent()
        {
            if (null != this.StartRecognitionEvent)
                this.StartRecognitionEvent(this, EventArgs.Empty);
        }

        public event EventHandler StartNewRecognitionEvent;

        private void OnStartNewRecognitionEvent()
        {
            if (null != this.StartNewRecognitionEvent)
                this.StartNewRecognitionEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns false when called within 500 ms of the last accepted call or when no device is
        /// selected. It returns true otherwise, including for Clear and for keys no branch handles.
        /// Direction keys send continuous moves, the L keys send Up with a fixed first argument,
        /// and P1 to P8 call the preset with the same number. The recognition keys raise events
        /// instead of moving the camera.
        /// </summary>
        public bool MoveHotKey(RecognitionCommonUtility.RecognitionHotKey key, int speed)
        {
            DateTime now = DateTime.Now;

            // Rejected calls return before the timestamp is updated, so the window is measured
            // from the last accepted call. With a device selected, calls at 0, 300 and 600 ms
            // return true, false and true.
            if ((now - this.lastPTZMoveDateTime).TotalMilliseconds < 500f)
                return false;

            this.lastPTZMoveDateTime = now;

            this.isUsePTZ = true;

            // The timestamp was already taken, so a call with no device still blocks further calls
            // for 500 ms.
            if (this.SelectedDevice == null)
                return false;

            if (key == RecognitionCommonUtility.RecognitionHotKey.Up)
            {
                this.isLastPTZCommandPreset = false;
                // Continuous moves send 0 and the caller's speed as arguments.
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.ContinuousUp, new object[] { 0, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.Down)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.ContinuousDown, new object[] { 0, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.Left)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.ContinuousLeft, new object[] { 0, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.Right)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.ContinuousRight, new object[] { 0, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.Recognition)
            {
                this.isLastPTZCommandPreset = false;
                // Starts recognition through StartRecognitionEvent rather than a camera command;
                // listeners do the actual work.
                this.OnStartRecognitionEvent();
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.LUp)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.Up, new object[] { 0, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.LLeft)
            {
                this.isLastPTZCommandPreset = false;
                // LLeft, LRight and LDown reuse PTZCommand.Up with 180, 270 and 90 as the first
                // argument, where LUp passes 0.
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.Up, new object[] { 180, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.LRight)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.Up, new object[] { 270, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.LDown)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.Up, new object[] { 90, speed });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.LStop)
            {
                this.isLastPTZCommandPreset = false;
                // Stop is sent with no argument array, unlike every other command here.
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.Stop);
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.NewRecognitionStart)
            {
                this.isLastPTZCommandPreset = false;
                this.OnStartNewRecognitionEvent();
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P1)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 1 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P2)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 2 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P3)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 3 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P4)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 4 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P5)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 5 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P6)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 6 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P7)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 7 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.P8)
            {
                this.isLastPTZCommandPreset = true;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.CallPreset, new object[] { 8 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.Speichern)
            {
                this.isLastPTZCommandPreset = false;
                VideoManager.ExecutePTZCommand(this.DeviceID, PTZCommand.EncoderReset, new object[] { 0 });
            }
            else if (key == RecognitionCommonUtility.RecognitionHotKey.Clear)
            {
                // Clear sends nothing to the camera. It only resets the preset flag and still
                // returns true.
                this.isLastPTZCommandPreset = false;
            }

            return true;
        }

        private void OnUpdateEvent()
        {
            if (null != this.UpdateEvent)
                this.UpdateEvent(this, EventArgs.Empty);
        }
    }
}

/*
 * Runs the remote client's startup and its runtime event handling. StartApplication shows a splash
 * window on its own STA thread, then runs the load steps as one short-circuit chain: options,
 * server data, license, initialization and main form. Each step feeds LoadingMessage and
 * LoadingPercent for the splash to show. Joystick input comes either from a KSI adapter or as raw
 * Pelco-D or Pelco-P bytes on a serial port; serial chunks are reassembled into frames, decoded
 * into keyboard commands and passed through OnKeyboardCommandFired, which also schedules repeats
 * of PTZ commands on a worker pool. Connection, license, action and video adapter events
 * subscribed in the constructor become message boxes, sounds or reported EventMessages. Client
 * modules can be undocked into new main windows, imported back into existing ones, or activated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Media;

using Teldalia.Common.Generic;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using static Teldalia.Common.VideoSystem.Events.EventOfDevice;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Keyboard;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.LicenseModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.RemoteClient.Guides;

using Teldalia.Common.Protocols;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Protocols.Keyboard;
using Teldalia.Common.Interfaces;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.SharedResources;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// Acts as the application context of the remote client: it owns the startup sequence, the
    /// joystick and keyboard pipeline and the main windows opened for client modules, and it
    /// reports its loading progress through INotifyLoadingStatus.
    /// </summary>
    public class RemoteClientContext : ClientContextBase, IRemoteClientContext, INotifyLoadingStatus
    {
        /// <summary>
        /// All subscriptions are made here, before StartApplication runs, so events that arrive
        /// during loading already reach their handlers; ExitApplication removes most of them again.
        /// </summary>
        public RemoteClientContext(ClientApplicationBase app)
            : base(app)
        {
            // License list changes drive the trial expiry check in
            // RemoteClientContext_DataChanged.
            DataModel.GetDataChangeByEntity<License>().DataChanged += new EntityListChangeHandler(RemoteClientContext_DataChanged);
            Connection.DataConnectionLost += new EventHandler(Connection_DataConnectionLost);
            Connection.DataConnectionRestored += new EventHandler(Connection_DataConnectionRestored);
            // UseGhostConnection is switched on here, and Connection_DataConnectionLost returns
            // early while branelorConnection.UseGhostConnection is set.
            Connection.UseGhostConnection = true;
            Connection.ConnectionGhost += new EventHandler(Connection_ConnectionGhost);
            Connection.ConnectionRestored += new EventHandler(Connection_ConnectionRestored);
            Connection.ActionFired += new EventHandler<ActionFiredArgs>(Connection_ActionFired);
            Connection.MainDatabaseMirroringError += new EventHandler(Connection_MainDatabaseMirroringError);
            Connection.SubDatabaseMirroringError += new EventHandler(Connection_SubDatabaseMirroringError);

            // COM video adapter events (relay, sensor, motion) are only turned into reported
            // events for package-type products; other product types never subscribe.
            if (DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.Package)
            {
                ((VideoAdapterBase)VideoAdapterCOM.Instance).OnFireEvent += new VideoAdapterBase.OnFiredEventHandler(VideoAdapterCOM_OnFireEvent);
            }

            // Default event, action and log-search subscriptions are only requested when the event
            // service reports a version of 1 or higher; older services get none of them.
            if (Remoting.GetServiceVersion((IRemoteService)Connection.EventService) >= 1d)
            {
                // The numeric IDs are passed through GetListenEvents unchanged; the action list on
                // the next line is subscribed to in the same way.
                Connection.DefaultSubscribeToEvents(Connection.GetListenEvents(new List<int>() { 1101, 1102, 1103, 1104, 1401, 1402, 1501, 1503, 1504, 149 }), true);
                Connection.DefaultSubscribeActionHandler(new List<int>() { 410, 403, 411, 110 });
                Connection.DefaultSubscribeToLogSearch();
            }
        }

        public event EventHandler LoadingFinish;
        /// <summary>
        /// Raised by StartApplication after the load chain, whatever its outcome, and again by
        /// StepFinish once the main form runs the queued finish step.
        /// </summary>
        protected void OnLoadingFinish()
        {
            if (LoadingFinish != null)
            {
                LoadingFinish(this, EventArgs.Empty);
            }
        }

        string loadingMessage;
        public string LoadingMessage
        {
            get { return loadingMessage; }
            protected set 
            {
                // The equality check stops LoadingMessageChanged from firing when a step sets the
                // same text twice.
                if( loadingMessage == value ) return;
                loadingMessage = value; 
                OnLoadingMessageChanged();
            }
        }
        public event EventHandler LoadingMessageChanged;
        protected void OnLoadingMessageChanged()
        {
            if (LoadingMessageChanged != null)
            {
                LoadingMessageChanged(this, EventArgs.Empty);
            }
        }

        int loadingPercent;
        public int LoadingPercent 
        {
            get { return loadingPercent; }
            protected set 
            {
                // As with LoadingMessage, the event fires only when the value really changes, so
                // calling SetLoadingStatus again for the same step raises nothing.
                if( loadingPercent == value ) return;
                loadingPercent = value; 
                OnLoadingPercentChanged();
            }
        }
        public event EventHandler LoadingPercentChanged;
        protected void OnLoadingPercentChanged()
        {
            if (LoadingPercentChanged != null)
            {
                LoadingPercentChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Captured in StepOpenMainForm after the main form exists, so it is the context of the UI
        /// thread that hosts the main window.
        /// </summary>
        SynchronizationContext syncContext;
        /// <summary>
        /// Created and run on the separate splash thread and set back to null once that thread's
        /// message loop ends; CheckLicense uses it as dialog owner and to marshal dialogs onto that
        /// thread.
        /// </summary>
        LoadingForm splash;
        /// <summary>
        /// The numeric order of these values matters: SetLoadingStatus turns the value straight
        /// into a percentage, so a new step inserted in the middle shifts every later percentage.
        /// </summary>
        enum LoadingStep : int
        {
            LoadProgramOptions,
            LoadDataFromServer,
            CheckLicense,
            Initialize,
            OpenMainForm,
            Finialize,
            Finish
        }
        /// <summary>
        /// Sets both the status text and the progress bar value for a step.
        /// </summary>
        void SetLoadingStatus(LoadingStep step)
        {
            switch( step )
            {
                case LoadingStep.CheckLicense 		: LoadingMessage = Properties.Resources.LoadingStep_CheckLicense; break;
                case LoadingStep.LoadProgramOptions	: LoadingMessage = Properties.Resources.LoadingStep_LoadProgramOptions; break;
                case LoadingStep.LoadDataFromServer	: LoadingMessage = Properties.Resources.LoadingStep_LoadDataFromServer; break;
                case LoadingStep.Initialize			: LoadingMessage = Properties.Resources.LoadingStep_Initialize; break;
                case LoadingStep.OpenMainForm		: LoadingMessage = Properties.Resources.LoadingStep_OpenMainWindow; break;
                case LoadingStep.Finialize			: LoadingMessage = Properties.Resources.LoadingStep_Finialize; break;
                case LoadingStep.Finish				: LoadingMessage = Properties.Resources.LoadingStep_Finished; break;
            }
            // Integer division over the six intervals between the seven steps: LoadDataFromServer
            // (1) gives 16, CheckLicense (2) gives 33, Initialize (3) gives 50, OpenMainForm (4)
            // gives 66, Finialize (5) gives 83 and Finish (6) gives 100.
            LoadingPercent = (int) step * 100 / 6;
        }
        bool StepLoadProgramOptions()
        {
            SetLoadingStatus(LoadingStep.LoadProgramOptions);
            return true;
        }
        /// <summary>
        /// Loads the server data that the later steps read, such as SystemSettings, UserSettings
        /// and the license manager.
        /// </summary>
        bool StepLoadDataFromServer()
        {
            SetLoadingStatus(LoadingStep.LoadDataFromServer);

            // The settings type given here is the one that ClientSettings and StepInitialize later
            // cast UserSettings to; with another type those casts would yield null.
            Connection.Data.Initialize(typeof(RemoteClientSettings));

            return true;
        }
        /// <summary>
        /// Starts the video services and then the joystick handling; it must run after the data
        /// load, because it reads system and user settings.
        /// </summary>
        bool StepInitialize()
        {
            SetLoadingStatus(LoadingStep.Initialize);

            // Video services start first because the DSI read, the display test switch and the
            // monitors below all go through the same VideoManager.
            Connection.VideoManager.StartVideoServices(Properties.Settings.Default.MultiThreadDecodingCount);
            if (Connection.Data.SystemSettings.General_IsPackageType)
            {
                Connection.VideoManager.ReadDSI(true);
            }
            Connection.VideoManager.LocalDisplayService.EnableDisplayPerformanceTest(Properties.Settings.Default.EnableDisplayPerformanceTest);
            // A frequency of zero or below leaves the core memory monitor off.
            if (Properties.Settings.Default.CoreMemoryMonitorFreq > 0)
            {
                // The log file name carries the current day in yyyyMMdd form, so each day gets its
                // own file in the current log folder.
                Connection.VideoManager.EnableCoreMemoryMonitor(
                    Properties.Settings.Default.CoreMemoryMonitorFreq,
                    LogWriter.CurrentLogFolder + "RemoteClient-MemoryProfiler-" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            }
            if (Properties.Settings.Default.CoreEnableExceptionTracking)
            {
                string filename = LogWriter.CurrentLogFolder + "RemoteClient-ExceptionTracking-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                Connection.VideoManager.EnableCoreExceptionTracking(filename);
            }
            // Copies the user's high-resolution preference into the video manager; the cast
            // assumes UserSettings was loaded as RemoteClientSettings in StepLoadDataFromServer.
            Connection.VideoManager.AutoSelectHighResolution = (Connection.UserSettings as RemoteClientSettings).AutoSelectHighResolution;

            GlobalProperties.UseAdvancedVIB = Properties.Settings.Default.AdvancedVIB;

            //start keyboard Initialize
            KSILoader.LibraryDirectory = GlobalProperties.GetKSIDirectory();
            // The KSI library directory must be set before Load, and Load must finish before
            // StartKeyboardHandler, because the handler looks up KSI models through the loader.
            KSILoader.Load();
            StartKeyboardHandler();

            return true;
        }
        /// <summary>
        /// Returns true when a valid license exists, possibly after the user registered one in the
        /// popup; otherwise it shows a restriction message and returns false. It is called during
        /// startup and again from the trial expiry handler.
        /// </summary>
        bool CheckLicense()
        {
			// Both delegates signal continueEvent when their dialog closes, which releases the
			// loading thread that waits for them.
			VoidDelegate showLicensePopupFormDele = () =>
			{
				ShowLicenseForm(Connection as BRANELORConnection, splash);
				continueEvent.Set();
			};

			VoidDelegate showMessageDele500 = () =>
			{
				ShowMessageForLicense(splash);
				continueEvent.Set();
			};
            
            // First pass: offer the registration popup whenever no valid license is present.
            if (!DataModel.LicenseManager.HaveValidLicense)
            {
				// During startup the splash lives on its own thread, so the dialog is queued to
				// that thread with BeginInvoke and this thread blocks until the delegate sets
				// continueEvent. Without a splash, the dialog opens directly on the calling
				// thread.
				if (splash != null && splash.InvokeRequired)
				{
					splash.BeginInvoke(showLicensePopupFormDele);
					continueEvent.WaitOne();
				}
				else
				{
					ShowLicenseForm(Connection as BRANELORConnection, splash);
				}
            }
         
            // The license is checked again because the popup may have registered one; only if it
            // is still invalid is the restriction message shown.
            if (!DataModel.LicenseManager.HaveValidLicense)
            {
				if (splash != null && splash.InvokeRequired)
				{
					splash.BeginInvoke(showMessageDele500);
					continueEvent.WaitOne();
				}
				else
				{
					ShowMessageForLicense(splash);
				}
                // Returning false here stops the startup chain in StartApplication before
                // StepInitialize runs.
                return false;
            }
            return true;
        }
        bool StepCheckLicense()
        {
            SetLoadingStatus(LoadingStep.CheckLicense);
            return CheckLicense();
        }
        /// <summary>
        /// Shows the license registration page as a modal, topmost popup over the given owner,
        /// which is the splash window during startup or null later.
        /// </summary>
        void ShowLicenseForm(BRANELORConnection branelorConnection, IWin32Window owner)
        {
			// The skin is applied here because this can run on the splash thread, which has not
			// set the skin for this dialog otherwise.
			SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);

            PopupForm popupform = new PopupForm();
            PageLicensePopup page = new PageLicensePopup();
            popupform.TopMost = true;
            page.LoadNewData(new PmodLicensePopup(branelorConnection), Connection.BranelorServerRecord);
            popupform.Text = Properties.Resources.LicenseRegistration;
            popupform.LoadConfigPage(page);
            popupform.StartPosition = FormStartPosition.CenterParent;
            popupform.Icon = Teldalia.SharedResources.SharedResources.License;
            popupform.ShowIcon = true;
            popupform.ShowInTaskbar = true;
            // ShowDialog blocks until the user closes the popup, so CheckLicense re-reads the
            // license state only afterwards.
            popupform.ShowDialog(owner);
        }
		void ShowMessageForLicense(IWin32Window owner)
		{
            // Same skin setup as ShowLicenseForm, since this dialog can also run on the splash
            // thread.
            SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);

            CustomMessageBox messageBox = new CustomMessageBox();
            messageBox.Icon = Teldalia.SharedResources.SharedResources.ConfigManager;
            messageBox.StartPosition = FormStartPosition.CenterParent;
            messageBox.ShowIconInSwitchingWindow = true;
			// Builds an OK-only error box with the registration notice as message and the license
			// restriction text as caption.
			messageBox.LoadOptions(new CustomMessageBoxOptions(null, Properties.Resources.NotifyLicenseRegistration, false, 
				string.Empty, Properties.Resources.LicenseRestriction, PageButtonsType.OK, MessageBoxIcon.Error, false, string.Empty, 0, CustomDialogResult.OK, false));
            messageBox.ShowDialog(owner);
		}

        /// <summary>
        /// Worker pool that re-sends repeating PTZ commands; the pool object also serves as the
        /// lock that guards lastKeyboardEventArgs and its queued work items.
        /// </summary>
        SimpleThreadPool keyboardThread = new SimpleThreadPool("Keyboard Command Repeat Sender", 1);
        int ksiModelId;
        KSIAdapter ksiAdapter;
        SerialComPort comPort;

        /// <summary>
        /// Auto-reset, so each WaitOne in CheckLicense consumes exactly one Set from the dialog
        /// delegate and the next wait blocks again.
        /// </summary>
        AutoResetEvent continueEvent = new AutoResetEvent(false);
        /// <summary>
        /// Starts the repeat worker and one input source: a KSI adapter when the configured
        /// protocol is a KSI one, otherwise a serial port read as Pelco.
        /// </summary>
        public void StartKeyboardHandler()
        {
            // Nothing starts when the joystick is off or no protocol is configured.
            if (!ClientSettings.UseJoystick || !ClientSettings.HaveProtocol)
            {
                return;
            }
        
            // The IsStarted check makes a second call a no-op, so the adapter or port is not
            // opened twice.
            if (keyboardThread.IsStarted) return;
            keyboardThread.Start();

            // The KSI path returns before the serial code, so only one input source is active at a
            // time.
            if (ClientSettings.IsKSIProtocol(ClientSettings.Protocol))
            {
                ksiModelId = KSILoader.FindModel(ClientSettings.Protocol);
                ksiAdapter = KSILoader.CreateAdapter(ksiModelId);
                if (ksiAdapter != null)
                {
                    ksiAdapter.CommandFired += new EventHandler<KeyboardEventArgs>(ksiAdapter_CommandFired);
                    ksiAdapter.Start(ClientSettings.ProtocolSetting);
                }
                return;
            }

            // Port open failures are logged and swallowed; the client then keeps running without
            // serial joystick input.
            try
            {
                comPort = new SerialComPort();
                comPort.OpenPort(ClientSettings.Comport, Convert.ToInt32(this.ClientSettings.BaudRate));
                comPort.Rx_Data_Receive += new SerialComPort.HandleEvent(comPort_Rx_Data_Receive);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// Undoes StartKeyboardHandler: stops the repeat worker, detaches and closes the serial
        /// port and releases the KSI adapter. ShutdownContext calls it.
        /// </summary>
        public void StopKeyboardHandler()
        {
            keyboardThread.Stop();

            if (comPort != null)
            {
                // The handler is removed before closing, so no further data callback reaches the
                // Pelco parsers; a new delegate for the same method removes the earlier one.
                comPort.Rx_Data_Receive -= new SerialComPort.HandleEvent(comPort_Rx_Data_Receive);
                if (comPort.IsOpened)
                {
                    comPort.ClosePort();
                }
                comPort = null;
            }            
            if (ksiAdapter != null)
            {
                // The adapter is passed by ref so the loader works on this field itself.
                KSILoader.ReleaseAdapter(ksiModelId, ref ksiAdapter);
            }
        }
        void ksiAdapter_CommandFired(object sender, KeyboardEventArgs e)
        {
            OnKeyboardCommandFired(e);
        }
        /// <summary>
        /// Last command seen and when it was handled; the repeat worker reads the command under the
        /// keyboardThread lock, and the time is used to drop rapid duplicates.
        /// </summary>
        KeyboardEventArgs lastKeyboardEventArgs;
        DateTime lastKeyboardEventTime;

        public event EventHandler<KeyboardEventArgs> KeyboardCommandFired;
        /// <summary>
        /// Single entry point for every keyboard or joystick command. Each call cancels the pending
        /// repeat, records the command and, for a repeating PTZ command, queues a re-send after
        /// PTZCommandInterval.
        /// </summary>
        protected void OnKeyboardCommandFired(KeyboardEventArgs e)
        {
            bool isRepeatPtzCommand = e.IsRepeatPtzCommand;
            bool isSameCommand = false;
            // The lock keeps clearing, replacing and queueing atomic with respect to
            // KeyboardRepeatCommandProc, which reads and re-queues under the same lock.
            lock (keyboardThread)
            {
                // Clearing first means only the newest command can be repeated; a stop or other
                // non-repeat command ends any running repeat.
                keyboardThread.ClearWorkItems();
                if (lastKeyboardEventArgs != null)
                {
                    isSameCommand = lastKeyboardEventArgs.Command == e.Command;
                }
                lastKeyboardEventArgs = e;

                // Example: with PTZCommandInterval at 200, a PtzMove queues a re-send 200 ms
                // later, and each re-send queues the next until another command replaces it.
                if (isRepeatPtzCommand)
                {
                    keyboardThread.QueueUserWorkItem(new WaitCallback(KeyboardRepeatCommandProc), this, DataModel.SystemSettings.PTZCommandInterval);
                }
            }
            if (isRepeatPtzCommand)
            {
                if (isSameCommand)
                {
                    // Only an identical repeating command within 100 ms of the previous one is
                    // held back; a different command always fires at once.
                    if (DateTime.Now - lastKeyboardEventTime < TimeSpan.FromMilliseconds(100))
                    {
                        // the command came in too quickly - the schedule is that it will be fired later
                        lastKeyboardEventTime = DateTime.Now;
                        return;
                    }
                }
            }
            // The time is updated on every fired command and on every held-back one, so a steady
            // stream of identical commands keeps being held back while the repeat worker sends
            // them.
            lastKeyboardEventTime = DateTime.Now;
            if (KeyboardCommandFired != null)
            {
                KeyboardCommandFired(this, e);
            }
        }
        /// <summary>
        /// Runs on the repeat worker: re-fires the latest command and keeps rescheduling itself
        /// while that command stays the latest one.
        /// </summary>
        protected void KeyboardRepeatCommandProc(object objState)
        {
            KeyboardEventArgs refKeyboardEventArgs;
            lock (keyboardThread)
            {
                refKeyboardEventArgs = lastKeyboardEventArgs;
            }
            // A non-repeat command that arrived after this item was queued stops the chain here.
            if (!refKeyboardEventArgs.IsRepeatPtzCommand)
            {
                return;
            }
            if( KeyboardCommandFired != null )
            {
                KeyboardCommandFired(this, refKeyboardEventArgs);
            }
            // The re-send is queued under the lock, so a new command arriving now either clears it
            // or is seen by the Equals check.
            lock (keyboardThread)
            {
                // if the last command has not fired again, the repeat handler
                // will stop automatically
                if (!refKeyboardEventArgs.Equals(lastKeyboardEventArgs)) return;
                keyboardThread.QueueUserWorkItem(new WaitCallback(KeyboardRepeatCommandProc), objState, DataModel.SystemSettings.PTZCommandInterval);
            }
        }
        /// <summary>
        /// One buffer serves both Pelco parsers; eight bytes hold the longer Pelco-P frame.
        /// </summary>
        byte[] protocolBufferData = new byte[8];
        /// <summary>
        /// True while a partial frame sits in protocolBufferData waiting for further chunks.
        /// </summary>
        bool isProtocolBufferData;
        /// <summary>
        /// Number of bytes gathered so far; reaching the frame length sends the buffer as a frame.
        /// </summary>
        int protocolBufferLength;
        /// <summary>
        /// Set after a stop frame so that the continuous stop frames a joystick sends at rest yield
        /// one Stop command; only a later frame that passes the time check and reaches the end of
        /// the decoder clears it.
        /// </summary>
        bool isLastJoystickStopCommand;
        /// <summary>
        /// Serial data callback: chooses the Pelco-D or Pelco-P parser by comparing the configured
        /// protocol string with the enum names; any other protocol ignores the data.
        /// </summary>
        void comPort_Rx_Data_Receive(int nData_Length, byte[] Recev_Data)
        {
            if (ClientSettings.Protocol == JoystickProtocol.JoystickProtocolType.Pelco_D.ToString())
            {
                SetPelcoDProtocol(nData_Length, Recev_Data);
            }
            else if (ClientSettings.Protocol == JoystickProtocol.JoystickProtocolType.Pelco_P.ToString())
            {
                SetPelcoPProtocol(nData_Length, Recev_Data);
            }
        }
        /// <summary>
        /// This reassembles 7-byte Pelco-D frames from chunks of any size. A chunk of exactly 7
        /// bytes is taken as a whole frame and clears any partial buffer. Shorter chunks are
        /// appended to protocolBufferData until 7 bytes are collected. A chunk longer than 7 bytes
        /// only sets the buffer length to 7 without copying, so the old buffer contents are sent as
        /// a frame.
        /// </summary>
        void SetPelcoDProtocol(int nData_Length, byte[] Recev_Data)
        {
            try
            {
                int pelcoDProtocolLength = 7;

                if (nData_Length != pelcoDProtocolLength)
                {
                    if (isProtocolBufferData)
                    {
                        // Appending starts at the bytes already held. The protocolBufferLength
                        // check stops the copy once the buffer holds a full frame.
                        int backDataLength = protocolBufferLength;

                        // Example: with 5 bytes buffered and a 4-byte chunk, bytes 0 and 1 fill
                        // indexes 5 and 6 and the length becomes 7; at byte 2 the length check
                        // breaks, so bytes 2 and 3 are dropped.
                        for (int i = 0; i < nData_Length; i++)
                        {
                            if (protocolBufferLength >= pelcoDProtocolLength)
                            {
                                protocolBufferLength = pelcoDProtocolLength;
                                break;
                            }
                            else
                            {
                                protocolBufferData[backDataLength + i] = Recev_Data[i];
                                protocolBufferLength = backDataLength + 1 + i;
                                isProtocolBufferData = true;
                            }
                        }
                    }
                    else
                    {
                        // A fresh partial frame starts at index 0; example: a 3-byte chunk is
                        // stored at 0..2 with length 3 and the flag set, and a following 4-byte
                        // chunk completes it through the branch above.
                        for (int i = 0; i < nData_Length; i++)
                        {
                            if (nData_Length >= pelcoDProtocolLength)
                            {
                                protocolBufferLength = pelcoDProtocolLength;
                                break;
                            }
                            else
                            {
                                protocolBufferData[i] = Recev_Data[i];
                                protocolBufferLength = i + 1;
                                isProtocolBufferData = true;
                            }
                        }
                    }
                }

                // An exactly 7-byte chunk goes out as it arrived and never touches the buffer;
                // otherwise the buffer goes out only once its length reaches 7.
                if (nData_Length == pelcoDProtocolLength)
                {
                    isProtocolBufferData = false;

                    MovePelcoDProtocol(nData_Length, Recev_Data);
                }
                else if (protocolBufferLength == pelcoDProtocolLength)
                {
                    // Clearing the flag makes the next short chunk start a new frame at index 0
                    // instead of appending.
                    isProtocolBufferData = false;

                    MovePelcoDProtocol(pelcoDProtocolLength, protocolBufferData);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// Starts at MinValue so the first movement frame always passes the time check.
        /// </summary>
        DateTime lastJoystickMove = DateTime.MinValue;

        /// <summary>
        /// Throttles movement frames: a frame passes only if PTZCommandInterval milliseconds have
        /// gone by since the last one that passed. Example with 200: frames at 0, 150 and 210 ms
        /// give true, false, true.
        /// </summary>
        bool JoystickTimeCheck()
        {
            DateTime now = DateTime.Now;
            if( (now - lastJoystickMove).TotalMilliseconds < DataModel.SystemSettings.PTZCommandInterval )
            {
                return false;
            }
            lastJoystickMove = now;
            return true;
        }

        /// <summary>
        /// Decodes one 7-byte Pelco-D frame into keyboard commands: camera selection first, then
        /// stop, movement, zoom, focus or preset.
        /// </summary>
        void MovePelcoDProtocol(int nData_Length, byte[] Recev_Data)
        {
            try
            {
                // Frames that do not start with the Pelco-D sync byte 0xFF are ignored.
                if (Recev_Data[0] != 0xFF)
                {
                    return;
                }

                // Byte 1 is the frame's address and is used directly as the camera number.
                int cameraID = Convert.ToInt32(Recev_Data[1]);

                // Every valid frame first selects its camera, so the PTZ command that follows
                // applies to that camera.
                OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardViewCommand.NumberInput, new object[] { cameraID }));

                // With command and data bytes 2 to 5 all zero, the Pelco-D checksum (sum of bytes
                // 1 to 5 modulo 256) equals the address, which is why byte 6 is compared with
                // cameraID; such a frame means stop.
                if (Recev_Data[0] == 0xFF
                    && Recev_Data[1] == Convert.ToByte(cameraID)
                    && Recev_Data[2] == 0x00
                    && Recev_Data[3] == 0x00
                    && Recev_Data[4] == 0x00
                    && Recev_Data[5] == 0x00
                    && Recev_Data[6] == Convert.ToByte(cameraID))
                {
                    // A stop frame that directly follows another stop yields no second Stop
                    // command.
                    if (isLastJoystickStopCommand)
                    {
                        return;
                    }
                    isLastJoystickStopCommand = true;
                    OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.Stop, new object[] { }));
                    return;
                }

                // The throttle applies only to non-stop frames; a throttled frame returns before
                // isLastJoystickStopCommand is cleared.
                if (!JoystickTimeCheck()) return;

                // Byte 3 is matched against the pan, tilt, zoom, focus and preset values in that
                // order; the first enum that defines it decides the command, and a value that none
                // define sends nothing beyond the camera selection.
                if (Enum.IsDefined(typeof(JoystickProtocol.PelcoD.Pan), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoD.Pan)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoD.Pan.Left:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Left, 0 }));
                            break;
                        case JoystickProtocol.PelcoD.Pan.Right:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Right, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoD.Tilt), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoD.Tilt)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoD.Tilt.Up:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Up, 0 }));
                            break;
                        case JoystickProtocol.PelcoD.Tilt.Down:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Down, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoD.Zoom), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoD.Zoom)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoD.Zoom.ZoomIn:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzZoom, new object[] { ZoomDirection.Zoom_In, 0 }));
                            break;
                        case JoystickProtocol.PelcoD.Zoom.ZoomOut:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzZoom, new object[] { ZoomDirection.Zoom_Out, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoD.Focus), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoD.Focus)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoD.Focus.FocusNear:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzFocus, new object[] { FocusDirection.Focus_Near, 0 }));
                            break;
                        case JoystickProtocol.PelcoD.Focus.FocusFar:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzFocus, new object[] { FocusDirection.Focus_Far, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoD.PresetAction), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoD.PresetAction)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoD.PresetAction.GoPreset:
                            // The preset or tour number comes from data byte 5.
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.GoPreset, new object[] { Convert.ToInt32(Recev_Data[5]) }));
                            break;
                        case JoystickProtocol.PelcoD.PresetAction.SetPreset:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.SetPreset, new object[] { Convert.ToInt32(Recev_Data[5]) }));
                            break;
                        case JoystickProtocol.PelcoD.PresetAction.StartTour:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.AutoPan, new object[] { Convert.ToInt32(Recev_Data[5]) }));
                            break;
                    }
                }

                // Reached only by a frame that was not a stop and passed the throttle, so the next
                // stop frame will be sent again.
                isLastJoystickStopCommand = false;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// This uses the same reassembly as SetPelcoDProtocol, but for 8-byte Pelco-P frames. It
        /// shares the same 8-byte buffer, which is why that buffer holds 8 bytes.
        /// </summary>
        void SetPelcoPProtocol(int nData_Length, byte[] Recev_Data)
        {
            try
            {
                // Same reassembly as the Pelco-D parser with an 8-byte frame length; both parsers
                // share the buffer fields, and only the configured protocol's parser is called.
                int pelcoPProtocolLength = 8;
                if (nData_Length != pelcoPProtocolLength)
                {
                    if (isProtocolBufferData)
                    {
                        int backDataLength = protocolBufferLength;

                        for (int i = 0; i < nData_Length; i++)
                        {
                            if (protocolBufferLength >= pelcoPProtocolLength)
                            {
                                protocolBufferLength = pelcoPProtocolLength;
                                break;
                            }
                            else
                            {
                                protocolBufferData[backDataLength + i] = Recev_Data[i];
                                protocolBufferLength = backDataLength + 1 + i;
                                isProtocolBufferData = true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nData_Length; i++)
                        {
                            if (nData_Length >= pelcoPProtocolLength)
                            {
                                protocolBufferLength = pelcoPProtocolLength;
                                break;
                            }
                            else
                            {
                                protocolBufferData[i] = Recev_Data[i];
                                protocolBufferLength = i + 1;
                                isProtocolBufferData = true;
                            }
                        }
                    }
                }

                if (nData_Length == pelcoPProtocolLength)
                {
                    isProtocolBufferData = false;

                    MovePelcoPProtocol(nData_Length, Recev_Data);
                }
                else if (protocolBufferLength == pelcoPProtocolLength)
                {
                    isProtocolBufferData = false;

                    MovePelcoPProtocol(pelcoPProtocolLength, protocolBufferData);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// Decodes one 8-byte Pelco-P frame in the same way as MovePelcoDProtocol, with the Pelco-P
        /// start byte and command values.
        /// </summary>
        void MovePelcoPProtocol(int nData_Length, byte[] Recev_Data)
        {
            try
            {
                // Frames that do not start with 0xA0, the Pelco-P start byte, are ignored.
                if (Recev_Data[0] != 0xA0)
                {
                    return;
                }

                int cameraID = Convert.ToInt32(Recev_Data[1]);

                // Unlike Pelco-D, the address is raised by one before it is sent as the camera
                // number; example: address 0 selects camera 1.
                OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardViewCommand.NumberInput, new object[] { (cameraID + 1) }));

                // A frame whose address byte is followed by four zero bytes counts as stop; bytes
                // 6 and 7 are not examined here.
                if (Recev_Data[0] == 0xA0
                    && Recev_Data[1] == Convert.ToByte(cameraID)
                    && Recev_Data[2] == 0x00
                    && Recev_Data[3] == 0x00
                    && Recev_Data[4] == 0x00
                    && Recev_Data[5] == 0x00)
                {
                    if (isLastJoystickStopCommand)
                    {
                        return;
                    }
                    isLastJoystickStopCommand = true;
                    OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.Stop, new object[] { }));
                    return;
                }

                // The same throttle and the same decoding order as Pelco-D follow, using the
                // PelcoP enums for byte 3 and byte 5 for preset numbers.
                if (!JoystickTimeCheck()) return;

                if (Enum.IsDefined(typeof(JoystickProtocol.PelcoP.Pan), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoP.Pan)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoP.Pan.Left:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Left, 0 }));
                            break;
                        case JoystickProtocol.PelcoP.Pan.Right:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Right, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoP.Tilt), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoP.Tilt)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoP.Tilt.Up:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Up, 0 }));
                            break;
                        case JoystickProtocol.PelcoP.Tilt.Down:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzMove, new object[] { PTZDirection.Down, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoP.Zoom), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoP.Zoom)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoP.Zoom.ZoomIn:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzZoom, new object[] { ZoomDirection.Zoom_In, 0 }));
                            break;
                        case JoystickProtocol.PelcoP.Zoom.ZoomOut:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzZoom, new object[] { ZoomDirection.Zoom_Out, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoP.Focus), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoP.Focus)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoP.Focus.FocusNear:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzFocus, new object[] { FocusDirection.Focus_Near, 0 }));
                            break;
                        case JoystickProtocol.PelcoP.Focus.FocusFar:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.PtzFocus, new object[] { FocusDirection.Focus_Far, 0 }));
                            break;
                    }
                }
                else if (Enum.IsDefined(typeof(JoystickProtocol.PelcoP.PresetAction), Recev_Data[3]))
                {
                    switch ((JoystickProtocol.PelcoP.PresetAction)Recev_Data[3])
                    {
                        case JoystickProtocol.PelcoP.PresetAction.GoPreset:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.GoPreset, new object[] { Convert.ToInt32(Recev_Data[5]) }));
                            break;
                        case JoystickProtocol.PelcoP.PresetAction.SetPreset:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.SetPreset, new object[] { Convert.ToInt32(Recev_Data[5]) }));
                            break;
                        case JoystickProtocol.PelcoP.PresetAction.StartTour:
                            OnKeyboardCommandFired(new KeyboardEventArgs(KeyboardPtzCommand.AutoPan, new object[] { Convert.ToInt32(Recev_Data[5]) }));
                            break;
                    }
                }

                // As in the Pelco-D decoder, only frames that got this far re-enable sending the
                // next stop frame.
                isLastJoystickStopCommand = false;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// Creates and shows the first main window from the command-line arguments, then queues
        /// StepFinish to run on that window's thread.
        /// </summary>
        bool StepOpenMainForm(RemoteClientArgs programArgs)
        {
            SetLoadingStatus(LoadingStep.OpenMainForm);

            PmodRemoteClient mainFormModel = new PmodRemoteClient(this);
            Form newMainForm = OpenNewMainForm(mainFormModel, programArgs);
            
            newMainForm.Activate();
            
            // Read here because creating the main form on this thread installs the Windows Forms
            // synchronization context for it.
            syncContext = SynchronizationContext.Current;

            Connection.VideoManager.RefreshPreviewImages = Properties.Settings.Default.RefreshPreviewImages;

            // BeginInvoke returns at once; StepFinish runs when the form's message loop handles
            // the call, after StartApplication has returned.
            newMainForm.BeginInvoke((VoidDelegate)StepFinish);
            return true;
        }
        /// <summary>
        /// Makes sure the export monitor process runs, starting it only when it is not already
        /// alive.
        /// </summary>
        void StepFinialize()
        {
			SetLoadingStatus(LoadingStep.Finialize);

            if (!ExportMonitorHandler.IsExportMonitorAlive())
            {
                ExportMonitorHandler.RunExportMonitor();
            }
        }
        /// <summary>
        /// Last startup step, run on the main form's thread. It reports completion and, when no
        /// devices exist yet, offers to start the configuration manager.
        /// </summary>
        void StepFinish()
        {
            SetLoadingStatus(LoadingStep.Finish);
            LogWriter.WriteLogEntry("Remote Client Started Successfully");
            OnLoadingFinish();

			// An empty device list triggers the offer, and only if the config manager can run and
			// is not already running.
			if (DataModel.GetEntityList<Device>().Count == 0)
			{
				PmodRemoteClient pmodClient = (MainWindows[0].MainFormModel as PmodRemoteClient);
				if (pmodClient.CanExecuteConfigManager() && !pmodClient.IsRunningConfigManager())
				{
                    Form form = GuideCreater.Create(new PageExecuteConfigManager());
                    DialogResult result = form.ShowDialog(MainWindows[0] as Form);
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here before the result is acted on.
                    form.Dispose();
                    if (result == DialogResult.Yes)
					{
						pmodClient.RunConfigManager();
					}
				}
			}
        }

        /// <summary>
        /// Opens a maximized main window for a module type on the start-up monitor; a MainWindow
        /// type opens as Live.
        /// </summary>
        RemoteClientMainForm OpenNewMainForm(PmodRemoteClient presentationModel, ClientModuleType clientType)
        {
            RemoteClientMainForm mainForm = new RemoteClientMainForm(presentationModel, clientType == ClientModuleType.MainWindow ? ClientModuleType.Live : clientType);
            Utilities.SetCenterLocation(mainForm, StartUpMonitor);
            mainForm.WindowState = FormWindowState.Maximized;
            AddMainWindow(mainForm);
            return mainForm;
        }
        /// <summary>
        /// Startup variant: the window takes the parsed command-line arguments and is centered on
        /// the start-up monitor before it is maximized.
        /// </summary>
        RemoteClientMainForm OpenNewMainForm(PmodRemoteClient presentationModel, RemoteClientArgs programArgs)
        {
            RemoteClientMainForm mainForm = new RemoteClientMainForm(presentationModel, programArgs);
            Utilities.SetCenterLocation(mainForm, StartUpMonitor);
            mainForm.WindowState = FormWindowState.Maximized;
            AddMainWindow(mainForm);
            return mainForm;
        }
        /// <summary>
        /// Undock variant: the window hosts an existing module, so its ribbon state is registered
        /// first and the module is loaded only after the window is added.
        /// </summary>
        RemoteClientMainForm OpenNewMainForm(PmodRemoteClient presentationModel, IClientModule clientModule, IRibbonStatus ribbonStatus)
        {
            presentationModel.RibbonManager.AddClient(clientModule.ClientModuleType, ribbonStatus);

            RemoteClientMainForm mainForm = new RemoteClientMainForm(presentationModel, ClientModuleType.MainWindow);
            // The new window opens on the screen of the currently active form, or in the screen
            // center when no form is active.
            Form activeForm = Form.ActiveForm;
            if (activeForm != null)
            {
                Utilities.SetCenterLocation(mainForm, Utilities.GetScreenNumber(activeForm));
            }
            else
            {
                mainForm.StartPosition = FormStartPosition.CenterScreen;
            }
            AddMainWindow(mainForm);
			// The module is loaded after AddMainWindow, once the window is part of the main window
			// list.
			presentationModel.LoadExistingClientModule(clientModule);
            return mainForm;
        }

        protected override void AddMainWindow(IMainForm mainForm)
        {
            base.AddMainWindow(mainForm);
        }
        protected override void RemoveMainWindow(IMainForm mainForm)
        {
            base.RemoveMainWindow(mainForm);
        }
        /// <summary>
        /// Stops joystick input first so no commands arrive during teardown, then asks the export
        /// monitor to exit unless exports are still pending, and finally lets the base class shut
        /// down.
        /// </summary>
        protected override void ShutdownContext()
        {
            StopKeyboardHandler();
            using (ExportMonitorHandler handler = new ExportMonitorHandler())
            {
                // An export monitor with pending tasks is left running so those exports can
                // finish.
                if (ExportMonitorHandler.IsExportMonitorAlive()
                    && !handler.HasExportTasks())
                {
                    handler.ExitProgram();
                }
            }

            base.ShutdownContext();
        }
        /// <summary>
        /// Removes the handlers added in the constructor before the base class exits.
        /// </summary>
        public override void ExitApplication()
        {
			DataModel.GetDataChangeByEntity<License>().DataChanged -= RemoteClientContext_DataChanged;

            Connection.DataConnectionLost -= Connection_DataConnectionLost;
            Connection.DataConnectionRestored -= Connection_DataConnectionRestored;
            Connection.ActionFired -= Connection_ActionFired;
            Connection.MainDatabaseMirroringError -= Connection_MainDatabaseMirroringError;
            Connection.SubDatabaseMirroringError -= this.Connection_SubDatabaseMirroringError;

            // The COM handler is removed even when the constructor did not add it; removing a
            // handler that was never added has no effect in C#.
            VideoAdapterCOM com = VideoAdapterCOM.Instance;
            ((VideoAdapterBase)com).OnFireEvent -= new VideoAdapterBase.OnFiredEventHandler(VideoAdapterCOM_OnFireEvent);

            base.ExitApplication();
        }

        #region ALL method related to program logic
        /// <summary>
        /// Null when the loaded user settings are not a RemoteClientSettings.
        /// </summary>
        protected RemoteClientSettings ClientSettings
        {
            get { return DataModel.UserSettings as RemoteClientSettings; }
        }
        
        /// <summary>
        /// Monitor number used to place the splash and the first main window: the login setting
        /// when UseStartUpMonitor is on, otherwise 1.
        /// </summary>
        public int StartUpMonitor
        {
            get
            {
                if (Properties.Settings.Default.UseStartUpMonitor)
                {
                    return ClientApplication.ClientSettings.Login_StartUpMonitor;
                }
                return 1;
            }
        }
        /// <summary>
        /// Runs the whole startup and returns whether it succeeded. A false result from any step,
        /// or an exception, stops the chain and shows an initialization failure message.
        /// </summary>
        public override bool StartApplication(List<string> cmdLineArgs)
        {
            Thread showControlThread;
            // No splash appears when the loading window is hidden or only VES is used; splash then
            // stays null and CheckLicense shows its dialogs on this thread.
            if (!Properties.Settings.Default.HideLoadingWindow && !Properties.Settings.Default.UseVESOnly)
            {
                showControlThread = new Thread(StartUpSplashWindow);
                // Windows Forms needs a single-threaded apartment for the splash's own message
                // loop.
                showControlThread.SetApartmentState(ApartmentState.STA);
                showControlThread.Start();
                // Waits up to 500 polls of 10 ms (about five seconds) for the splash handle; once
                // it exists it waits 100 ms more and goes on. If the handle never appears, loading
                // continues anyway.
                for (int i = 0; i < 500; i++)
                {
                    if (splash != null && splash.IsHandleCreated)
                    {
                        Thread.Sleep(100);
                        break;
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
            }

            // Command-line arguments are parsed once here and passed to StepOpenMainForm.
            RemoteClientArgs programArgs = new RemoteClientArgs(cmdLineArgs);
            bool success = false;
            try
            {
                // The && chain stops at the first step that returns false; example: a failed
                // license check skips StepInitialize, StepOpenMainForm and StepFinialize, and
                // success stays false.
                if (StepLoadProgramOptions()
                    && StepLoadDataFromServer()
                    && StepCheckLicense()
                    && StepInitialize()
                    && StepOpenMainForm(programArgs))
                {
                    StepFinialize();
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised while initialize program. the error is {0}", ex);
            }
            // Raised whether or not startup succeeded, so listeners learn that loading has ended
            // in both cases.
            OnLoadingFinish();

            // The failure box has no owner, since on failure there may be no main window.
            if (!success)
            {
                CustomMessageBox.Show(null, string.Format("{0}\n\n{1}", Teldalia.Client.RemoteClient.Properties.Resources.MsgInitializeFailed, Teldalia.Client.RemoteClient.Properties.Resources.MsgExitProgram),
                    Teldalia.Client.RemoteClient.Properties.Resources.Initialize, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return success;
        }

        /// <summary>
        /// Thread body for the splash: sets this thread's cultures and skin, shows the form and
        /// runs its message loop until the form closes.
        /// </summary>
        void StartUpSplashWindow()
        {
			// A new thread does not take over the UI culture of the thread that started it, so
			// both cultures are set before the form loads localized text.
			Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;

			SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);
            splash = new LoadingForm(this);
            Utilities.SetCenterLocation(splash, StartUpMonitor);
            splash.ShowStatusLabel = true;
            splash.ShowProgressBar = true;
            splash.TopMost = true;
            splash.Show(Teldalia.SharedResources.SharedResources.ResourceManager, "RemoteClientSplashScreen_Top", "RemoteClientSplashScreen_Bottom");
            // Application.Run blocks this thread until the splash closes.
            Application.Run(splash);
            // Clearing the field tells CheckLicense that no splash is left to marshal dialogs to.
            splash = null;
        }

		/// <summary>
		/// Handles a start request while the client is already running by bringing the first main
		/// window to the front; it returns true whether or not a window exists.
		/// </summary>
		protected override bool ClientInstance_StartRequested(List<string> cmdLineArgs)
		{
			if (mainWindows.Count > 0)
			{
				mainWindows[0].ActivateWindow();
			}
			return true;
		}

        void Connection_ConnectionGhost(object sender, System.EventArgs e)
        {
        }
        void Connection_ConnectionRestored(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Shows a Retry/Cancel box when the data connection drops; choosing Cancel logs the user
        /// off.
        /// </summary>
        void Connection_DataConnectionLost(object sender, System.EventArgs e)
        {
			// The lost-connection box is skipped entirely while
			// branelorConnection.UseGhostConnection is set.
			if( branelorConnection.UseGhostConnection ) return;
			// The box is keyed by DB_CONNECTION_LOST so repeated loss events do not stack boxes,
			// and a still-open restored box is hidden first.
			if( !CustomMessageBox.IsShowing("DB_CONNECTION_LOST"))
            {
				CustomMessageBox.Hide("DB_CONNECTION_RESTORED");
				CustomDialogResult result = CustomMessageBox.Show(new CustomMessageBoxOptions(MainWindows[0] as IWin32Window, 
					Properties.Resources.DBConnectionLostWithBRANELOR, false, string.Empty, Properties.Resources.ConnectionLost, 
                    PageButtonsType.RetryCancel, MessageBoxIcon.Error, false, "DB_CONNECTION_LOST", 60, CustomDialogResult.Retry, false));
                if (result == CustomDialogResult.Cancel)
                {
                    LogOff();
                }
            }
        }

        /// <summary>
        /// Mirror of the lost handler: hides a lost box if open and shows one informational box
        /// keyed by DB_CONNECTION_RESTORED.
        /// </summary>
        void Connection_DataConnectionRestored(object sender, System.EventArgs e)
        {
			if( !CustomMessageBox.IsShowing("DB_CONNECTION_RESTORED"))
            {
                CustomMessageBox.Hide("DB_CONNECTION_LOST");
				CustomMessageBox.Show(new CustomMessageBoxOptions(MainWindows[0] as IWin32Window, 
					Properties.Resources.DBConnectionRestoredWithBRANELOR, false, string.Empty, Properties.Resources.ConnectionRestored, 
					PageButtonsType.OK, MessageBoxIcon.Information, false, "DB_CONNECTION_RESTORED", 30, CustomDialogResult.OK, true));
            }
        }
        /// <summary>
        /// Reacts to license list updates: when a trial license is active and its trial period has
        /// ended, the user must register a license or the application exits.
        /// </summary>
        void RemoteClientContext_DataChanged(object sender, System.Type entityType, EntityListChangedEventArgs e)
        {
			// Inserts and deletes are ignored; only updates of the license list are checked.
			if (e.DataChangeType != TypeOfDataChange.DataUpdated) return;
  
			// Both conditions must hold: the capacity is a trial one and the current license is no
			// longer in its trial period.
			if (DataModel.LicenseManager.CurrentCapacity.IsTrialLicense)
			{
				if (!DataModel.LicenseManager.CurrentLicense.IsTrialPeriod)
				{
					if (!CustomMessageBox.IsShowing("TRIAL_LICENSE_EXPIRED"))
					{
						CustomDialogResult result = CustomMessageBox.Show(new CustomMessageBoxOptions(MainWindows[0] as IWin32Window,
							Properties.Resources.ExpiredTrialLicense, false, string.Empty, Properties.Resources.LicenseRestriction, PageButtonsType.YesNo, MessageBoxIcon.Warning, false, 
							"TRIAL_LICENSE_EXPIRED", 300, CustomDialogResult.Yes, false));

						// Yes reruns the license popup through CheckLicense; with a valid license
						// afterwards the client keeps running.
						if (result == CustomDialogResult.Yes)
						{
							if (CheckLicense())
							{
								return;
							}
						}

						// Reached on No, or on Yes when CheckLicense still found no valid license.
						ExitApplication();
					}
				}
			}
        }
        /// <summary>
        /// Handles server actions; only PlaySoundtoUser is acted on, and it plays the shared sound
        /// file when the action targets the current user.
        /// </summary>
        void Connection_ActionFired(object sender, ActionFiredArgs e)
        {
            switch (e.ActionItem.ActionTypeEnum)
            {
                case ActionTypeEnum.PlaySoundtoUser:

                    // An action with neither a user nor a role target is ignored.
                    if (e.ActionItem.UserID <= 0 && e.ActionItem.RoleID <= 0)
                    {
                        return;
                    }

                    // When both a user and a role are set, both must match; example: UserID 0 and
                    // RoleID 5 plays only for users who hold role 5.
                    if (e.ActionItem.UserID > 0)
                    {
                        if (e.ActionItem.UserID != Connection.User.ID)
                        {
                            return;
                        }
                    }

                    // The role check looks for the role ID among the current user's roles.
                    if (e.ActionItem.RoleID > 0)
                    {
                        var role = Connection.User.UserRoles.Find(EntityField.UserRole_RoleID, e.ActionItem.RoleID);
                        if (role == null)
                        {
                            return;
                        }
                    }

                    // The file must exist as an entity, must not be marked invalid and must be
                    // present on the local disk.
                    SharedFile sharedFile = Connection.Data.GetEntityList<SharedFile>().FindByID(e.ActionItem.SharedFileID);
                    if (sharedFile == null || sharedFile.IsInvalid) return;
                    if (!System.IO.File.Exists(sharedFile.LocalPath))
                    {
                        return;
                    }
                    try
                    {
                        // Exceptions from loading or starting playback are caught below, where the
                        // file is logged and passed to InvalidateSharedFile.
                        SoundPlayer player = new SoundPlayer(sharedFile.LocalPath);
                        player.Play();
                        player.Dispose();
                        player = null;
                    }
                    catch ( Exception ex)
                    {
                        LogWriter.WriteLogEntry(string.Format("Can't play sound : {0}", sharedFile.LocalPath));
                        LogWriter.WriteLogEntry(ex);
                        // no file for instance or cannot play wma
                        DataModel.InvalidateSharedFile(sharedFile);
                    }
                    break;

            }
        }
        /// <summary>
        /// The main and sub mirroring handlers share one tag, so only one mirroring warning box is
        /// open at a time, whichever side failed.
        /// </summary>
        void Connection_MainDatabaseMirroringError(object sender, EventArgs e)
        {
            if (!CustomMessageBox.IsShowing("DB_DATABASE_MIRRORING_ERROR"))
            {
                CustomMessageBox.Show(new CustomMessageBoxOptions(MainWindows[0] as IWin32Window, Properties.Resources.MirroringMainDBConnectionLost, false,
                    string.Empty, Properties.Resources.MirroringWarning, PageButtonsType.OK, MessageBoxIcon.Information, false, "DB_DATABASE_MIRRORING_ERROR", 10, CustomDialogResult.OK, true));
            }
            
        }
        void Connection_SubDatabaseMirroringError(object sender, EventArgs e)
        {
            // Same box as the main mirroring handler, with the sub-database message.
            if (!CustomMessageBox.IsShowing("DB_DATABASE_MIRRORING_ERROR"))
            {
                CustomMessageBox.Show(new CustomMessageBoxOptions(MainWindows[0] as IWin32Window, Properties.Resources.MirroringSubDBConnectionLost, false,
                    string.Empty, Properties.Resources.MirroringWarning, PageButtonsType.OK, MessageBoxIcon.Information, false, "DB_DATABASE_MIRRORING_ERROR", 10, CustomDialogResult.OK, true));
            }
        }
        #endregion

        #region VideoAdpater COM Event 

        /// <summary>
        /// Converts COM video adapter alarms into EventMessages reported to the server; only
        /// ServiceID 1 with EventIDs 6, 5 and 3 is handled.
        /// </summary>
        void VideoAdapterCOM_OnFireEvent( int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            // Events that arrive without a connection are dropped.
            if( Connection == null ) return;
            switch( ServiceID )
            {
                case 1 : // event service
                    switch( EventID )
                    {
                        // Relay events map their on or off state to RelayOn or RelayOff and are
                        // reported only for known devices that have a relay.
                        case 6 : // relay
                        {
                            Teldalia.Common.VideoSystem.Events.EventOfDevice.Relay relayAlarm = new Teldalia.Common.VideoSystem.Events.EventOfDevice.Relay(InputParameters);
                            Device device = DataModel.FindEntityByID<Device>(relayAlarm.DeviceID);

                            if( device != null )
                            {
                                if( device.Relay == null ) return;
                                EventMessage message = new EventMessage( relayAlarm.State == AlarmState.On ? EventTypeEnum.RelayOn : EventTypeEnum.RelayOff, EventSourceType.Device, device.ID, string.Empty, string.Empty, relayAlarm.EventTime);
                                // Each message gets a validation key derived from its own
                                // MessageID before it is reported.
                                message.ValidationKey = Utilities.GetValidationKey(message.MessageID);
                                (Connection as BRANELORConnection).EventReporter.ReportEvent(message);
                            }
                            break;
                        }
                        case 5 : // sensor
                        {
                            Teldalia.Common.VideoSystem.Events.EventOfDevice.Sensor sensorAlert = new Teldalia.Common.VideoSystem.Events.EventOfDevice.Sensor(InputParameters);
                            Device device = DataModel.FindEntityByID<Device>(sensorAlert.DeviceID);
                            if( device != null )
                            {
                                if( device.Sensor == null ) return;
                                // Only the on state of a sensor is reported, as DigitalInputStart;
                                // the off state is dropped.
                                if( sensorAlert.State != AlarmState.On ) return;

                                EventMessage message = new EventMessage(EventTypeEnum.DigitalInputStart, EventSourceType.Device, device.ID, string.Empty, string.Empty, sensorAlert.EventTime);
                                // A related device ID above zero is passed along as text in
                                // EventData1.
                                if (sensorAlert.RelatedDeviceID > 0)
                                {
                                    message.EventData1 = sensorAlert.RelatedDeviceID.ToString();
                                }
                                message.ValidationKey = Utilities.GetValidationKey(message.MessageID);
                                (Connection as BRANELORConnection).EventReporter.ReportEvent(message);
                            }
                        }
                            break;

                        case 3 : // motion start
                        {
                            Motion motionAlarm = new Motion(InputParameters);
                            Device device = DataModel.FindEntityByID<Device>(motionAlarm.DeviceID);
                            if( device != null )
                            {
                                // Motion is reported only for known devices that have a camera.
                                if( device.Camera == null ) return;
                                EventMessage message = new EventMessage(EventTypeEnum.MotionDetected, EventSourceType.Device, device.ID, string.Empty, string.Empty, motionAlarm.EventTime);
                                message.ValidationKey = Utilities.GetValidationKey(message.MessageID);
                                (Connection as BRANELORConnection).EventReporter.ReportEvent(message);
                            }
                        }
                            break;
                    }
                    break;

                default :
                    break;
            }
        }
        #endregion


		#region undock relative

        /// <summary>
        /// Moves a module into a new main window with its own presentation model, keeping its
        /// ribbon state.
        /// </summary>
        public void UndockClientModule(IClientModule clientModule, IRibbonStatus ribbonStatus)
        {
            PmodRemoteClient pmodClient = new PmodRemoteClient(this);
            // The module is reassigned to the new model before the window that loads it is opened.
            clientModule.ModulePresentationModel.ClientMainModel = pmodClient;

            RemoteClientMainForm mainWindow = OpenNewMainForm(pmodClient, clientModule, ribbonStatus);
            mainWindow.ActivateWindow();
        }
        /// <summary>
        /// Moves a module from its current window into the window whose model is
        /// importTargetPmodel, and closes the source window when it is left empty.
        /// </summary>
        public void ImportClientModule(object importTargetPmodel, IClientModule clientModule)
        {
            PmodRemoteClient pmodClient1 = importTargetPmodel as PmodRemoteClient;
            PmodRemoteClient pmodClient2 = clientModule.ModulePresentationModel.ClientMainModel as PmodRemoteClient;

            if( pmodClient1 == null ) return;

            // The source form is looked up before the module is closed and moved, while it still
            // sits in its source window.
            Form targetForm = (clientModule as Control).FindForm();

            pmodClient2.CloseClientModule(clientModule, false);
            clientModule.ModulePresentationModel.ClientMainModel = pmodClient1;

            // The ribbon states copied are those of the source model's active module type and are
            // registered under the imported module's type.
            IList<IRibbonStatus> list = pmodClient2.RibbonManager.GetRibbonStatusList(pmodClient2.ActiveModule.ClientModuleType);
            foreach (IRibbonStatus status in list)
            {
                pmodClient1.RibbonManager.AddClient(clientModule.ClientModuleType, status);
            }
            pmodClient1.LoadExistingClientModule(clientModule);

            // A source window left without modules is closed.
            if (pmodClient2.GetClientModules().Count == 0)
            {
                targetForm.Close();
            }
        }

        /// <summary>
        /// Brings the window that hosts the module to the front and makes the module active in that
        /// window's model.
        /// </summary>
        public void ActivateModule(IClientModule clientModule)
        {
            RemoteClientMainForm mainWindow = (RemoteClientMainForm)(clientModule as Control).FindForm();
            mainWindow.ActivateWindow();

            (mainWindow.MainFormModel as PmodRemoteClient).ActiveModule = clientModule;
        }

        /// <summary>
        /// Maximum number of modules of a type, read from application settings.
        /// </summary>
        public int GetMaxModuleCount(ClientModuleType type)
        {
            switch (type)
            {
                case ClientModuleType.Live: return Properties.Settings.Default.LiveModuleCount;
                case ClientModuleType.Search: return Properties.Settings.Default.SearchModuleCount;
                case ClientModuleType.AlarmManager: return Properties.Settings.Default.AlarmGeneralModuleCount;
                case ClientModuleType.AlarmDetails: return Properties.Settings.Default.AlarmDetailModuleCount;
                case ClientModuleType.Maps: return Properties.Settings.Default.MapModuleCount;
                // Types without their own setting allow one module.
                default: return 1;
            }
        }

		#endregion


    }
}

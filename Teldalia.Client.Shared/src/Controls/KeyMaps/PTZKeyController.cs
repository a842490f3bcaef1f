/*
 * Turns key presses on a control into PTZ commands for a camera. A target control's
 * BeforeProcessCmdKey event, or a direct call to a public ProcessCmdKey overload, reaches the
 * protected ProcessCmdKey. That method strips the optional modifier, looks the key up in the PTZ
 * key map, and sends the command through the video manager for the active camera. Continuous
 * commands such as move, zoom, focus and iris are held: the key is kept in processingKey and
 * timer1 resends the command on each tick. A stop is sent when another key arrives, when a
 * non-keydown message comes, or when the tick finds the key released or no keydown refresh for two
 * intervals. Initialize must supply a connection and either a display control or a PTZCamera, or
 * every key is refused; Load loads the key map and sets the tick interval.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using PTZCommand = Teldalia.Client.Shared.Interfaces.PTZCommand;

namespace Teldalia.Client.Shared.Controls.KeyMaps {
	public class PTZKeyController : Component {
		private IMCSConnecter branelorConnecter;
		protected IDisplayControl displayControl;
		protected Camera ptzCamera;
		/// <summary>
		/// Modifier that must accompany a mapped key; the default value maps to Keys.None in
		/// ConvertEnableKeys, so no modifier is required.
		/// </summary>
		protected EnableKeys enableKey;
		protected bool isEnabled = true;
		/// <summary>
		/// Bare key, with modifiers removed, whose repeatable command is in progress; Keys.None
		/// when nothing is held.
		/// </summary>
		protected Keys processingKey;
		/// <summary>
		/// Refreshed by each autorepeat keydown of the held key; timer1_Tick stops the command when
		/// this is two intervals old.
		/// </summary>
		protected DateTime lastUpdateTime = DateTime.MinValue;
		protected ISupportBeforeProcessCmdKey targetControl;
		protected bool useDefaultSpeed;
		protected int defaultSpeed = 4;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components = null;

		public PTZKeyController()
			: this(null) {
		}

		public PTZKeyController(System.ComponentModel.IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
			InitializeComponent();

			this.Disposed += new EventHandler(PTZKeyController_Disposed);
		}

		public bool Enabled {
			get{
				return this.isEnabled; }
			set{
				this.isEnabled = value; }
		}

		public EnableKeys EnableKey {
			get{
				return this.enableKey; }
			set{
				this.enableKey = value; }
		}

		/// <summary>
		/// UseDefaultSpeed wins over the camera's own speed; with no active camera the speed is 0.
		/// </summary>
		protected int PTZSpeed {
			get{
				if (this.UseDefaultSpeed) {
					return this.DefaultSpeed; }
				if (this.ActiveCamera == null) {
					return 0; }
				return this.ActiveCamera.PTZSpeed;
			}
		}

		[DefaultValue(false)]
		public bool UseDefaultSpeed {
			get{
				return this.useDefaultSpeed; }
			set{
				this.useDefaultSpeed = value; }
		}

		[DefaultValue(4)]
		public int DefaultSpeed {
			get{
				return this.defaultSpeed; }
			set{
				this.defaultSpeed = value; }
		}

		/// <summary>
		/// The equality check keeps the handler from being subscribed twice; the handler is moved
		/// from the old control to the new one.
		/// </summary>
		public ISupportBeforeProcessCmdKey TargetControl {
			set{
				if (this.targetControl == value) {
					return; }

				if (this.targetControl != null) {
					this.targetControl.BeforeProcessCmdKey -= new EventHandler<CmdKeyEventArgs>(targetControl_BeforeProcessCmdKey);
				}
				this.targetControl = value;
				if (this.targetControl != null) {
					this.targetControl.BeforeProcessCmdKey += new EventHandler<CmdKeyEventArgs>(targetControl_BeforeProcessCmdKey);
				}
			} get{
				return this.targetControl; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Camera PTZCamera {
			get{
				return this.ptzCamera; }
			set{
				if (this.ptzCamera == value) {
					return; }
				this.ptzCamera = value;
			}
		}

		/// <summary>
		/// A connection plus either a display control or a fixed camera; ProcessCmdKey does nothing
		/// until this holds.
		/// </summary>
		protected virtual bool IsInitialized {
			get{
				return this.branelorConnecter != null && 
					   (this.displayControl != null || this.ptzCamera != null);
			}
		}

		private IClientDataService DataModel {
			get{
				return this.branelorConnecter.Data; }
		}

		protected virtual PTZKeyMapSetting PTZKeyMapSetting {
			get{
				return this.DataModel.PTZKeyMapSetting; }
		}

		protected virtual int PTZCommandInterval {
			get{
				return this.DataModel.SystemSettings.PTZCommandInterval; }
		}

		private IVideoManager VideoManager {
			get{
				return this.branelorConnecter.VideoManager; }
		}

		/// <summary>
		/// A display control takes precedence: once one is set, ptzCamera is ignored even when no
		/// tile is selected, and the result is null.
		/// </summary>
		protected Camera ActiveCamera {
			get{
				if (this.displayControl != null) {
					if (this.displayControl.SelectedTile == null) {
						return null; }
					return this.displayControl.SelectedTile.AssignedCamera; }
				return this.ptzCamera;
			}
		}

		/// <summary>
		/// Continuous commands that keep running until stopped; only these start timer1 and get a
		/// stop on release. Preset, tour, stop, autofocus and speed commands are one-shot.
		/// </summary>
		protected bool IsRepeatCommand(PTZKeyCommands command) {
			switch (command) {
				case PTZKeyCommands.MoveUp:			case PTZKeyCommands.MoveUpRight:
				case PTZKeyCommands.MoveRight:		case PTZKeyCommands.MoveDownRight:
				case PTZKeyCommands.MoveDown:		case PTZKeyCommands.MoveDownLeft:
				case PTZKeyCommands.MoveLeft:		case PTZKeyCommands.MoveUpLeft:
				case PTZKeyCommands.ZoomIn:			case PTZKeyCommands.ZoomOut:
				case PTZKeyCommands.FocusIn:        case PTZKeyCommands.FocusOut:
				case PTZKeyCommands.IrisOpen:		case PTZKeyCommands.IrisClose:
				case PTZKeyCommands.SlowMoveUp:		case PTZKeyCommands.SlowMoveRight:
				case PTZKeyCommands.SlowMoveDown:	case PTZKeyCommands.SlowMoveLeft:
				case PTZKeyCommands.SlowZoomIn:		case PTZKeyCommands.SlowZoomOut:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns false when there is no active camera, PTZ is disabled on it, the user lacks PTZ
		/// rights on it, or the command has no case. A null user or an administrator skips the
		/// rights check.
		/// </summary>
		protected virtual bool ExecuteCommand(PTZKeyCommands command) {
			if (this.ActiveCamera == null ||
				this.ActiveCamera.PTZEnabled == false) {
				return false; }

			int cameraID = this.ActiveCamera.DeviceID;
			if (branelorConnecter.User != null &&
				branelorConnecter.User.IsAdministrator == false &&
				branelorConnecter.User.CanExecutePTZ(cameraID) == false) {
				return false; }

			switch (command) {
				// Move takes an angle in degrees clockwise from up, so MoveDownRight is 135 and
				// MoveUpLeft is 315.
				case PTZKeyCommands.MoveUp:			this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 0, this.PTZSpeed);		break;
				case PTZKeyCommands.MoveUpRight:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 45, this.PTZSpeed);		break;
				case PTZKeyCommands.MoveRight:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 90, this.PTZSpeed);		break;
				case PTZKeyCommands.MoveDownRight:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 135, this.PTZSpeed);	break;
				case PTZKeyCommands.MoveDown:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 180, this.PTZSpeed);	break;
				case PTZKeyCommands.MoveDownLeft:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 225, this.PTZSpeed);	break;
				case PTZKeyCommands.MoveLeft:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 270, this.PTZSpeed);	break;
				case PTZKeyCommands.MoveUpLeft:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 315, this.PTZSpeed);	break;
				case PTZKeyCommands.ZoomIn:			this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.ZoomIn, this.PTZSpeed);		break;
				case PTZKeyCommands.ZoomOut:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.ZoomOut, this.PTZSpeed);		break;
				case PTZKeyCommands.FocusIn:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.FocusIn);						break;
				case PTZKeyCommands.FocusOut:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.FocusOut);						break;
				case PTZKeyCommands.IrisOpen:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.IrisOpen);						break;
				case PTZKeyCommands.IrisClose:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.IrisClose);					break;
				// SpeedUp and SpeedDown send nothing; they change the camera's stored speed, which
				// PTZSpeed uses only while UseDefaultSpeed is false.
				case PTZKeyCommands.SpeedUp:		this.ActiveCamera.PTZSpeed++;															break;
				case PTZKeyCommands.SpeedDown:		this.ActiveCamera.PTZSpeed--;															break;
				// Slow variants pass a fixed speed of 1 instead of PTZSpeed.
				case PTZKeyCommands.SlowMoveUp:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 0, 1);					break;
				case PTZKeyCommands.SlowMoveRight:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 90, 1);					break;
				case PTZKeyCommands.SlowMoveDown:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 180, 1);					break;
				case PTZKeyCommands.SlowMoveLeft:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Move, 270, 1);					break;
				case PTZKeyCommands.SlowZoomIn:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.ZoomIn, 0, 1);					break;
				case PTZKeyCommands.SlowZoomOut:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.ZoomOut, 0, 1);				break;
				// Every stop, including those from timer1_Tick and key-up, passes through here, so
				// PTZStopEvent subscribers see each one that passes the camera and rights checks.
				case PTZKeyCommands.PTZStop:		this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.Stop);
					this.OnPTZStopEvent();
					break; 
				case PTZKeyCommands.PTZAutoFocus:	this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.AutoFocus, PTZFocusMode.On);	break;
				case PTZKeyCommands.TourStart:      this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.StartSoftwareTour, 1);			break;
				case PTZKeyCommands.PresetMove1:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 1);				break;
				case PTZKeyCommands.PresetMove2:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 2);				break;
				case PTZKeyCommands.PresetMove3:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 3);				break;
				case PTZKeyCommands.PresetMove4:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 4);				break;
				case PTZKeyCommands.PresetMove5:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 5);				break;
				case PTZKeyCommands.PresetMove6:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 6);				break;
				case PTZKeyCommands.PresetMove7:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 7);				break;
				case PTZKeyCommands.PresetMove8:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 8);				break;
				case PTZKeyCommands.PresetMove9:    this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 9);				break;
				case PTZKeyCommands.PresetMove10:   this.VideoManager.ExecutePTZCommand(cameraID, PTZCommand.GotoPreset, 10);				break;
				default: return false;
			}

			return true;
		}

		/// <summary>
		/// Keys.None here means no modifier is required.
		/// </summary>
		private Keys ConvertEnableKeys(EnableKeys key) {
			switch (key) {
				case EnableKeys.Control:		return Keys.Control;
				case EnableKeys.Alt:			return Keys.Alt;
				case EnableKeys.ControlShift:	return Keys.Shift | Keys.Control;
				case EnableKeys.ControlAlt:		return Keys.Control | Keys.Alt;
				case EnableKeys.ShiftAlt:		return Keys.Shift | Keys.Alt;
				default:						return Keys.None;
			}
		}

		/// <summary>
		/// Returns true when the key was consumed as a PTZ action, so the caller can skip its
		/// normal handling.
		/// </summary>
		protected bool ProcessCmdKey(Message msg, Keys keyData) {
			if (this.IsInitialized == false ||
				this.isEnabled == false) {
				return false; }

			Keys mappingKey = keyData;
			Keys enableKeyValue = this.ConvertEnableKeys(this.enableKey);

			if (msg.Msg == (int)SMsg.WM_KEYDOWN) {
				// Any one overlapping modifier bit suffices. Example: EnableKey ControlAlt and
				// Ctrl+Up give keyData Up|Control; the AND leaves Control, which is non-zero, so
				// the key passes.
				if (enableKeyValue != Keys.None &&
					Convert.ToBoolean(keyData & enableKeyValue) == false) { 
					return false; }

				// Only the enable-key bits are cleared, so Control|Up becomes Up; modifiers
				// outside the enable key stay in the lookup key.
				mappingKey = keyData & ~enableKeyValue;

				PTZKeyCommands command = this.PTZKeyMapSetting.GetKeyCommand(mappingKey);
				if (command == PTZKeyCommands.Unknown) {
					return false; }

				// Process the key repeatedly, do not stop the timer.
				if (this.processingKey == mappingKey) {
					// The timer, not the keyboard repeat rate, paces the resent commands; this
					// refresh only keeps the tick's timeout from firing.
					this.lastUpdateTime = DateTime.Now;
					return true;
				}

				// Unexpected, Execute stop at first.
				if (this.processingKey != Keys.None) {
					// A different key arrived while a command was held, so the previous motion is
					// stopped before the new one begins.
					this.timer1.Stop();
					this.ExecuteCommand(PTZKeyCommands.PTZStop);
					this.processingKey = Keys.None;
				}

				// A refused command leaves processingKey as None and lets the key fall through to
				// normal handling.
				if (this.ExecuteCommand(command) == false) {
					return false; }

				if (this.IsRepeatCommand(command)) {
					this.processingKey = mappingKey;
					this.lastUpdateTime = DateTime.Now;
					this.timer1.Start();
				}
			} else {
				// Any non-keydown message ends a held command without checking which key it
				// belongs to; with nothing held, or a one-shot key stored, the message is not
				// consumed.
				if (this.processingKey == Keys.None) {
					return false; }

				if (this.IsRepeatCommand(this.PTZKeyMapSetting.GetKeyCommand(this.processingKey)) == false) {
					return false; }

				this.timer1.Stop();
				this.ExecuteCommand(PTZKeyCommands.PTZStop);
				this.processingKey = Keys.None;
			}

			return true;
		}

		/// <summary>
		/// With no display control, ActiveCamera falls back to PTZCamera.
		/// </summary>
		public void Initialize(IMCSConnecter connection) {
			this.Initialize(connection, null);
		}

		public void Initialize(IMCSConnecter connection, IDisplayControl control) {
			this.branelorConnecter = connection;
			this.displayControl = control;
		}

		public void Load() {
			this.Load(true);
		}

		/// <summary>
		/// With reload false, the key map is loaded only if not yet loaded; the tick interval is
		/// always reread from system settings here.
		/// </summary>
		public void Load(bool reload) {
			if (reload || this.PTZKeyMapSetting.IsLoaded == false) {
				this.PTZKeyMapSetting.LoadKeyValues(); }

			this.timer1.Interval = this.PTZCommandInterval;
		}

		public bool ProcessCmdKey(ref Message msg, Keys keyData) {
			return this.ProcessCmdKey(msg, keyData);
		}

		/// <summary>
		/// Passes Keys.None as the key data.
		/// </summary>
		public bool ProcessCmdKey(ref Message msg) {
			return this.ProcessCmdKey(msg, Keys.None);
		}

		/// <summary>
		/// Unsubscribes so the target control stops calling into this component after disposal.
		/// </summary>
		private void PTZKeyController_Disposed(object sender, EventArgs e) {
			if (this.targetControl != null) {
				this.targetControl.BeforeProcessCmdKey -= new EventHandler<CmdKeyEventArgs>(targetControl_BeforeProcessCmdKey);
			}
		}

		/// <summary>
		/// The result tells the target control whether the key was consumed.
		/// </summary>
		private void targetControl_BeforeProcessCmdKey(object sender, CmdKeyEventArgs e) {
			e.IsProcesed = this.ProcessCmdKey(e.Message, e.KeyData);
		}

		/// <summary>
		/// Example: with an interval of 200 ms, the command stops when no keydown has refreshed
		/// lastUpdateTime for 400 ms, or when the 0x8000 bit of the key state is clear, meaning the
		/// key is up. Otherwise the held key's mapped command is resent.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			if (DateTime.Now - this.lastUpdateTime >= new TimeSpan(0, 0, 0, 0, this.timer1.Interval * 2) ||
				(API.GetKeyState(this.processingKey) & 0x8000) != 0x8000) {
				this.timer1.Stop();
				this.ExecuteCommand(PTZKeyCommands.PTZStop);
				this.processingKey = Keys.None;
				return;
			}

			this.ExecuteCommand(this.PTZKeyMapSetting.GetKeyCommand(this.processingKey));
		} 

		/// <summary>
		/// Explicit accessors lock on the instance while subscribers are added or removed.
		/// </summary>
		private EventHandler ptzStopEvent;
		public event EventHandler PTZStopEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.ptzStopEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.ptzStopEvent -= value; }
		}
		/// <summary>
		/// Called only from the PTZStop case of ExecuteCommand, so a stop refused for lack of a
		/// camera or rights raises nothing.
		/// </summary>
		protected void OnPTZStopEvent() {		// PTZ Stop
			if (ptzStopEvent != null) {
				ptzStopEvent(this, EventArgs.Empty); }
		}

		/// <summary>
		/// The components container owns timer1, so it is disposed here.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// timer1 is created inside components so Dispose releases it; its Interval is set later by
		/// Load.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

		}
	}
}

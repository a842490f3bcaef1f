/*
 * Maps key presses on a control to display-tile actions: selecting the previous or next tile,
 * toggling multi view, pausing or resuming a live view, and unbinding the selected tile's video.
 * Keys arrive the same way as in the PTZ controller, through a target control's
 * BeforeProcessCmdKey event or the public ProcessCmdKey overloads, with the same enable-key
 * filtering. Only keydown messages act, and there is no held-key state or timer. A connection and
 * a display control are both required, and Load reads the tile key map.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.KeyMaps;

namespace Teldalia.Client.Shared.Controls.KeyMaps {
	public class TileKeyController : Component {
		private IMCSConnecter branelorConnecter;
		protected IDisplayControl displayControl;
		protected EnableKeys enableKey;
		protected bool isEnabled = true;
		protected ISupportBeforeProcessCmdKey targetControl;

		private System.ComponentModel.IContainer components = null;

		public TileKeyController()
			: this(null) {
		}

		public TileKeyController(System.ComponentModel.IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
			InitializeComponent();

			this.Disposed += new EventHandler(TileKeyController_Disposed);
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
		/// Initialize(connection) resets this to null, so set it after that call.
		/// </summary>
		public IDisplayControl DisplayControl {
			get{
				return this.displayControl; }
			set{
				this.displayControl = value; }
		}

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

		/// <summary>
		/// Unlike the PTZ controller there is no fallback, so no display control means every key is
		/// refused.
		/// </summary>
		protected virtual bool IsInitialized {
			get{
				return this.branelorConnecter != null &&
					   this.displayControl != null;
			}
		}

		protected virtual TileKeyMapSetting TileKeyMapSetting {
			get{
				return this.branelorConnecter.Data.TileKeyMapSetting; }
		}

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
		/// Tile selection returns the display control's own result; the other handled commands
		/// return true even when the control is not a LiveView and pause or resume does nothing.
		/// </summary>
		protected bool ExecuteCommand(TileKeyCommands command) {
			switch (command) {
				case TileKeyCommands.SelectPrevious:	return this.displayControl.SelectPreviousTile(true);
				case TileKeyCommands.SelectNext:		return this.displayControl.SelectNextTile(true);
				case TileKeyCommands.SwitchViewMode:	
					// Toggles between multi-tile and single-tile view.
					this.displayControl.IsMultiView = (this.displayControl.IsMultiView==false);
					break;
				case TileKeyCommands.PauseStream:
					if (this.displayControl is LiveView) {
						((LiveView)this.displayControl).PauseDisplay(); }
					break;
				case TileKeyCommands.ResumeStream:
					if (this.displayControl is LiveView) {
						((LiveView)this.displayControl).ResumeDisplay(); }
					break;
				case TileKeyCommands.Unassign:			this.displayControl.StopVideoByTileBinding(this.displayControl.SelectedTile);
					break;
				default: return false;
			}

			return true;
		}

		/// <summary>
		/// Key-ups and every other non-keydown message return false, so they reach normal handling.
		/// </summary>
		protected bool ProcessCmdKey(Message msg, Keys keyData) {
			if (this.IsInitialized == false ||
				this.isEnabled == false) {
				return false; }

			Keys mappingKey = keyData;
			Keys enableKeyValue = this.ConvertEnableKeys(this.enableKey);

			if (msg.Msg == (int)SMsg.WM_KEYDOWN) {
				if (enableKeyValue != Keys.None &&
					Convert.ToBoolean(keyData & enableKeyValue) == false) {
					return false; }

				mappingKey = keyData & ~enableKeyValue;

				TileKeyCommands command = this.TileKeyMapSetting.GetKeyCommand(mappingKey);
				if (command == TileKeyCommands.Unknown) {
					return false; }

				if (this.ExecuteCommand(command) == false) {
					return false; }
			} else {
				return false;
			}

			return true;
		}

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
		/// With reload false, the tile key map is loaded only if not yet loaded.
		/// </summary>
		public void Load(bool reload) {
			if (reload || this.TileKeyMapSetting.IsLoaded == false) {
				this.TileKeyMapSetting.LoadKeyValues(); }
		}

		public bool ProcessCmdKey(ref Message msg, Keys keyData) {
			return this.ProcessCmdKey(msg, keyData);
		}

		public bool ProcessCmdKey(ref Message msg) {
			return this.ProcessCmdKey(msg, Keys.None);
		}

		/// <summary>
		/// Detaches from the target control so it no longer calls into the disposed component.
		/// </summary>
		private void TileKeyController_Disposed(object sender, EventArgs e) {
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

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
	}
}

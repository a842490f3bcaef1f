/*
 * Base page for camera pan-tilt-zoom panels. LoadData wires up the connection once, which
 * subscribes to camera, tour and camera-item change notifications. It then sets the active camera
 * and the repeat interval. A camera that supports PTZ and has it enabled enables the page, caches
 * its presets, auxiliaries and tours by type, copies its capability flags and calls
 * UpdateControls. Any other camera, or null, clears the caches and disables the page. Commands
 * leave through OnPTZCommandFired; a repeating command is replayed on timerRepeat until a
 * non-repeating one stops it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.PTZControl
{
	/// <summary>
	/// PTZControlBase
	/// </summary>
	public class PTZControlBase : TeldaliaPageBase, IPTZControl
	{
		#region Member variables
		protected Camera activeCamera;
		/// <summary>
		/// Last command marked as repeating and its arguments; timerRepeat_Tick replays exactly
		/// these on every tick.
		/// </summary>
		protected PTZCommand repeatCommand;
		protected Object[] repeatParams;
		protected IMCSConnecter branelorConnecter;

		/// <summary>
		/// Lists derived from ActiveCamera. They are rebuilt on each camera change and on
		/// data-change notifications, and are null while no PTZ-capable camera is active.
		/// </summary>
		protected SortedBindingList<CameraItem> auxiliaries;
		protected SortedBindingList<CameraItem> presets;
		protected SortedBindingList<Tour> hardwareTours;
		protected SortedBindingList<Tour> patternTours;
		protected SortedBindingList<Tour> swings;
		protected SortedBindingList<Tour> otherTours;
		protected SortedBindingList<Tour> softwareTours;
		protected SortedBindingList<Tour> allTours;

		/// <summary>
		/// Capability flags that InitControls copies from the active camera for subclasses to read
		/// when laying out their controls.
		/// </summary>
		protected Boolean supportsPTZLock;
		protected Boolean supportsPTZ;
		protected Boolean supportsPreset;
		protected Boolean supportsMenu;
		protected Boolean supportsAux;
		protected Boolean supportsLight;
		protected Boolean supportsWiper;
		protected Boolean supportsPresetTour;
		protected Boolean supportsPatternTour;
		protected Boolean supportsSwing;
		protected Boolean supportsOtherTour;
		protected Boolean supportsSWTour;
		#endregion

		#region Constructor
		/// <summary>
		/// PTZControlBase()
		/// </summary>
		public PTZControlBase()
		{
			this.InitializeComponent();
		}
		#endregion

		#region  Properties
		/// <summary>
		/// Milliseconds between replays of a repeating command, stored directly on timerRepeat
		/// (designer default 1000). Windows Forms timers reject values below 1. Setting the current
		/// value again skips the AfterPTZCommandIntervalChanged hook.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public Int32 PTZCommandInterval
		{
			get
			{
				return this.timerRepeat.Interval;
			}
			set
			{
				if (this.timerRepeat.Interval == value)
					return;
				this.timerRepeat.Interval = value;
				this.AfterPTZCommandIntervalChanged(value);
			}
		}
		/// <summary>
		/// Declared with new, so it only hides Control.Enabled. It never changes the base property;
		/// it only calls EnableControls, and code that reaches the page through a Control reference
		/// still gets the base property.
		/// </summary>
		protected Boolean controlEnabled = true;
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public new virtual Boolean Enabled
		{
			get
			{
				return controlEnabled;
			}
			set
			{
				if (controlEnabled == value)
					return;
				controlEnabled = value;
				this.EnableControls(value);
			}
		}
		/// <summary>
		/// Setting a camera that compares equal to the current one does nothing, so later refreshes
		/// come through the data-change handlers instead.
		/// </summary>
		public virtual Camera ActiveCamera
		{
			get
			{
				return activeCamera;
			}
			protected set
			{
				if (activeCamera == value)
					return;
				activeCamera = value;
				if (activeCamera != null && activeCamera.SupportsPTZ && activeCamera.PTZEnabled)
				{
					this.Enabled = true;
					this.UpdateCustomDatas(activeCamera);
					// Runs after UpdateCustomDatas because InitControls reads softwareTours to
					// compute SupportsSWTour.
					this.InitControls();
					this.UpdateControls(activeCamera);
				}
				else
				{
					// The caches are cleared before UpdateControls(null) so overrides see null
					// lists together with the null camera.
					this.ResetCustomDatas();
					this.UpdateControls(null);
					this.Enabled = false;
				}
			}
		}
		/// <summary>
		/// This and the other Supports* properties are plain virtual wrappers over their fields.
		/// DefaultValue and Description are designer metadata only.
		/// </summary>
		[
		DefaultValue(false),
		Description("Support PTZ Lock")
		]
		protected virtual Boolean SupportsPTZLock
		{
			get
			{
				return this.supportsPTZLock;
			}
			set
			{
				this.supportsPTZLock = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support PTZ")
		]
		protected virtual Boolean SupportsPTZ
		{
			get
			{
				return this.supportsPTZ;
			}
			set
			{
				this.supportsPTZ = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Presets")
		]
		protected virtual Boolean SupportsPreset
		{
			get
			{
				return this.supportsPreset;
			}
			set
			{
				this.supportsPreset = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Menu")
		]
		protected virtual Boolean SupportsMenu
		{
			get
			{
				return this.supportsMenu;
			}
			set
			{
				this.supportsMenu = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Aux")
		]
		protected virtual Boolean SupportsAux
		{
			get
			{
				return this.supportsAux;
			}
			set
			{
				this.supportsAux = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Light")
		]
		protected virtual Boolean SupportsLight
		{
			get
			{
				return this.supportsLight;
			}
			set
			{
				this.supportsLight = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Wiper")
		]
		protected virtual Boolean SupportsWiper
		{
			get
			{
				return this.supportsWiper;
			}
			set
			{
				this.supportsWiper = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Preset Tour")
		]
		protected virtual Boolean SupportsPresetTour
		{
			get
			{
				return this.supportsPresetTour;
			}
			set
			{
				this.supportsPresetTour = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Pattern Tour")
		]
		protected virtual Boolean SupportsPatternTour
		{
			get
			{
				return this.supportsPatternTour;
			}
			set
			{
				this.supportsPatternTour = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Swing Tour")
		]
		protected virtual Boolean SupportsSwing
		{
			get
			{
				return this.supportsSwing;
			}
			set
			{
				this.supportsSwing = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Other Tour")
		]
		protected virtual Boolean SupportsOtherTour
		{
			get
			{
				return this.supportsOtherTour;
			}
			set
			{
				this.supportsOtherTour = value;
			}
		}
		[
		DefaultValue(false),
		Description("Support Software Tour")
		]
		protected virtual Boolean SupportsSWTour
		{
			get
			{
				return this.supportsSWTour;
			}
			set
			{
				this.supportsSWTour = value;
			}
		}

		protected IMCSConnecter Connection
		{
			get
			{
				return branelorConnecter;
			}
			set
			{
				branelorConnecter = value;
			}
		}
		/// <summary>
		/// Null until a connection is set, which is why Uninitialize checks it before
		/// unsubscribing.
		/// </summary>
		protected IClientDataService DataService
		{
			get
			{
				if (Connection == null)
					return null;
				return Connection.Data;
			}
		}
		protected User CurrentUser
		{
			get
			{
				if (Connection == null)
					return null;
				return Connection.User;
			}
		}
		/// <summary>
		/// Empty string when no connection is set.
		/// </summary>
		protected String CurrentSession
		{
			get
			{
				if (Connection == null)
					return String.Empty;
				return Connection.GetSessionID();
			}
		}
		/// <summary>
		/// True when the camera's PTZ is unlocked, or when this session and this user hold the
		/// lock. For example, locked by session "A" while CurrentSession is "A" and the user IDs
		/// match gives true; any other holder gives false. Needs a non-null ActiveCamera;
		/// CurrentUser is read only after the session matches.
		/// </summary>
		protected Boolean UsableLock
		{
			get
			{
				if (!this.ActiveCamera.PtzIsLocked)
					return true;
				if (this.ActiveCamera.PtzActiveSessionID == this.CurrentSession && this.ActiveCamera.PtzUserID == this.CurrentUser.ID)
					return true;
				return false;
			}
		}
		#endregion

		#region Events
		public event PTZCommandHandler PTZCommandFired;

		public event PTZCommandAbsoluseMoveHandler PTZCommandAbsoluteMoveFired;

		/// <summary>
		/// Does nothing when no handler is attached; the arguments go through unchanged.
		/// </summary>
		protected void OnCorePTZCommandFired(PTZCommand command, params Object[] args)
		{
			if (PTZCommandFired == null)
				return;
			PTZCommandFired.Invoke(command, args);
		}
		/// <summary>
		/// The command always fires once immediately. A repeating command is then stored and the
		/// timer started, so it fires again every PTZCommandInterval ms. Any non-repeating command,
		/// such as a stop, halts the timer and ends the previous repeat.
		/// </summary>
		protected void OnPTZCommandFired(PTZCommand command, Boolean isRepeatCommand, params Object[] args)
		{
			this.OnCorePTZCommandFired(command, args);
			if (isRepeatCommand)
			{
				this.repeatCommand = command;
				this.repeatParams = args;
				this.timerRepeat.Start();
			}
			else
				this.timerRepeat.Stop();
		}
		protected void OnPTZCommandAbsoluteMoveFired(Int32 panPos, Int32 tiltPos, Int32 zoomPos, Int32 focusPos)
		{
			if (PTZCommandAbsoluteMoveFired == null)
				return;
			PTZCommandAbsoluteMoveFired.Invoke(panPos, tiltPos, zoomPos, focusPos);
		}
		#endregion

		#region Protected methods
		#region Rewriteable
		/// <summary>
		/// Dispose calls this first, whatever the disposing flag, so Uninitialize stops the timer
		/// and unsubscribes before components, which owns the timer, is disposed.
		/// </summary>
		private void BeforeDisposeComponents(Boolean disposing)
		{
			this.Uninitialize();
		}

		protected virtual void AfterPTZCommandIntervalChanged(Int32 interval)
		{
		}

		/// <summary>
		/// Precondition: ActiveCamera is non-null and the tour lists are already filled. The lock
		/// flag comes from UsableLock, not from the camera.
		/// </summary>
		protected virtual void InitControls()
		{
			this.SupportsPTZLock = this.UsableLock;
			this.SupportsPTZ = this.ActiveCamera.SupportsPTZ;
			this.SupportsPreset = this.ActiveCamera.SupportsPreset;
			this.SupportsMenu = this.ActiveCamera.SupportsMenu;
			this.SupportsAux = this.ActiveCamera.SupportsAux;
			this.SupportsLight = this.ActiveCamera.SupportsLight;
			this.SupportsWiper = this.ActiveCamera.SupportsWiper;
			this.SupportsPresetTour = this.ActiveCamera.SupportsPresetTour;
			this.SupportsPatternTour = this.ActiveCamera.SupportsPatternTour;
			this.SupportsSwing = this.ActiveCamera.SupportsSwing;
			this.SupportsOtherTour = this.ActiveCamera.SupportsOtherTour;
			this.SupportsSWTour = this.softwareTours != null && this.softwareTours.Count > 0;
		}

		/// <summary>
		/// Called with null when no usable camera is active; overrides must handle that case.
		/// </summary>
		protected virtual void UpdateControls(Camera camera)
		{
		}

		protected virtual void EnableControls(Boolean enable)
		{
		}

		/// <summary>
		/// Hooks for the data-change handlers, called on the UI thread; the defaults refresh the
		/// matching part of the page for the current camera.
		/// </summary>
		protected virtual void CameraCustomFieldsChanged()
		{
			this.UpdateControls(this.ActiveCamera);
		}

		protected virtual void TourDataChanged()
		{
			this.UpdateTours(this.ActiveCamera);
		}

		protected virtual void CameraItemDataChanged()
		{
			this.UpdateCameraItems(this.ActiveCamera);
		}
		#endregion

		/// <summary>
		/// Only the cached lists are cleared. The Supports* flags keep their last values.
		/// </summary>
		protected virtual void ResetCustomDatas()
		{
			this.presets = null;
			this.auxiliaries = null;
			this.hardwareTours = null;
			this.patternTours = null;
			this.swings = null;
			this.otherTours = null;
			this.softwareTours = null;
			this.allTours = null;
		}

		protected virtual void UpdateCustomDatas(Camera camera)
		{
			this.UpdateCameraItems(camera);
			this.UpdateTours(camera);
		}

		/// <summary>
		/// Replaces both lists by filtering the camera's items on item type; camera must be
		/// non-null.
		/// </summary>
		protected virtual void UpdateCameraItems(Camera camera)
		{
			this.presets = camera.CameraItems.Filter(EntityField.CameraItem_ItemType, CameraItemType.Preset);
			this.auxiliaries = camera.CameraItems.Filter(EntityField.CameraItem_ItemType, CameraItemType.Auxiliary);
		}

		/// <summary>
		/// Splits the camera's tours into five lists by tour type, plus allTours sorted by name.
		/// SupportsSWTour is recomputed here so a tour change updates it without a new
		/// InitControls. For example, two Software tours give a count of 2 and set it to true.
		/// </summary>
		protected virtual void UpdateTours(Camera camera)
		{
			this.hardwareTours = camera.Tours.Filter(EntityField.Tour_TourType, TourType.Hardware);
			this.patternTours = camera.Tours.Filter(EntityField.Tour_TourType, TourType.Pattern);
			this.swings = camera.Tours.Filter(EntityField.Tour_TourType, TourType.Swing);
			this.otherTours = camera.Tours.Filter(EntityField.Tour_TourType, TourType.Other);
			this.softwareTours = camera.Tours.Filter(EntityField.Tour_TourType, TourType.Software);
			this.allTours = camera.Tours.Sort(EntityField.Tour_TourName);
			this.SupportsSWTour = this.softwareTours != null && this.softwareTours.Count > 0;
		}

		/// <summary>
		/// Connection must be assigned before subscribing, because DataService is read through it
		/// and would otherwise be null.
		/// </summary>
		protected virtual void Initialize(IMCSConnecter connection)
		{
			this.Connection = connection;
			((IDataChangeNotification)this.DataService).GetDataChangeByEntity<Camera>().DataChanged += new EntityListChangeHandler(this.Cameras_DataChanged);
			((IDataChangeNotification)this.DataService).GetDataChangeByEntity<Tour>().DataChanged += new EntityListChangeHandler(this.Tours_DataChanged);
			((IDataChangeNotification)this.DataService).GetDataChangeByEntity<CameraItem>().DataChanged += new EntityListChangeHandler(this.CameraItems_DataChanged);
		}

		/// <summary>
		/// Stops the timer so no repeat fires after teardown. Removal uses new delegates, which
		/// equal the subscribed ones because they share the target and method.
		/// </summary>
		protected virtual void Uninitialize()
		{
			this.timerRepeat.Stop();
			if (this.DataService != null)
			{
				((IDataChangeNotification)this.DataService).GetDataChangeByEntity<Camera>().DataChanged -= new EntityListChangeHandler(this.Cameras_DataChanged);
				((IDataChangeNotification)this.DataService).GetDataChangeByEntity<Tour>().DataChanged -= new EntityListChangeHandler(this.Tours_DataChanged);
				((IDataChangeNotification)this.DataService).GetDataChangeByEntity<CameraItem>().DataChanged -= new EntityListChangeHandler(this.CameraItems_DataChanged);
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Only the first call installs a connection; later calls keep it and ignore the connection
		/// argument. The camera is applied before the interval, so AfterPTZCommandIntervalChanged
		/// sees controls already updated.
		/// </summary>
		public virtual void LoadData(IMCSConnecter connection, Camera camera, Int32 ptzCommandInterval)
		{
			if (this.Connection == null)
				this.Initialize(connection);
			this.ActiveCamera = camera;
			this.PTZCommandInterval = ptzCommandInterval;
		}
		#endregion

		#region Event Handlers
		private void timerRepeat_Tick(Object sender, EventArgs e)
		{
			this.OnCorePTZCommandFired(this.repeatCommand, this.repeatParams);
		}
		/// <summary>
		/// Reacts only to state-only updates that include the active camera's ID. For example, an
		/// update listing IDs 3 and 7 refreshes the page only when camera 7 or 3 is active. Without
		/// a handle, BeginInvoke cannot marshal, so the change is dropped.
		/// </summary>
		private void Cameras_DataChanged(Object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if (this.ControlDisposing || !this.IsHandleCreated)
				return;
			if (this.ActiveCamera == null || !e.IsStateChangeOnly || e.UpdateChanges == null)
				return;
			if (!e.UpdateChanges.ContainsKey(this.ActiveCamera.ID))
				return;
			if (this.InvokeRequired)
			{
				// Re-enters this handler on the UI thread, where all the checks run again before
				// the hook is called.
				BeginInvoke(new EntityListChangeHandler(this.Cameras_DataChanged), new Object[] { sender, entityType, e });
			}
			else
				this.CameraCustomFieldsChanged();
		}
		/// <summary>
		/// Has no ID filter: a change to any tour refreshes the active camera's tour lists.
		/// </summary>
		private void Tours_DataChanged(Object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if (this.ActiveCamera == null || this.ControlDisposing || !this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				BeginInvoke(new EntityListChangeHandler(this.Tours_DataChanged), new Object[] { sender, entityType, e });
			}
			else
				this.TourDataChanged();
		}
		/// <summary>
		/// Likewise, any camera-item change rebuilds the active camera's presets and auxiliaries.
		/// </summary>
		private void CameraItems_DataChanged(Object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if (this.ActiveCamera == null || this.ControlDisposing || !this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				BeginInvoke(new EntityListChangeHandler(this.CameraItems_DataChanged), new Object[] { sender, entityType, e });
			}
			else
				this.CameraItemDataChanged();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			this.BeforeDisposeComponents(disposing);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerRepeat = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			// timerRepeat
			//
			this.timerRepeat.Interval = 1000;
			this.timerRepeat.Tick += new System.EventHandler(this.timerRepeat_Tick);
			//
			// PTZControlBase
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PTZControlBase";
			this.ResumeLayout(false);

		}
		#endregion

		#region Fields
		/// <summary>
		/// Created in InitializeComponent with components as its container, so it is disposed with
		/// them.
		/// </summary>
		private System.Windows.Forms.Timer timerRepeat;
		#endregion
	}
}

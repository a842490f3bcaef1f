/*
 * Turns shared ribbon commands into preview-specific events for a search view. Commands arrive
 * through the handler that PmodSearchModuleBase registers on the command model, and they reach the
 * OnCommandExecuted override. That override acts only when the current search type matches this
 * module's own type, and otherwise defers to the base handling. Each handled command either
 * updates local state (the stretching flag, the selected camera or the search date) or raises an
 * event that a view subscribes to. Connection, data model, command model and video manager are
 * read through a PmodStatusSearch built over the same PmodSearch passed to the constructor.
 */
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common.Entities;
using System;
namespace Teldalia.Client.PresentationModel.Search
{
	public class PmodPreviewSearch : PmodSearchModuleBase, IPmodPreviewSearch
	{
		/// <summary>
		/// These delegates carry only the new value and no sender, unlike the EventHandler events
		/// declared with them.
		/// </summary>
		public delegate void ChangedActualSizeHandler(int value);
		public delegate void ChangedPlaySpeedHandler(int value);
		public event EventHandler ChangedSelectedCamera;
		public event EventHandler ChangedSearchDateTime;
		public event EventHandler AllowStretching;
		public event EventHandler ShowPrint;
		public event EventHandler ShowExportVideo;
		public event EventHandler ShowImageSave;
		public event EventHandler PlayEvent;
		public event EventHandler PlayStopEvent;
		public event EventHandler SearchBackPlayEvent;
		public event EventHandler SeekNextFrameEvent;
		public event EventHandler SeekPreviousFrameEvent;
		public event EventHandler BookmarkStartedEvent;
		public event EventHandler BookmarkStoppedEvent;
		public event EventHandler BookmarkSelectedEvent;
		public event EventHandler HotspotEvent;
		public event PmodPreviewSearch.ChangedActualSizeHandler ChangedActualSize;
		public event PmodPreviewSearch.ChangedPlaySpeedHandler ChangedPlaySpeed;
		public event EventHandler PreviewRefresh;
		public event EventHandler ResetResizeHandler;
		/// <summary>
		/// Starts false and is flipped by each ChangeDisplayAllowStretching command. The
		/// AllowStretching event carries no value, so subscribers read the new state through
		/// Stretching.
		/// </summary>
		private bool stretching;
		/// <summary>
		/// Built in the constructor over the same PmodSearch. Count, Connection, DataModel,
		/// CommandsModel and VideoManager all read from it.
		/// </summary>
		private PmodStatusSearch pmodNormalSearch;
		private Teldalia.Common.Entities.Camera selectedCamera;
		public PmodStatusSearch NormalSearchModel
		{
			get
			{
				return this.pmodNormalSearch;
			}
		}
		/// <summary>
		/// Each Ribbon property looks up its entry in the shared RibbonStatus by key and casts it
		/// with as. The result is null, not an exception, if the stored item is not of the
		/// requested status type.
		/// </summary>
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonExportImage
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_ExportImage] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonPrint
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_Print] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonExportVideo
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_ExportVideo] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.SubItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonLayout
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.SubItem_Layout] as Teldalia.Client.Shared.Generic.SubItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.CheckItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonStretching
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.CheckItem_Stretching] as Teldalia.Client.Shared.Generic.CheckItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.CheckItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonFixedLayout
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.CheckItem_FixedLayout] as Teldalia.Client.Shared.Generic.CheckItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonClearAll
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_ClearAll] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonHotspot
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_Hotspot] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonBookmark
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_Bookmark] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonEffects
		{
			get
			{
				return base.RibbonStatus.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_Effects] as Teldalia.Client.Shared.Generic.ButtonItemStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum>;
			}
		}
		public int Count
		{
			get
			{
				return this.pmodNormalSearch.SearchModel.Count;
			}
		}
		/// <summary>
		/// Declared without override, so it hides PmodSearchBase.Connection.
		/// PmodSearchModuleBase.CurrentUser still reads the base connection, while
		/// HasExportPermission here goes through the wrapped PmodStatusSearch.
		/// </summary>
		public BRANELORConnection Connection
		{
			get
			{
				return this.pmodNormalSearch.Connection;
			}
		}
		public Teldalia.Client.Shared.DataModel DataModel
		{
			get
			{
				return this.pmodNormalSearch.DataModel;
			}
		}
		/// <summary>
		/// This also hides the base member. The command subscription made in PmodSearchModuleBase
		/// uses base.CommandsModel, not this property.
		/// </summary>
		public ICommandsModel CommandsModel
		{
			get
			{
				return this.pmodNormalSearch.CommandsModel;
			}
		}
		public VideoManager VideoManager
		{
			get
			{
				return this.pmodNormalSearch.VideoManager;
			}
		}
		public Teldalia.Common.Entities.Camera SelectedCamera
		{
			get
			{
				return this.selectedCamera;
			}
			// ChangedSelectedCamera is raised only when == reports a different value, so
			// reassigning the same camera is silent. A Device whose Camera is null clears an
			// existing selection and still raises the event.
			set
			{
				if (this.selectedCamera == value)
				{
					return;
				}
				this.selectedCamera = value;
				this.OnChangedSelectedCamera();
			}
		}
		public bool Stretching
		{
			get
			{
				return this.stretching;
			}
		}
		public DateTime DateTime
		{
			get
			{
				return base.SearchTime;
			}
			// Assigning through base.SearchTime first raises SearchTimeChanged from the base
			// SetSearchTime, then ChangedSearchDateTime here, so subscribers see the two in that
			// order. An equal value raises neither.
			set
			{
				if (base.SearchTime == value)
				{
					return;
				}
				base.SearchTime = value;
				this.OnChangedSearchDateTime();
			}
		}
		/// <summary>
		/// Requires SelectedCamera to be set. It stays null until a SelectedDeviceChanged or AssignDeviceToTile command
		/// carries a Device, and reading this before then throws.
		/// </summary>
		public bool HasExportPermission
		{
			get
			{
				return this.Connection.User.HasDevicePermission(Teldalia.Common.Entities.PermissionsEnum.Device_ExportVideo, this.SelectedCamera.DeviceID);
			}
		}
		/// <summary>
		/// The base constructor records SearchTypeEnum.Preview as this module's type and subscribes
		/// to command events before pmodNormalSearch is created here.
		/// </summary>
		public PmodPreviewSearch(PmodSearch model) : base(model, Teldalia.Client.Shared.Controls.TimeLine.SearchTypeEnum.Preview)
		{
			this.pmodNormalSearch = new PmodStatusSearch(model);
		}
		private void Uninitialize()
		{
		}
		protected void OnChangedSelectedCamera()
		{
			if (this.ChangedSelectedCamera != null)
			{
				this.ChangedSelectedCamera(this, System.EventArgs.Empty);
			}
		}
		protected void OnChangedSearchDateTime()
		{
			if (this.ChangedSearchDateTime != null)
			{
				this.ChangedSearchDateTime(this, System.EventArgs.Empty);
			}
		}
		protected void OnAllowStretching()
		{
			if (this.AllowStretching != null)
			{
				this.AllowStretching(this, System.EventArgs.Empty);
			}
		}
		protected void OnShowPrint()
		{
			if (this.ShowPrint != null)
			{
				this.ShowPrint(this, System.EventArgs.Empty);
			}
		}
		protected void OnShowExportVideo()
		{
			if (this.ShowExportVideo != null)
			{
				this.ShowExportVideo(this, System.EventArgs.Empty);
			}
		}
		protected void OnShowImageSave()
		{
			if (this.ShowImageSave != null)
			{
				this.ShowImageSave(this, System.EventArgs.Empty);
			}
		}
		protected void OnPlayEvent()
		{
			if (this.PlayEvent != null)
			{
				this.PlayEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnPlayStopEvent()
		{
			if (this.PlayStopEvent != null)
			{
				this.PlayStopEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnSearchBackPlayEvent()
		{
			if (this.SearchBackPlayEvent != null)
			{
				this.SearchBackPlayEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnSeekNextFrameEvent()
		{
			if (this.SeekNextFrameEvent != null)
			{
				this.SeekNextFrameEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnSeekPreviousFrameEvent()
		{
			if (this.SeekPreviousFrameEvent != null)
			{
				this.SeekPreviousFrameEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnBookmarkStartedEvent()
		{
			if (this.BookmarkStartedEvent != null)
			{
				this.BookmarkStartedEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnBookmarkStoppedEvent()
		{
			if (this.BookmarkStoppedEvent != null)
			{
				this.BookmarkStoppedEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnBookmarkSelectedEvent()
		{
			if (this.BookmarkSelectedEvent != null)
			{
				this.BookmarkSelectedEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnHotspotEvent()
		{
			if (this.HotspotEvent != null)
			{
				this.HotspotEvent(this, System.EventArgs.Empty);
			}
		}
		protected void OnChangedActualSize(int value)
		{
			if (this.ChangedActualSize != null)
			{
				this.ChangedActualSize(value);
			}
		}
		protected void OnChangedPlaySpeed(int value)
		{
			if (this.ChangedPlaySpeed != null)
			{
				this.ChangedPlaySpeed(value);
			}
		}
		/// <summary>
		/// Writes base.SearchTime directly, so SearchTimeChanged fires but ChangedSearchDateTime
		/// does not, unlike the DateTime setter. Changing SearchType also changes which commands
		/// OnCommandExecuted interprets.
		/// </summary>
		public void LoadData(Teldalia.Client.Shared.Controls.TimeLine.SearchTypeEnum type, DateTime time)
		{
			this.SearchType = type;
			base.SearchTime = time;
		}
		/// <summary>
		/// Raises ChangedActualSize with a size supplied by the caller rather than by a command.
		/// </summary>
		public void ChangedPreviewActualSize(int value)
		{
			this.OnChangedActualSize(value);
		}
		/// <summary>
		/// ResetResizeHandler fires after PreviewRefresh, whether or not PreviewRefresh has any
		/// subscribers.
		/// </summary>
		public void OnPreviewRefresh()
		{
			if (this.PreviewRefresh != null)
			{
				this.PreviewRefresh(this, System.EventArgs.Empty);
			}
			this.OnResetResizeHandler();
		}
		private void OnResetResizeHandler()
		{
			if (this.ResetResizeHandler != null)
			{
				this.ResetResizeHandler(this, System.EventArgs.Empty);
			}
		}
		/// <summary>
		/// Base disposal runs first and detaches the command handler before the local teardown.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			this.Uninitialize();
		}
		/// <summary>
		/// Commands are interpreted here only while base.CurrentSearchType equals this module's
		/// SearchType. Under any other search type they go straight to the base handler, so the
		/// preview events stay quiet while another search mode is active.
		/// </summary>
		protected override void OnCommandExecuted(Teldalia.Client.Shared.EventHandlers.CommandEventArgs e)
		{
			if (base.CurrentSearchType != base.SearchType)
			{
				base.OnCommandExecuted(e);
				return;
			}
			switch (e.Command)
			{
			case Teldalia.Client.Shared.Commands.CommandEnum.ChangeDisplayAllowStretching:
				// The flag toggles instead of taking a value from the command, so two commands in
				// a row restore the original state.
				this.stretching = !this.stretching;
				this.OnAllowStretching();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.ShowBookmarkPopup:
				this.OnBookmarkSelectedEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SelectedDeviceChanged:
			case Teldalia.Client.Shared.Commands.CommandEnum.AssignDeviceToTile:
				// A value that is not a Device leaves the selection unchanged, and the command
				// still reaches the base handler below.
				if (e.Value is Teldalia.Common.Entities.Device)
				{
					this.SelectedCamera = (e.Value as Teldalia.Common.Entities.Device).Camera;
				}
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.ResizeSearchImage:
				// e.Value must be a boxed int. Unboxing throws InvalidCastException for any other
				// boxed type, such as long, and NullReferenceException for null.
				this.OnChangedActualSize((int)e.Value);
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.ActualSize:
				// Sends the fixed value 100 on the same ChangedActualSize event that
				// ResizeSearchImage feeds with its command value.
				this.OnChangedActualSize(100);
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.PrintImage:
				this.OnShowPrint();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.ExportVideo:
				this.OnShowExportVideo();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.ExportImage:
				this.OnShowImageSave();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SearchPlay:
				this.OnPlayEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SearchPlayStop:
				this.OnPlayStopEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SearchBackPlay:
				this.OnSearchBackPlayEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SeekNextFrame:
				this.OnSeekNextFrameEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SeekPreviousFrame:
				this.OnSeekPreviousFrameEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.ChangeSearchPlaySpeed:
				// Has the same unboxing requirement as ResizeSearchImage: e.Value must be a boxed
				// int.
				this.OnChangedPlaySpeed((int)e.Value);
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.Hotspot:
				this.OnHotspotEvent();
				break;
			case Teldalia.Client.Shared.Commands.CommandEnum.SelectDate:
				// Only the calendar day of the command value is compared. If it matches the
				// current day, the method returns here and the base handler is skipped as well.
				if (this.DateTime.Year == ((DateTime)e.Value).Year && this.DateTime.Month == ((DateTime)e.Value).Month && this.DateTime.Day == ((DateTime)e.Value).Day)
				{
					return;
				}
				// Keeps the current time of day and takes the new calendar date. For example, a
				// current value at 14:30:05.250 and a selected date on another day give that day
				// at 14:30:05. Milliseconds are dropped and Kind becomes Unspecified, as the
				// six-argument DateTime constructor produces.
				this.DateTime = new System.DateTime(((DateTime)e.Value).Year, ((DateTime)e.Value).Month, ((DateTime)e.Value).Day, this.DateTime.Hour, this.DateTime.Minute, this.DateTime.Second);
				break;
			}
			// Every handled command except a same-day SelectDate also passes on to the base
			// handler.
			base.OnCommandExecuted(e);
		}
	}
}

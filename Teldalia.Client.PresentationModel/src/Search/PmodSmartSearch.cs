/*
 * Presentation model for the smart search page that reacts to commands executed through a
 * PmodStatusSearch it builds from the same search model. Connection, data model, command model and
 * video manager all come from that inner model, whose CommandExecuted event is hooked in the
 * constructor and unhooked in Dispose. The command handler toggles stretching, opens print, image
 * save and video export dialogs, drives playback on the assigned SearchView and IMediaController,
 * and raises this class's events for bookmarks, hotspots, stops, camera and time changes. Most
 * playback, print and export commands act only while the active search page is Status.
 * DisplayControl, ActualSizeController and MediaController are assigned from outside and must be
 * set before commands that use them arrive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.PresentationModel.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;
using System.Drawing;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Commands;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Logs;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.Search
{
  public class PmodSmartSearch : PmodSearchModuleBase
  {
    public delegate void BookmarkSelectedHandler(Bookmark bookmark);

    bool playing;
    bool useActualSize;
    bool motionSearchStatus;
    bool stretching;
    PmodStatusSearch pmodNormalSearch;
    DateTime startDateTime = DateTime.Now;
    DateTime endDateTime = DateTime.Now;
    Camera selectedCamera;
    SearchView displayControl;
    ActualSizeController actualSizeController;
    IMediaController mediaController;

    /// <summary>
    /// Public and writable, so other code fills and reads this map directly rather than through
    /// this class.
    /// </summary>
    public Dictionary<DateTime, List<int>> MotionResult = new Dictionary<DateTime,List<int>>();
    public Dictionary<int, byte> Thresholds = new Dictionary<int, byte>();

    /// <summary>
    /// Each ribbon property looks up its entry in the ribbon status map by enum key and casts with
    /// as, so it yields null when the stored entry is of another status type.
    /// </summary>
    public Client.Shared.Generic.ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonExportImage
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_ExportImage] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public Client.Shared.Generic.ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonPrint
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_Print] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public Client.Shared.Generic.ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonExportVideo
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_ExportVideo] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public Client.Shared.Generic.SubItemStatus<RemoteClient.RibbonItemEnum> RibbonLayout
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.SubItem_Layout] as SubItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public CheckItemStatus<RemoteClient.RibbonItemEnum> RibbonStretching
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.CheckItem_Stretching] as CheckItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public CheckItemStatus<RemoteClient.RibbonItemEnum> RibbonFixedLayout
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.CheckItem_FixedLayout] as CheckItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonClearAll
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_ClearAll] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonHotspot
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_Hotspot] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonBookmark
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_Bookmark] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }
    public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonEffects
    {
      get
      {
        return RibbonStatus.Items[RemoteClient.RibbonItemEnum.ButtonItem_Effects] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
      }
    }

    protected User CurrentUser
    {
      get
      {
        return Connection.User;
      }
    }
    public PmodStatusSearch NormalSearchModel
    {
        get
        {
            return pmodNormalSearch;
        }
    }
    /// <summary>
    /// Connection, DataModel, CommandsModel and VideoManager all read through pmodNormalSearch,
    /// which the constructor creates, so they reflect whatever the inner status search model holds.
    /// </summary>
    public BRANELORConnection Connection
    {
      get { return pmodNormalSearch.Connection; }
    }
    protected DataModel DataModel
    {
      get { return pmodNormalSearch.DataModel; }
    }
    public Client.Shared.Interfaces.ICommandsModel CommandsModel
    {
        get { return pmodNormalSearch.CommandsModel; }
    }
    public VideoManager VideoManager
    {
        get
        {
            return pmodNormalSearch.VideoManager;
        }
    }
    /// <summary>
    /// ChangedSelectedCamera fires only when a different camera is assigned.
    /// </summary>
    public Camera SelectedCamera
    {
      get { return selectedCamera; }
      set
      {
        if (selectedCamera == value)
          return;
        selectedCamera = value;
        OnChangedSelectedCamera();
      }
    }
    /// <summary>
    /// Setting the start time also moves the base SearchTime, which ShowExportVideo uses as the
    /// start of the export range.
    /// </summary>
    public DateTime StartDateTime
    {
      get { return startDateTime; }
      set
      {
        startDateTime = value;
        SearchTime = value;
      }
    }
    public DateTime EndDateTime
    {
		get { return endDateTime; }
		set { endDateTime = value; }
    }
    
	public SearchView DisplayControl
    {
      get { return displayControl; }
      set { displayControl = value; }
    }
    public ActualSizeController ActualSizeController
    {
      get { return actualSizeController; }
      set { actualSizeController = value; }
    }
    public IMediaController MediaController
    {
      get { return mediaController; }
      set { mediaController = value; }
    }
    /// <summary>
    /// Playback controls are disabled while motion search is on and re-enabled when it is turned
    /// off; mediaController must already be assigned or the setter throws NullReferenceException.
    /// </summary>
    public bool MotionSearchStatus
    {
      get { return motionSearchStatus; }
      set
      {
        motionSearchStatus = value;
        mediaController.EnablePlaybackControls = !value;
      }
    }
    public bool UseActualSize
    {
        get { return useActualSize; }
        set { useActualSize = value; }
    }
    /// <summary>
    /// PlayStatusChanged is raised only on a real change, so repeated play commands do not re-raise
    /// it.
    /// </summary>
    public bool Playing
    {
      get { return playing; }
      set
      {
        if (playing == value)
          return;
        playing = value;
        OnPlayStatusChanged();
      }
    }
    /// <summary>
    /// Commands executed through the inner model's command model reach this class through
    /// CommandsModel_CommandExecuted.
    /// </summary>
    public PmodSmartSearch(PmodSearch model)
      : base(model, SearchTypeEnum.Smart)
		{
			pmodNormalSearch = new PmodStatusSearch(model);
			pmodNormalSearch.CommandsModel.CommandExecuted += new CommandEventHandler(CommandsModel_CommandExecuted);

		}

    private void Uninitialize()
    {
      // Removing a freshly created delegate works because delegates compare equal when they share
      // the same target and method.
      pmodNormalSearch.CommandsModel.CommandExecuted -= new CommandEventHandler(CommandsModel_CommandExecuted);
    }
    /// <summary>
    /// Sets the search type and time on the base model without raising any of this class's events.
    /// </summary>
    public void LoadData(SearchTypeEnum type, DateTime time)
    {
      SearchType = type;
      SearchTime = time;
    }
    /// <summary>
		/// Show 'Export Video' form.
		/// </summary>
    public void ShowExportVideo()
    {
      // The check uses SelectedCamera.DeviceID, so a camera must be selected before export or this
      // line throws NullReferenceException.
      if (!CurrentUser.HasDevicePermission(PermissionsEnum.Device_AccessDevice, SelectedCamera.DeviceID))
      {
        new ErrorForm(Teldalia.Client.PresentationModel.Properties.Resources.PermissionProblem, Teldalia.Client.PresentationModel.Properties.Resources.ExportPermissionDeny) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        return;
      }
      // The export window is a fixed 10 seconds from SearchTime; for example a SearchTime of
      // 12:00:00 gives the range 12:00:00 to 12:00:10.
      DateTime endTime = this.SearchTime + TimeSpan.FromSeconds(10);
			DateTime startTime = this.SearchTime;
			// The using block disposes the modal form once the dialog closes.
			using (NewExportVideoForm exportForm = new NewExportVideoForm() { StartPosition = FormStartPosition.CenterParent })
			{
				exportForm.LoadData(this.Connection, startTime, endTime, new List<Device>() { SelectedCamera.Device });
				exportForm.ShowDialog();
			}

    }
		public void UpdateMediaControlMode(PlayModeEnum playMode)
		{
			MediaController.PlayMode = playMode;
		}
    public override void Dispose()
    {
      base.Dispose();
      Uninitialize();
    }

    void CommandsModel_CommandExecuted(object sender, CommandEventArgs e)
    {
      switch (e.Command)
      {
      case CommandEnum.ButtonItem_Layout:
        // The flag flips even when no display control is attached; AllowStretching is then set to
        // the inverse of the flag.
        stretching = !stretching;
        if (DisplayControl == null)
          break;
        DisplayControl.AllowStretching = !stretching;
        break;
      case CommandEnum.ButtonItem_EditTile:
        OnBookmarkSelectedEvent(e.Value as Bookmark);
        break;
      
      case CommandEnum.ButtonItem_Effects:
        OnHotspotEvent();
        break;
      case CommandEnum.SelectCamera:
        // Values that are not a Device are ignored.
        if ((e.Value is Device) == false)
          break;
        SelectedCamera = (e.Value as Device).Camera;
        // This raises ChangedSelectedCamera even when the camera is unchanged; when it does
        // change, the setter above has already raised it once.
        OnChangedSelectedCamera();
        break;
			case CommandEnum.PrintImage:
				// Print, export, play, reverse play and frame stepping do nothing unless the
				// Status search page is active.
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
				DateTime time = DateTime.MinValue;
				// Returns the selected tile's frame and, through the out parameter, its timestamp;
				// null means there is no image to use.
				Bitmap image = DisplayControl.SaveImageForSelectedTile(out time);
				if (image == null)
				{
					CustomMessageBox.Show(Teldalia.Client.PresentationModel.Properties.Resources.ImageDataEmpty, Teldalia.Client.PresentationModel.Properties.Resources.PrintImage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The return leaves the handler; since nothing follows the switch it has the
					// same effect as break.
					return;
				}
				var imagePrintForm = new ImagePrintForm() { StartPosition = FormStartPosition.CenterParent };
				imagePrintForm.LoadData(this.Connection, SelectedCamera.Device, image, time);
				imagePrintForm.ShowDialog();
				// The form and the bitmap are disposed only after the modal dialog returns.
				imagePrintForm.Dispose();
				image.Dispose();
				break;
			case CommandEnum.ExportVideo:
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
				ShowExportVideo();
				break;
			case CommandEnum.ExportImage:
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
				DateTime time1 = DateTime.MinValue;
				Bitmap image1 = DisplayControl.SaveImageForSelectedTile(out time1);
				if (image1 == null)
				{
					CustomMessageBox.Show(Teldalia.Client.PresentationModel.Properties.Resources.ImageDataEmpty, Teldalia.Client.PresentationModel.Properties.Resources.SaveImage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The save form starts at the last path stored in the remote client settings.
				var imageSaveForm = new SaveImageForm(DataModel.SystemSettings, (DataModel.UserSettings as RemoteClient.RemoteClientSettings).ImageFilePath) { StartPosition = FormStartPosition.CenterParent };
				imageSaveForm.LoadData(image1, true, SelectedCamera.Device,time1);
				// Any result other than Cancel counts as a save: a DataExported event is reported
				// for the user and session, and the chosen path is stored for next time.
				if (imageSaveForm.ShowDialog() != DialogResult.Cancel)
				{
					Connection.EventReporter.ReportEvent(new EventMessage(EventTypeEnum.DataExported, EventSourceType.User, Connection.User.ID, LogDescriptionFormat.DataExported(imageSaveForm.ExportResult, SelectedCamera.Device,time1), String.Empty, null, Connection.GetSession()));
					(DataModel.UserSettings as RemoteClient.RemoteClientSettings).ImageFilePath = imageSaveForm.SavePath;
				}
				imageSaveForm.Dispose();
				break;
			case CommandEnum.SearchPlay:
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
				// If no tile has a camera bound, the selected camera is started in tile (1, 1)
				// before playback begins.
				if (!DisplayControl.IsExistAssignedCameraOnTileBindings())
					DisplayControl.StartVideoInSpecifiedTile(SelectedCamera, new Point(1, 1), true);
				Playing = true;
        // The current speed from the media controller is applied before the play mode and
        // direction are set.
        DisplayControl.SetPlaybackSpeed( MediaController.PlaySpeed);
				UpdateMediaControlMode(PlayModeEnum.Forward);
				// The device comes from the command value with an as cast, so a non-Device value
				// passes null.
				DisplayControl.PlayForward(e.Value as Device);
        break;
      case CommandEnum.SearchPlayStop:
        OnPlayStopEvent();
        break;
      case CommandEnum.SearchBackPlay:
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
        Playing = true;
        DisplayControl.SetPlaybackSpeed( MediaController.PlaySpeed);
				UpdateMediaControlMode(PlayModeEnum.Backward);
				DisplayControl.PlayBackward();
				break;
			case CommandEnum.SeekNextFrame:
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
        DisplayControl.NextFrame();
        break;
			case CommandEnum.SeekPreviousFrame:
				if (SearchModel.ActiveSearchPageType != SearchPageType.Status)
					break;
				DisplayControl.PreviousFrame();
				break;
      case CommandEnum.ResizeSearchImage:
				// The requested rate applies only with motion search off and actual size on;
				// otherwise it is reset to 100. For example, a value of 150 gives 150 in that case
				// and 100 while motion search runs. The value must be a boxed int or the cast
				// throws.
				if (MotionSearchStatus == false && useActualSize)
           ActualSizeController.ResizeRate = ((int)e.Value);
        else
					ActualSizeController.ResizeRate = 100;
        break;
      case CommandEnum.AutoMetric:
        // While motion search is on, automatic resizing is ignored.
        if (MotionSearchStatus)
          break;
        ActualSizeController.ResetResize();
        break;
      case CommandEnum.ChangeSearchTime:
        // Time changes are ignored during motion search and when equal to the current start; the
        // unboxing casts require e.Value to be a DateTime.
        if (MotionSearchStatus) return;
        if (this.StartDateTime == ((DateTime)e.Value))
          return;
        // The setter also updates SearchTime before ChangedSearchDateTime is raised.
        StartDateTime = (DateTime)(e.Value);
        OnChangedSearchDateTime();
        break;
      case CommandEnum.ChangeSearchPlaySpeed:
        // The new speed is stored on the media controller first, and the display reads it back
        // from there.
        MediaController.PlaySpeed = (int)e.Value;
        DisplayControl.SetPlaybackSpeed( MediaController.PlaySpeed);
        break;
      case CommandEnum.SearchMotion:
        // Only raises CompletedSmartResult; the motion results are not touched here.
        OnCompletedSmartResult();
        break;
      }
    }

    public event EventHandler ChangedSelectedCamera;
    /// <summary>
    /// Each On method below raises its event only when there is at least one subscriber.
    /// </summary>
    protected void OnChangedSelectedCamera()
    {
      if (ChangedSelectedCamera != null)
        ChangedSelectedCamera(this, EventArgs.Empty);
    }
    public event EventHandler ChangedSearchDateTime;
    protected void OnChangedSearchDateTime()
    {
      if (ChangedSearchDateTime == null)
        return;
      ChangedSearchDateTime(this, EventArgs.Empty);
    }

    public event BookmarkSelectedHandler BookmarkSelectedEvent;
    /// <summary>
    /// The bookmark comes from an as cast, so subscribers may receive null when the command value
    /// was not a Bookmark.
    /// </summary>
    protected void OnBookmarkSelectedEvent(Bookmark bookmark)
    {
      if (BookmarkSelectedEvent != null)
        BookmarkSelectedEvent(bookmark);
    }
    
 
    public event EventHandler HotspotEvent;
    protected void OnHotspotEvent()
    {
      if (HotspotEvent != null)
        HotspotEvent(this, EventArgs.Empty);
    }
    
    public event EventHandler PlayStopEvent;
    protected void OnPlayStopEvent()
    {
      if (PlayStopEvent != null)
        PlayStopEvent(this, EventArgs.Empty);
    }
    public event EventHandler CompletedSmartResult;
		protected void OnCompletedSmartResult()
		{
			if (CompletedSmartResult != null)
				CompletedSmartResult(this, EventArgs.Empty);
		}

		public event EventHandler PlayStatusChanged;
		protected void OnPlayStatusChanged()
		{
			if (PlayStatusChanged == null)
				return;
			PlayStatusChanged(this, EventArgs.Empty);
		}
  }
}

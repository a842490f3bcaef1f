/*
 * Shows one device's recordings as a grid of TileForPreview tiles at a drill-down level, from Hour
 * down to a single Finally tile. LoadData must run first: it stores the connection, session and
 * search model, subscribes to the presentation model's capture events and builds the Hour grid.
 * Every level change goes through PreviewPanelLayOut, which disposes the old tiles, builds new
 * ones indexed by position, trims surplus cells and asks the presentation model to capture images,
 * whose callbacks then fill tiles by channel index. Tile events drive drilling, selection and seek
 * notifications, and playback commands act on the selected tile or fall back to tile 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls
{
  /// <summary>
  /// Receives the tile whose search time changed; raised only when that time is not
  /// DateTime.MinValue.
  /// </summary>
  public delegate void ChangedSeekTimeHandler(TileForPreview tile);

  public partial class PreviewPanel : XtraUserControl
  {
    /// <summary>
    /// When true, tiles fill their whole cell; when false, cells keep roughly the width-to-height
    /// ratio below.
    /// </summary>
    private bool allowStretching;
    private WaitingForm waitingForm;
    private BRANELORConnection BranelorConnection;
    private IPmodPreviewPanel pmodPreviewPanel;
    private IPmodPreviewSearch PmodPreviewSearch;
    /// <summary>
    /// Width-to-height ratio used by the size handler when stretching is off.
    /// </summary>
    private double ratio = 1.5;
    /// <summary>
    /// Playback speed passed to tiles as a percent; SetPlaybackSpeed replaces it and later play
    /// calls reuse it.
    /// </summary>
    private int PlaySpeed = 50;
    /// <summary>
    /// Tiles in layout order, so a tile's index here matches the running index it was created with.
    /// </summary>
    private List<TileForPreview> ViewList = new List<TileForPreview>();
    /// <summary>
    /// False while a multi-tile grid still awaits its last captured image; gates
    /// ChangedSelectedTile in UpdateTile.
    /// </summary>
    private bool allPreviewLoaded = false;
    private int streamSessionID = -1;

    #region Construct & Event
    public PreviewPanel()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Raised after every grid rebuild, once the new tiles exist but before image capture is
    /// requested.
    /// </summary>
    public event EventHandler ChangedLevelEvent;
    protected void OnChangedLevelEvent()
    {
        if (ChangedLevelEvent != null)
        {
            ChangedLevelEvent(this, EventArgs.Empty);
        }
    }

    public event ChangedSeekTimeHandler ChangedSeekTime;
    protected void OnChangedSeekTime(TileForPreview tile)
    {
        if (ChangedSeekTime != null)
        {
            ChangedSeekTime(tile);
        }
    }

    public event EventHandler ChangedSelectedTile;
    protected void OnChangedSelectedTile()
    {
        if (ChangedSelectedTile != null)
        {
            ChangedSelectedTile(this, EventArgs.Empty);
        }
    }

    public event EventHandler PlayModeChanged;
    protected void OnPlayModeChanged()
    {
        if (PlayModeChanged != null)
        {
            PlayModeChanged(this, EventArgs.Empty);
        }
    }
    #endregion

    #region properties
    protected IPmodPreviewPanel PresentationModel
    {
      get { return pmodPreviewPanel; }
      set { pmodPreviewPanel = value; }
    }

    public PreviewEnum CurrentLevel
    {
        get { return PresentationModel.CurrentLevel; }
    }

    public int SelectedChannel
    {
        get { return PresentationModel.SelectedChannel; }
    }

    /// <summary>
    /// Returns null when nothing is selected or no tiles exist; a selection past the end of the
    /// list falls back to tile 0.
    /// </summary>
    public Image SelectedImage
    {
        get
        {
            if (PresentationModel.SelectedChannel < 0 || this.ViewList == null || this.ViewList.Count == 0)
            {
                return null;
            }
            if (this.ViewList.Count <= PresentationModel.SelectedChannel)
            {
                return ViewList[0].SaveImage();
            }
            else
            {
                return ViewList[PresentationModel.SelectedChannel].SaveImage();
            }
        }
    }

    /// <summary>
    /// Setting this reruns the size calculation at once so existing cells switch mode.
    /// </summary>
    public bool AllowStretching
    {
      get { return allowStretching; }
      set
      {
        allowStretching = value;
        ReSize();
      }
    }

    public Device Device
    {
        get { return PresentationModel.SelectedDevice; }
    }

    /// <summary>
    /// Unlike SelectedTile, a missing or out-of-range selection falls back to tile 0 instead of
    /// returning null.
    /// </summary>
    public DisplayControl.SearchView DisplayControl
    {
      get
      {
        if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
        {
          return ViewList[0].DisplayControl;
        }
        else
        {
          return ViewList[PresentationModel.SelectedChannel].DisplayControl;
        }
      }
    }

    public TileForPreview SelectedTile
    {
        get
        {
            if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
            {
                return null;
            }
            else
            {
                return ViewList[PresentationModel.SelectedChannel];
            }
        }
    }

    public List<TileForPreview> CurrentTiles
    {
      get { return ViewList; }
    }

    public DateTime SelectedDateTime
    {
        get { return PresentationModel.SearchDatetime; }
    }

    /// <summary>
    /// For an out-of-range selection tile 0 is used, and its search time is not consulted.
    /// </summary>
    public DateTime CaptureDateTime
    {
      get
      {
        if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
        {
          if (ViewList[0].HavePreviewImage)
          {
            return ViewList[0].PreviewImageTime;
          }
          else
          {
            return ViewList[0].StartTime;
          }
        }
        else
        {
          // Precedence for the selected tile: its search time unless it is DateTime.MinValue, then
          // the preview image time if one exists, then the tile's start time.
          if (ViewList[PresentationModel.SelectedChannel].SearchTime != DateTime.MinValue)
          {
            return ViewList[PresentationModel.SelectedChannel].SearchTime;
          }
          else if (ViewList[PresentationModel.SelectedChannel].HavePreviewImage)
          {
            return ViewList[PresentationModel.SelectedChannel].PreviewImageTime;
          }
          else
          {
            return ViewList[PresentationModel.SelectedChannel].StartTime;
          }
        }
      }
    }

    public PlayModeEnum SelectedPlayMode
    {
      get
      {
        if (SelectedTile == null)
        {
          return PlayModeEnum.None;
        }

        return SelectedTile.PlayMode;
      }
    }
    #endregion

    #region CRUD
    /// <summary>
    /// LoadData must have stored the connection and session before this runs, since both are passed
    /// on here.
    /// </summary>
    private void Initialize(IPmodPreviewPanel _pmodPreviewPanel)
    {
      PresentationModel = _pmodPreviewPanel;

      PresentationModel.LoadData(BranelorConnection, streamSessionID);
      PresentationModel.CapturedStart += new CapturedStartHandler(PresentationModel_CapturedStart);
      PresentationModel.CapturedImage += new CapturedImageHandler(PresentationModel_CapturedImage);
    }

    /// <summary>
    /// Unhooks the capture handlers before disposing the presentation model; removing a newly built
    /// delegate works because delegates for the same target and method compare equal.
    /// </summary>
    private void UnInitialize()
    {
        ViewList.Clear();
        if (this.PresentationModel != null)
        {
            PresentationModel.CapturedStart -= new CapturedStartHandler(PresentationModel_CapturedStart);
            PresentationModel.CapturedImage -= new CapturedImageHandler(PresentationModel_CapturedImage);

            PresentationModel.Dispose();
        }
    }

    /// <summary>
    /// Styles and controls are cleared first, then each tile is unsubscribed, stopped and disposed
    /// before the list is emptied.
    /// </summary>
    private void tableLayoutClear()
    {
        tableLayoutPanel1.ColumnStyles.Clear();
        tableLayoutPanel1.RowStyles.Clear();
        tableLayoutPanel1.Controls.Clear();
      foreach (TileForPreview view in ViewList)
      {
        DisposeTile(view);
      }
      ViewList.Clear();
    }

    /// <summary>
    /// Rebuilds the grid with xChannel columns and yChannel rows of equal absolute size: at the 930
    /// by 533 designer size, a 5 by 5 grid gives cells of 186 by 106 through integer division.
    /// </summary>
    private void PreviewPanelLayOut(int xChannel, int yChannel)
    {
      int xSize, ySize, NumberX, NumberY;
      TileForPreview viewChannel;
      Size cSize = base.Size;

      xSize = cSize.Width / xChannel;
      ySize = base.Size.Height / yChannel;

      tableLayoutClear();

      // create columns
      tableLayoutPanel1.ColumnCount = xChannel;
      for (NumberX = 0; NumberX < xChannel; NumberX++)
      {
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, xSize));
      }

      // NumberX is reused as a running counter, so tiles get 0, 1, 2 and so on across rows,
      // matching their ViewList index.
      NumberX = 0;
      // loop to create panes, rows
      for (NumberY = 0; NumberY < yChannel; NumberY++)
      {
        for (int i = 0; i < xChannel; i++)
        {
          // 새로 생성한다.
          viewChannel = new TileForPreview();
          // Each tile gets the shared connection, the search model and its running index before
          // its events are hooked.
          viewChannel.Initialize(BranelorConnection, PmodPreviewSearch, NumberX, streamSessionID);
          viewChannel.DoLevelUp += new EventHandler(tile_DoLevelUp);
          viewChannel.DoLevelDown += new EventHandler(tile_DoLevelDown);
          viewChannel.PlayModeChanged += new EventHandler(tile_PlayModeChanged);
          viewChannel.SelectionChanged += new EventHandler(tile_SelectionChanged);
          viewChannel.SearchingStatusChanged += new EventHandler(tile_SearchingStatusChanged);
          viewChannel.SearchTimeChanged += new EventHandler(tile_SearchTimeChanged);
          ViewList.Add(viewChannel);
          tableLayoutPanel1.Controls.Add(viewChannel, i, NumberY);

          NumberX += 1;
        }
      }
      // Only a single-tile grid counts as loaded at once; larger grids wait for the last index's
      // image in PresentationModel_CapturedImage.
      allPreviewLoaded = (ViewList.Count > 1) ? false : true;
      // create rows
      tableLayoutPanel1.RowCount = yChannel;
      for (NumberY = 0; NumberY < yChannel; NumberY++)
      {
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, ySize));
      }

      // Rows must be counted before trimming, because ChannelProposition computes the last
      // control's index from RowCount times ColumnCount.
      ChannelProposition();

      OnChangedLevelEvent();
      // The count is passed after trimming, so the capture request covers only the tiles that
      // remain.
      PresentationModel.SetViewListCount(ViewList.Count);
      PresentationModel.SearchCaptureImage();

    }

    /// <summary>
    /// Trims surplus cells: Hour drops the last of 25 leaving 24, Minutes and Second drop the last
    /// two (12 to 10 for Minutes), Minutes10 and Second10 keep all six, and Finally keeps its one.
    /// </summary>
    private void ChannelProposition()
    {
      if (PresentationModel.CurrentLevel == PreviewEnum.Hour)
      {
        TileForPreview trimmedTile = ViewList[ViewList.Count - 1];
        ViewList.RemoveAt(ViewList.Count - 1);
        // Controls were added in order, so index 5 times 5 minus 1, that is 24, is the last cell.
        tableLayoutPanel1.Controls.RemoveAt(tableLayoutPanel1.RowCount * tableLayoutPanel1.ColumnCount - 1);
        DisposeTile(trimmedTile);
      }
      else if (PresentationModel.CurrentLevel == PreviewEnum.Minutes10 || PresentationModel.CurrentLevel == PreviewEnum.Second10)
      {
      }
      else if (PresentationModel.CurrentLevel == PreviewEnum.Minutes || PresentationModel.CurrentLevel == PreviewEnum.Second)
      {
        TileForPreview lastTile = ViewList[ViewList.Count - 1];
        TileForPreview secondLastTile = ViewList[ViewList.Count - 2];
        ViewList.RemoveAt(ViewList.Count - 1);
        ViewList.RemoveAt(ViewList.Count - 1);
        // For a 4 by 3 grid this removes index 11 then 10; after the first removal, 10 is the new
        // last index.
        for (int i = 0; i < 2; i++)
        {
          tableLayoutPanel1.Controls.RemoveAt(tableLayoutPanel1.RowCount * tableLayoutPanel1.ColumnCount - (i + 1));
        }
        DisposeTile(lastTile);
        DisposeTile(secondLastTile);

      }

      ReSize();
    }

    /// <summary>
    /// Unhooks every handler added in PreviewPanelLayOut and stops playback before disposing the
    /// tile.
    /// </summary>
    private void DisposeTile(TileForPreview view)
    {
      view.DoLevelUp -= new EventHandler(tile_DoLevelUp);
      view.DoLevelDown -= new EventHandler(tile_DoLevelDown);
      view.PlayModeChanged -= new EventHandler(tile_PlayModeChanged);
      view.SelectionChanged -= new EventHandler(tile_SelectionChanged);
      view.SearchingStatusChanged -= new EventHandler(tile_SearchingStatusChanged);
      view.SearchTimeChanged -= new EventHandler(tile_SearchTimeChanged);
      if (view.IsPlaying)
      {
        view.StopPlay();
      }
      view.Dispose();
    }

    /// <summary>
    /// Each level builder sets the presentation model's level first, because ChannelProposition and
    /// the capture request read it during the rebuild.
    /// </summary>
    private void PreviewLevel1()
    {
      PresentationModel.CurrentLevel = PreviewEnum.Hour;

      PreviewPanelLayOut(5, 5);
    }

    private void PreviewLevel2()
    {
      PresentationModel.CurrentLevel = PreviewEnum.Minutes10;

      PreviewPanelLayOut(3, 2);
    }

    private void PreviewLevel3()
    {
      PresentationModel.CurrentLevel = PreviewEnum.Minutes;

      PreviewPanelLayOut(4, 3);
    }

    private void PreviewLevel4()
    {
      PresentationModel.CurrentLevel = PreviewEnum.Second10;

      PreviewPanelLayOut(3, 2);
    }

    /// <summary>
    /// Builds the single-tile Finally view, reached from Second10 by LevelChange() and from a
    /// request for Second.
    /// </summary>
    private void PreviewLevel6()
    {
      PresentationModel.CurrentLevel = PreviewEnum.Finally;

      PreviewPanelLayOut(1, 1);
    }

    /// <summary>
    /// Runs the size handler directly, so styles and tile resolutions follow a rebuild or a
    /// stretching change without waiting for a resize.
    /// </summary>
    private void ReSize()
    {
      tableLayoutPanel1_SizeChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Marks only the tile whose channel matches as selected; passing -1 clears every selection.
    /// </summary>
    private void UpdateTile(int channel)
    {
        foreach (TileForPreview viewForm in ViewList)
        {
          viewForm.Selected = (viewForm.Channel == channel) ? true : false;
        }

        // Listeners hear of the selection only once all images are in, or when the selection is
        // being cleared.
        if (this.allPreviewLoaded || channel < 0)
        {
            OnChangedSelectedTile();
        }
        Invalidate();
    }
    #endregion

    #region 대기화면 표시
    /// <summary>
    /// Closes any earlier form before creating a new one; ShowDialog blocks until the form is
    /// closed, so Focus runs only afterwards.
    /// </summary>
    private void ShowWaitingForm()
    {
      if (waitingForm != null)
      {
        waitingForm.Close();
      }

      waitingForm = new WaitingForm();
      waitingForm.ButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
      waitingForm.VisibleButtons = true;
      waitingForm.CaptionText = "Loading Data";
      waitingForm.DefaultResult = DialogResult.Cancel;
      waitingForm.SetTitle( "Please wait, Data Loading..");
      waitingForm.StartPosition = FormStartPosition.CenterParent;
      waitingForm.ShowDialog();
      waitingForm.Focus();
    }

    private void HideWaitingForm()
    {
      if (waitingForm != null)
      {
        waitingForm.Close();
      }
    }
    #endregion

    #region Override
    /// <summary>
    /// UnInitialize runs whether or not disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      UnInitialize();

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Public Section
    /// <summary>
    /// Must precede the other public calls, since the properties and commands read
    /// PresentationModel, which is null until Initialize sets it here.
    /// </summary>
    public void LoadData(
        BRANELORConnection branelorConnect, 
              IPmodPreviewPanel pmodPreviewPanel, 
              IPmodPreviewSearch pmodPreviewSearch,
        int sessionID
        )
    {
      this.streamSessionID = sessionID;
      BranelorConnection = branelorConnect;
      PmodPreviewSearch = pmodPreviewSearch;
      Initialize(pmodPreviewPanel);
      PreviewLevel1();
    }

    /// <summary>
    /// Changing device always restarts at the Hour grid with the new search time.
    /// </summary>
    public void SetDevice(Device device, DateTime searchDateTime)
    {
      PresentationModel.SelectedDevice = device;
      PresentationModel.SearchDatetime = searchDateTime;
      PreviewLevel1();
    }

    /// <summary>
    /// Rebuilds the current level around the new time; the Finally view keeps its tile and only
    /// stops and repositions it, and Second does nothing.
    /// </summary>
    public void SetSearchTime(DateTime searchDateTime)
    {
      PresentationModel.SearchDatetime = searchDateTime;
      switch (CurrentLevel)
      {
        case PreviewEnum.Hour:
          PreviewLevel1();
          break;
        case PreviewEnum.Minutes10:
          PreviewLevel2();
          break;
        case PreviewEnum.Minutes:
          PreviewLevel3();
          break;
        case PreviewEnum.Second10:
          PreviewLevel4();
          break;
        case PreviewEnum.Finally:
          ViewList[0].StopPlay();
          ViewList[0].SetPlaybackTime(searchDateTime);
          break;
        case PreviewEnum.Second:
          break;
      }
    }

    /// <summary>
    /// Outside Finally, plays the selected tile, or tile 0 for an out-of-range selection, only if
    /// it already has a preview image.
    /// </summary>
    public void PlayForward(Device audioDevice)
    {
        if (PresentationModel.CurrentLevel != PreviewEnum.Finally)
        {
            if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
            {
                if (ViewList[0].HavePreviewImage)
                {
                    ViewList[0].MultiPlayForward(PlaySpeed, audioDevice);
                }
            }
            else
            {
                if (ViewList[PresentationModel.SelectedChannel].HavePreviewImage)
                {
                    ViewList[PresentationModel.SelectedChannel].MultiPlayForward(PlaySpeed, audioDevice);
                }
            }
        }
        else
        {
            // In Finally mode the single tile plays directly with the given audio device.
            ViewList[0].PlayForward(PlaySpeed, -1, audioDevice);
        }
    }

    public void PlayStop()
    {
      if (PresentationModel.CurrentLevel != PreviewEnum.Finally)
      {
        // With no selection nothing is stopped outside Finally; an index past the end falls back
        // to tile 0.
        if (PresentationModel.SelectedChannel >= 0)
        {
          ViewList[ViewList.Count <= PresentationModel.SelectedChannel ? 0 : PresentationModel.SelectedChannel].StopPlay();
        }
      }
      else
      {
        ViewList[0].StopPlay();
      }
    }

    public void AllStop()
    {
      foreach (TileForPreview view in ViewList)
      {
        view.StopPlay();
      }
    }

    /// <summary>
    /// A playing tile is stopped first, then started backward at the current speed.
    /// </summary>
    public void BackPlayForward()
    {
      if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
      {
        if (ViewList[0].IsPlaying)
        {
          ViewList[0].StopPlay();
        }

        ViewList[0].PlayBackward(PlaySpeed);
      }
      else
      {
        if (ViewList[PresentationModel.SelectedChannel].IsPlaying)
        {
          ViewList[PresentationModel.SelectedChannel].StopPlay();
        }

        ViewList[PresentationModel.SelectedChannel].PlayBackward(PlaySpeed);
      }
    }

    public void SeekNextFrame()
    {
      if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
      {
        ViewList[0].SeekNextFrame();
      }
      else
      {
        ViewList[PresentationModel.SelectedChannel].SeekNextFrame();
      }
    }

    public void SeekPreviousFrame()
    {
      if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
      {
        ViewList[0].SeekPreviousFrame();
      }
      else
      {
        ViewList[PresentationModel.SelectedChannel].SeekPreviousFrame();
      }
    }

    /// <summary>
    /// The speed is stored before being applied, so later play calls reuse it even if the target
    /// tile changes.
    /// </summary>
    public void SetPlaybackSpeed(int percent)
    {
      PlaySpeed = percent;
      if (PresentationModel.SelectedChannel < 0 || ViewList.Count <= PresentationModel.SelectedChannel)
      {
        ViewList[0].SetPlaybackSpeed(PlaySpeed);
      }
      else
      {
        ViewList[PresentationModel.SelectedChannel].SetPlaybackSpeed(PlaySpeed);
      }
    }

    /// <summary>
    /// Always acts on tile 0, the only tile in Finally mode.
    /// </summary>
    public void SetActualSize(int value)
    {
        ViewList[0].SetActualSize(value);
    }

    /// <summary>
    /// Jumps straight to a level; IsLevelUp comes from comparing the enum's underlying values.
    /// Second builds the Finally view, and Finally or unlisted values rebuild nothing.
    /// </summary>
    public void LevelChange(PreviewEnum changePreview)
    {
      if (changePreview > CurrentLevel)
      {
        PresentationModel.IsLevelUp = true;
      }
      else
      {
        PresentationModel.IsLevelUp = false;
      }

      switch (changePreview)
      {
        case PreviewEnum.Hour:
          PreviewLevel1();
          break;
        case PreviewEnum.Minutes10:
          PreviewLevel2();
          break;
        case PreviewEnum.Minutes:
          PreviewLevel3();
          break;
        case PreviewEnum.Second10:
          PreviewLevel4();
          break;
        case PreviewEnum.Second:
          PreviewLevel6();
          break;
      }
    }

    /// <summary>
    /// Steps one level finer; at Finally or Second nothing is rebuilt, though IsLevelUp is still
    /// set.
    /// </summary>
    public void LevelChange()
    {
      PresentationModel.IsLevelUp = true;
      switch (CurrentLevel)
      {
        case PreviewEnum.Hour:
          PreviewLevel2();
          break;
        case PreviewEnum.Minutes10:
          PreviewLevel3();
          break;
        case PreviewEnum.Minutes:
          PreviewLevel4();
          break;
        case PreviewEnum.Second10:
          PreviewLevel6();
          break;
      }
    }

    /// <summary>
    /// Steps one level coarser; Hour and Second stay as they are.
    /// </summary>
    public void ReverseLevelChange()
    {
      PresentationModel.IsLevelUp = false;
      switch (CurrentLevel)
      {
        case PreviewEnum.Minutes10:
          PreviewLevel1();
          break;
        case PreviewEnum.Minutes:
          PreviewLevel2();
          break;
        case PreviewEnum.Second10:
          PreviewLevel3();
          break;
        case PreviewEnum.Finally:
          PreviewLevel4();
          break;
        case PreviewEnum.Hour:
        case PreviewEnum.Second:
          break;
      }
    }
    #endregion

    #region Event Section
    /// <summary>
    /// Fills the tile at the given index with the device, level and start time; in Finally mode
    /// playback starts at once without an audio device.
    /// </summary>
    private void PresentationModel_CapturedStart(int channel, DateTime startTime)
    {
      ViewList[channel].LoadData(PresentationModel.SelectedDevice, PresentationModel.CurrentLevel, startTime);
      if (PresentationModel.CurrentLevel == PreviewEnum.Finally)
      {
        ViewList[channel].PlayForward(PlaySpeed, -1, null);
      }
    }

    /// <summary>
    /// Hands the captured image and its time to the tile at the same index.
    /// </summary>
    private void PresentationModel_CapturedImage(int channel)
    {
      ViewList[channel].SetPreviewImage(
        PresentationModel.GetChannelImage(channel),
        PresentationModel.GetChannelImageTime(channel));

      // Arrival of the last index marks the grid as loaded and re-applies the current selection,
      // which then notifies listeners.
      if (channel == ViewList.Count - 1)
      {
          this.allPreviewLoaded = true;

          if (PresentationModel.SelectedChannel >= 0)
          {
              UpdateTile(PresentationModel.SelectedChannel);
          }
      }
    }

    private void tile_DoLevelUp(object sender, EventArgs e)
    {
      TileForPreview tile = sender as TileForPreview;

      if (ViewList.Count <= 0)
      {
        return;
      }

      // The start time is read before LevelChange, which clears ViewList and disposes this tile.
      PresentationModel.SearchDatetime = ViewList[tile.Channel].StartTime;
      LevelChange();
      // Finally has a single tile, so it is selected; other levels start with no selection.
      int nextChannelId = CurrentLevel == PreviewEnum.Finally ? 0 : -1;
      PresentationModel.SelectedChannel = nextChannelId;
      UpdateTile(nextChannelId);
    }

    /// <summary>
    /// Same as drilling in, but one level coarser and always ending with no selection.
    /// </summary>
    private void tile_DoLevelDown(object sender, EventArgs e)
    {
      TileForPreview tile = sender as TileForPreview;

      if (ViewList.Count <= 0)
      {
        return;
      }

      PresentationModel.SearchDatetime = ViewList[tile.Channel].StartTime;
      ReverseLevelChange();
      PresentationModel.SelectedChannel = -1;
      UpdateTile(-1);
    }

    private void tile_PlayModeChanged(object sender, EventArgs e)
    {
      OnPlayModeChanged();
    }

    private void tile_SelectionChanged(object sender, EventArgs e)
    {
        TileForPreview tile = sender as TileForPreview;

        // Only a tile becoming selected is handled.
        if (!tile.Selected)
        {
            return;
        }

        if (PresentationModel.SelectedChannel != tile.Channel)
        {
            // An ongoing search on the previously selected tile is ended before the selection
            // moves.
            if (PresentationModel.SelectedChannel >= 0 && this.ViewList.Count > PresentationModel.SelectedChannel && ViewList[PresentationModel.SelectedChannel].IsSearching)
            {
                this.ViewList[PresentationModel.SelectedChannel].EndSearch();
            }

            PresentationModel.SelectedChannel = tile.Channel;
        }

        UpdateTile(tile.Channel);
    }

    /// <summary>
    /// Keeps the presentation model's play-channel set in step with which tiles are searching.
    /// </summary>
    private void tile_SearchingStatusChanged(object sender, EventArgs e)
    {
      TileForPreview tile = sender as TileForPreview;

      if (tile.IsSearching)
      {
        PresentationModel.AddPlayChannel(tile.Channel);
      }
      else
      {
        PresentationModel.RemovePlayChannel(tile.Channel);
      }
    }

    private void tile_SearchTimeChanged(object sender, EventArgs e)
    {
      TileForPreview tile = sender as TileForPreview;

      // DateTime.MinValue marks a cleared search time and is not forwarded.
      if (tile.SearchTime == DateTime.MinValue)
      {
        return;
      }

      OnChangedSeekTime(tile);
    }

    #region tableLayoutPanel1_SizeChanged

    /// <summary>
    /// Sizes cells to the panel: with stretching each cell takes its full share, without it a wide
    /// cell is narrowed to 1.5 times its height and a tall one is shortened to its width over 1.5.
    /// </summary>
    private void tableLayoutPanel1_SizeChanged(object sender, EventArgs e)
    {
      // Skipped while the designer hosts the control.
      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
      {
        return;
      }

      int xSize, ySize;
      Size cSize = base.Size;

      xSize = cSize.Width / tableLayoutPanel1.ColumnCount;
      ySize = base.Size.Height / tableLayoutPanel1.RowCount;

      foreach (ColumnStyle style in tableLayoutPanel1.ColumnStyles)
      {
        // Sizes of 1 or less are ignored, leaving the style unchanged.
        if (xSize > 1)
        {
          if (allowStretching)
          {
            style.Width = xSize;
          }
          else
          {
            if (xSize > ySize)
            {
              // Example, 5 by 5 grid at 930 by 533: cells are 186 by 106, and 106 times 1.5 is
              // 159, which is narrower, so width becomes 159 and height stays 106.
              if ((int)(ySize * ratio) > xSize)
              {
                style.Width = xSize;
              }
              else
              {
                style.Width = (int)(ySize * ratio);
              }
            }
            else
            {
              style.Width = xSize;
            }
          }
        }
      }
      foreach (RowStyle style in tableLayoutPanel1.RowStyles)
      {
        if (ySize > 1)
        {
          if (allowStretching)
          {
            style.Height = ySize;
          }
          else
          {
            if (xSize > ySize)
            {
              style.Height = ySize;
            }
            else
            {
              // Example, 3 by 2 grid at 930 by 800: cells are 310 by 400, so width stays 310 and
              // height becomes 310 divided by 1.5, that is 206.
              style.Height = (int)(xSize / ratio);
            }
          }
        }
      }

      foreach (TileForPreview view in ViewList)
      {
        if (allowStretching)
        {
          if (xSize > 1 && ySize > 1)
          {
            view.SetResolution(xSize - 1, ySize - 1);
          }
        }
        else
        {
          if (xSize > 1 && ySize > 1)
          {
            // Without stretching, every tile takes the first column and row sizes, which all cells
            // share; with stretching, one pixel is taken off both width and height.
            view.SetResolution((int)tableLayoutPanel1.ColumnStyles[0].Width, (int)tableLayoutPanel1.RowStyles[0].Height);
          }
        }
      }
    }
    #endregion
    #endregion
  }
}

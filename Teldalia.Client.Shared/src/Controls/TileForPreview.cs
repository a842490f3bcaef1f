using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls
{
  /// <summary>
  /// One tile of the PreviewPanel: the span of recorded video of one device that starts at
  /// StartTime and lasts one step of its preview level (an hour, ten minutes, a minute, ten
  /// seconds). It shows the span's preview image until it is played; playing opens its own
  /// SearchView on the stream session it was given and plays the span there. A click selects it,
  /// a double click asks for the finer level (DoLevelUp), a right click for the coarser one
  /// (DoLevelDown).
  /// </summary>
  public class TileForPreview : XtraUserControl
  {
    private BRANELORConnection connection;
    private IPmodPreviewSearch pmodPreviewSearch;
    private int channel;
    private int streamSessionID = -1;
    private Device device;
    private PreviewEnum level;
    private DateTime startTime;
    private DateTime searchTime = DateTime.MinValue;
    private Image previewImage;
    private DateTime previewImageTime;
    private bool selected;
    private bool isSearching;
    private int playSpeed = 100;
    private SearchView displayControl;
    private ActualSizeController actualSizeController = new ActualSizeController();

    public event EventHandler DoLevelUp;
    public event EventHandler DoLevelDown;
    public event EventHandler PlayModeChanged;
    public event EventHandler SelectionChanged;
    public event EventHandler SearchingStatusChanged;
    public event EventHandler SearchTimeChanged;

    public TileForPreview()
    {
      BackColor = Color.Black;
      Margin = new Padding(0);
      DoubleBuffered = true;
      displayControl = new SearchView();
      displayControl.LayoutString = "1;";
      displayControl.Dock = DockStyle.Fill;
      displayControl.Visible = false;
      displayControl.TileClick += displayControl_TileClick;
      displayControl.TileDoubleClick += displayControl_TileDoubleClick;
      displayControl.TileRightClick += displayControl_TileRightClick;
      displayControl.PlayModeChanged += displayControl_PlayModeChanged;
      displayControl.StreamTimeChanged += displayControl_StreamTimeChanged;
      actualSizeController.DisplayControl = displayControl;
      Controls.Add(displayControl);
    }

    #region Properties
    public int Channel
    {
      get { return channel; }
    }

    public SearchView DisplayControl
    {
      get { return displayControl; }
    }

    public DateTime StartTime
    {
      get { return startTime; }
    }

    /// <summary>
    /// The time the played span has reached; DateTime.MinValue while the tile is not searching.
    /// </summary>
    public DateTime SearchTime
    {
      get { return searchTime; }
    }

    public bool HavePreviewImage
    {
      get { return previewImage != null; }
    }

    public DateTime PreviewImageTime
    {
      get { return previewImageTime; }
    }

    public bool Selected
    {
      get { return selected; }
      set
      {
        if (selected == value)
        {
          return;
        }
        selected = value;
        displayControl.SelectionColor = selected ? Color.Orange : Color.Black;
        Invalidate();
        if (SelectionChanged != null)
        {
          SelectionChanged(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// True from the first play, seek or frame step until EndSearch: the tile's display shows the
    /// span's video instead of its preview image.
    /// </summary>
    public bool IsSearching
    {
      get { return isSearching; }
    }

    public bool IsPlaying
    {
      get { return PlayMode != PlayModeEnum.None; }
    }

    public PlayModeEnum PlayMode
    {
      get { return isSearching ? displayControl.PlayMode : PlayModeEnum.None; }
    }

    /// <summary>
    /// The length of the span of one tile at its level; zero at Second and Finally, where the
    /// tile plays on without an end.
    /// </summary>
    private TimeSpan Span
    {
      get
      {
        switch (level)
        {
          case PreviewEnum.Hour:
            return TimeSpan.FromHours(1);
          case PreviewEnum.Minutes10:
            return TimeSpan.FromMinutes(10);
          case PreviewEnum.Minutes:
            return TimeSpan.FromMinutes(1);
          case PreviewEnum.Second10:
            return TimeSpan.FromSeconds(10);
        }
        return TimeSpan.Zero;
      }
    }
    #endregion

    #region Public Section
    /// <summary>
    /// A sessionID of -1 lets the tile's display open a search session of its own when it first
    /// plays.
    /// </summary>
    public void Initialize(BRANELORConnection branelorConnection, IPmodPreviewSearch pmodPreviewSearch, int channel, int sessionID)
    {
      this.connection = branelorConnection;
      this.pmodPreviewSearch = pmodPreviewSearch;
      this.channel = channel;
      this.streamSessionID = sessionID;
      if (pmodPreviewSearch != null)
      {
        pmodPreviewSearch.ResetResizeHandler += pmodPreviewSearch_ResetResizeHandler;
      }
    }

    /// <summary>
    /// The device and span the tile shows; a tile that was searching ends its search first.
    /// </summary>
    public void LoadData(Device device, PreviewEnum level, DateTime startTime)
    {
      if (isSearching)
      {
        EndSearch();
      }
      this.device = device;
      this.level = level;
      this.startTime = startTime;
      Invalidate();
    }

    public void SetPreviewImage(Image image, DateTime imageTime)
    {
      previewImage = image;
      previewImageTime = imageTime;
      Invalidate();
    }

    public void SetResolution(int width, int height)
    {
      Size = new Size(width, height);
    }

    /// <summary>
    /// Plays the tile's span forward from its start (or from where it stands while searching),
    /// stopping at the span's end.
    /// </summary>
    public void MultiPlayForward(int speed, Device audioDevice)
    {
      int limitSeconds = Span == TimeSpan.Zero ? -1 : (int)Span.TotalSeconds;
      PlayForward(speed, limitSeconds, audioDevice);
    }

    /// <summary>
    /// limitSeconds counts from the tile's start; -1 plays on without an end.
    /// </summary>
    public void PlayForward(int speed, int limitSeconds, Device audioDevice)
    {
      if (!StartSearch())
      {
        return;
      }
      SetPlaybackSpeed(speed);
      if (limitSeconds < 0)
      {
        if (audioDevice != null)
          displayControl.PlayForward(audioDevice);
        else
          displayControl.PlayForward();
      }
      else
      {
        DateTime limitTime = startTime.AddSeconds(limitSeconds);
        if (audioDevice != null)
          displayControl.PlayForward(limitTime, audioDevice);
        else
          displayControl.PlayForward(limitTime);
      }
    }

    /// <summary>
    /// Plays backward down to the tile's start.
    /// </summary>
    public void PlayBackward(int speed)
    {
      if (!StartSearch())
      {
        return;
      }
      SetPlaybackSpeed(speed);
      displayControl.PlayBackward(startTime);
    }

    public void StopPlay()
    {
      if (isSearching)
      {
        displayControl.StopPlay();
      }
    }

    public void SetPlaybackTime(DateTime time)
    {
      if (!StartSearch())
      {
        return;
      }
      displayControl.SeekTime(time, true);
      SetSearchTime(time);
    }

    public void SeekNextFrame()
    {
      if (StartSearch())
      {
        displayControl.NextFrame();
      }
    }

    public void SeekPreviousFrame()
    {
      if (StartSearch())
      {
        displayControl.PreviousFrame();
      }
    }

    public void SetPlaybackSpeed(int percent)
    {
      playSpeed = percent;
      if (isSearching)
      {
        displayControl.SetPlaybackSpeed(percent);
      }
    }

    /// <summary>
    /// The percent of the picture's own size the playing video is shown at (100: actual size).
    /// </summary>
    public void SetActualSize(int value)
    {
      if (isSearching)
      {
        actualSizeController.ResizeRate = value;
      }
    }

    /// <summary>
    /// Stops the span's video and shows the preview image again.
    /// </summary>
    public void EndSearch()
    {
      if (!isSearching)
      {
        return;
      }
      displayControl.UninitDisplayControl();
      displayControl.Visible = false;
      isSearching = false;
      searchTime = DateTime.MinValue;
      OnSearchingStatusChanged();
      OnPlayModeChanged();
    }

    /// <summary>
    /// The picture the tile shows: the frame of its video while searching, else a copy of its
    /// preview image (null without one).
    /// </summary>
    public Image SaveImage()
    {
      if (isSearching)
      {
        DateTime imageTime;
        return displayControl.SaveImageForSelectedTile(out imageTime);
      }
      return previewImage == null ? null : new Bitmap(previewImage);
    }
    #endregion

    #region Private Section
    /// <summary>
    /// Opens the tile's display on its session and starts the device's video sought to the tile's
    /// start.
    /// </summary>
    private bool StartSearch()
    {
      if (isSearching)
      {
        return true;
      }
      if (connection == null || device == null || device.Camera == null)
      {
        return false;
      }
      displayControl.Visible = true;
      if (!displayControl.InitDisplayControl(connection, streamSessionID, false, true))
      {
        displayControl.Visible = false;
        return false;
      }
      actualSizeController.InitializeController(displayControl.VideoManager);
      if (!displayControl.StartVideoInSpecifiedTile(device.Camera, new Point(1, 1), true))
      {
        displayControl.UninitDisplayControl();
        displayControl.Visible = false;
        return false;
      }
      displayControl.SetPlaybackSpeed(playSpeed);
      displayControl.SeekTime(startTime, true);
      isSearching = true;
      SetSearchTime(startTime);
      OnSearchingStatusChanged();
      return true;
    }

    private void SetSearchTime(DateTime time)
    {
      if (searchTime == time)
      {
        return;
      }
      searchTime = time;
      if (SearchTimeChanged != null)
      {
        SearchTimeChanged(this, EventArgs.Empty);
      }
    }

    private void OnSearchingStatusChanged()
    {
      if (SearchingStatusChanged != null)
      {
        SearchingStatusChanged(this, EventArgs.Empty);
      }
    }

    private void OnPlayModeChanged()
    {
      if (PlayModeChanged != null)
      {
        PlayModeChanged(this, EventArgs.Empty);
      }
    }

    private string TimeText
    {
      get
      {
        if (startTime == DateTime.MinValue)
        {
          return string.Empty;
        }
        switch (level)
        {
          case PreviewEnum.Hour:
          case PreviewEnum.Minutes10:
          case PreviewEnum.Minutes:
            return startTime.ToString("HH:mm");
        }
        return startTime.ToString("HH:mm:ss");
      }
    }

    private void pmodPreviewSearch_ResetResizeHandler(object sender, EventArgs e)
    {
      actualSizeController.ResetResize();
    }

    private void displayControl_TileClick(object sender, TileBinding tileBinding, EventArgs e)
    {
      Selected = true;
    }

    private void displayControl_TileDoubleClick(object sender, TileBinding tileBinding, EventArgs e)
    {
      if (DoLevelUp != null)
      {
        DoLevelUp(this, EventArgs.Empty);
      }
    }

    private void displayControl_TileRightClick(object sender, TileBinding tileBinding, MouseEventArgs e)
    {
      if (DoLevelDown != null)
      {
        DoLevelDown(this, EventArgs.Empty);
      }
    }

    private void displayControl_PlayModeChanged(object sender, EventArgs e)
    {
      OnPlayModeChanged();
    }

    private void displayControl_StreamTimeChanged(object sender, StreamStatusEventArgs e)
    {
      if (isSearching)
      {
        SetSearchTime(e.DateTime);
      }
    }
    #endregion

    #region Override
    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      if (e.Button == MouseButtons.Left)
      {
        Selected = true;
      }
      else if (e.Button == MouseButtons.Right)
      {
        displayControl_TileRightClick(this, null, e);
      }
    }

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
      base.OnMouseDoubleClick(e);
      if (e.Button == MouseButtons.Left)
      {
        displayControl_TileDoubleClick(this, null, e);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Rectangle bounds = ClientRectangle;
      if (previewImage != null)
      {
        e.Graphics.DrawImage(previewImage, bounds);
      }
      TextRenderer.DrawText(e.Graphics, TimeText, Font, new Point(3, 3), Color.White);
      if (selected)
      {
        using (Pen pen = new Pen(Color.Orange, 2))
        {
          e.Graphics.DrawRectangle(pen, 1, 1, bounds.Width - 2, bounds.Height - 2);
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        EndSearch();
        if (pmodPreviewSearch != null)
        {
          pmodPreviewSearch.ResetResizeHandler -= pmodPreviewSearch_ResetResizeHandler;
        }
        actualSizeController.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
  }
}

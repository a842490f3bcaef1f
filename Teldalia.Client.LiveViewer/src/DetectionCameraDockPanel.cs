/*
 * Shows live video from the cameras that share a metadata group with a selected tracking camera,
 * and lets the user switch those cameras between automatic tracking and manual on-screen PTZ
 * control. LoadData must run first: it stores the presentation model that DataModel reads from,
 * initializes the video display and PTZ controller once, and then assigns SelectedCamera. That
 * setter stops all playback, checks that the camera is a tracking member of a group, and starts
 * the group's other cameras in successive tiles. The Auto and Manual buttons write the tracking
 * mode onto those other members. Dock changes of the parent panel rearrange the buttons and video
 * into a row or a column.
 */
namespace Teldalia.Client.LiveViewer
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraBars.Docking;
  using DevExpress.XtraEditors;
  using Teldalia.Client.PresentationModel;
  using Teldalia.Client.Shared;
  using Teldalia.Client.Shared.Controls;
  using Teldalia.Client.Shared.Pages;
  using Teldalia.Common.Entities;
  using Teldalia.Common.Data;
  using Teldalia.Client.Shared.Controls.DisplayControl;

  /// <summary>
  /// 探针自跟踪界面
  /// </summary>
  public class DetectionCameraDockPanel : TeldaliaPageBase
  {
    #region Fields

    /// <summary>
    /// 自跟踪界面模块展现模型
    /// </summary>
    private PmodLiveViewer pmodLiveViewer;

    /// <summary>
    /// 当前选中的摄像机
    /// </summary>
    private Camera selectedCamera;

    /// <summary>
    /// 当前选中的探针设备中包含的所有摄像机
    /// </summary>
    private Device metadataGroup;

    /// <summary>
    /// 父容器
    /// </summary>
    private DockPanel parentDockPanel;

    /// <summary>
    /// Owns screenPTZController1, which is created with this container, and is disposed in Dispose.
    /// </summary>
    private IContainer components;

    private LiveView liveView1;

    private ScreenPTZController screenPTZController1;

    private FlowLayoutPanel flowLayoutPanel2;

    private CheckButton butAuto;

    private CheckButton butManual;

    private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;

    #endregion
    
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the DetectionCameraDockPanel class.
    /// </summary>
    public DetectionCameraDockPanel()
        : this(null)
    {}

    /// <summary>
    /// Initializes a new instance of the DetectionCameraDockPanel class.
    /// </summary>
    /// <param name="panel">横竖布局父容器</param>
    public DetectionCameraDockPanel(DockPanel panel)
    {
      // Controls must exist before any layout handler can move them.
      this.InitializeComponent();
      this.parentDockPanel = panel;
      // The parameterless constructor passes null, so no handler is attached and the horizontal
      // designer layout stays fixed.
      if (this.parentDockPanel != null)
      {
        this.parentDockPanel.DockChanged += new EventHandler(Parent_DockChanged);
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// 当前选中的摄像机
    /// </summary>
    protected Camera SelectedCamera
    {
      get
      {
        return this.selectedCamera;
      }

      set
      {
        // Assigning the current camera again returns here, so its playback is not restarted.
        if (this.selectedCamera == value)
        {
          return;
        }

        // 停止当前已在播放的所有摄像机
        this.liveView1.StopAllVideo();

        // 取消当前所有选择
        this.selectedCamera = null;
        // The selection is cleared before validation, so each early return below leaves no camera,
        // HaveAssignedCamera becomes false and UpdateButtonControls disables the buttons.
        this.metadataGroup = null;

        // 设置为空状态，则表示没有选中摄像机
        if (value == null)
        {
          return;
        }

        // 查找摄像机是否是探针的摄像机
        MetadataGroupMember member = DataModel.MetadataGroupMembers.Find(
            EntityField.MetadataGroupMember_CameraID,
            value.ID);
        // A camera that is not a member of any metadata group cannot be selected.
        if (member == null)
        {
          return;
        }

        // 查找该摄像机是否为探针的跟踪摄像机
        if (!member.TrackingMemberSetting.IsTrackingCamera)
        {
          return;
        }

        // 设置当前摄像机
        this.selectedCamera = value;
        this.metadataGroup = member.Device;
        // Manual is the default. Both buttons share GroupIndex 0, so the loop below replaces this
        // with Auto if it finds an auto-tracking member. Only the Click handlers call
        // ChangeVideoDetectionModel, so these assignments just show the stored mode.
        this.butManual.Checked = true;

        // 显示探针关联的其他所有摄像机
        foreach (var other in this.metadataGroup.MetadataGroupMembers)
        {
          // The tracking camera itself gets no tile. For example, a group of the tracking camera
          // plus two others fills two tiles.
          if (other == member)
          {
            continue;
          }

          this.liveView1.StartVideoInNextTile(other.Camera, false);

          // 任一其他摄像机处于自动跟踪模式时，选中自动按钮
          if (other.TrackingMemberSetting.IsAutoTrackingMode)
          {
            this.butAuto.Checked = true;
          }
        }
      }
    }

    /// <summary>
    /// 数据Model
    /// </summary>
    protected DataModel DataModel
    {
      // Depends on pmodLiveViewer, which is set only by LoadData, so this property cannot be used
      // before LoadData runs.
      get { return this.pmodLiveViewer.DataModel; }
    }

    /// <summary>
    /// 是否已经关联服务端摄像机
    /// </summary>
    protected bool HaveAssignedCamera
    {
      get
      {
        return this.SelectedCamera != null;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Dispose 资源
    /// </summary>
    /// <param name="disposing">TRUE:disposing管理资源，FALSE:不是disposing管理资源</param>
    private void BeforeDisposeComponents(bool disposing)
    {
      // 停止在该控件中播放的摄像机
      this.liveView1.UninitDisplayControl();
    }

    /// <summary>
    /// 更新按钮状态
    /// </summary>
    private void UpdateButtonControls()
    {
      this.butAuto.Enabled = this.HaveAssignedCamera;
      this.butManual.Enabled = this.HaveAssignedCamera;
      // PTZ control is available only when a camera is assigned and Manual is checked.
      // ChangeVideoDetectionModel applies the same rule.
      this.screenPTZController1.Enabled = this.HaveAssignedCamera && this.butManual.Checked;
    }

    /// <summary>
    /// 更改视频分析模式（手动或自动）
    /// </summary>
    /// <param name="auto">是否进行自动分析，即是否不需要进行云台控制</param>
    private void ChangeVideoDetectionModel(bool auto)
    {
      // A single manager is pointed at each member in turn through RelatedEntity, and it is
      // disposed once after the loop. This method reads metadataGroup, which is null when no
      // camera is selected. The buttons that call it are disabled in that state.
      using (MetadataSettingsManager manager = new MetadataSettingsManager(this.DataModel))
      {
        // 对探针中其他摄像机的自跟踪参数进行设置
        foreach (var other in this.metadataGroup.MetadataGroupMembers)
        {
          // Only the other members get the mode; the tracking camera's own setting is left
          // unchanged.
          if (other.Camera == this.selectedCamera)
          {
            continue;
          }

          manager.RelatedEntity = other;
          manager.TrackingMemberSetting.IsAutoTrackingMode = auto;
        }

        this.screenPTZController1.Enabled = !auto;
      }
    }

    /// <summary>
    /// 加载展现模型数据
    /// </summary>
    /// <param name="model">传入的展现模型</param>
    /// <param name="camera">要动作的摄像机</param>
    public void LoadData(PmodLiveViewer model, Camera camera)
    {
      this.pmodLiveViewer = model;

      // Initialization happens only once, so later calls keep the Connection and VideoManager of
      // the first model, even when they pass a different model.
      if (!this.liveView1.IsInitialized)
      {
        this.liveView1.InitDisplayControl(model.Connection, false);
        this.screenPTZController1.InitializeController(model.VideoManager);
      }

      // The selection must be set before the button states are computed, because
      // UpdateButtonControls reads both the selection and butManual.Checked.
      this.SelectedCamera = camera;
      this.UpdateButtonControls();
    }

    #endregion

    #region Event Handler Methods

    private void butAuto_Click(object sender, EventArgs e)
    {
      this.ChangeVideoDetectionModel(true);
    }

    private void butManual_Click(object sender, EventArgs e)
    {
      this.ChangeVideoDetectionModel(false);
    }

    /// <summary>
    /// Handel The DockPanel DockChanged Event
    /// </summary>
    /// <param name="sender">Object Inistance</param>
    /// <param name="e">Parameter Inistance</param>
    private void Parent_DockChanged(object sender, EventArgs e)
    {
      var panel = sender as DockPanel;
      // A floating panel keeps whatever layout it had last.
      if (panel.Dock == DockingStyle.Float)
      {
        return;
      }

      // 目前不考虑嵌套布局中，Tab容器布局的情况
      DockingStyle style = panel.Dock == DockingStyle.Fill ? panel.ParentPanel.Dock : panel.Dock;
      // Any other docking style leaves the current arrangement unchanged.
      switch (style)
      {
        case DockingStyle.Top:      // 水平布局，水平放置FlowLayoutControl，水平尺寸为100%
        case DockingStyle.Bottom:
          // Adding a control that is already in the table moves it to the given cell. The styles
          // are then cleared and rebuilt, so the button strip sizes to its content and the video
          // takes the rest of the width.
          this.teldaliaTableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
          this.teldaliaTableLayoutPanel1.Controls.Add(this.liveView1, 1, 0);
          this.teldaliaTableLayoutPanel1.ColumnCount = 2;
          this.teldaliaTableLayoutPanel1.ColumnStyles.Clear();
          this.teldaliaTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
          this.teldaliaTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
          this.teldaliaTableLayoutPanel1.RowCount = 1;
          this.teldaliaTableLayoutPanel1.RowStyles.Clear();
          this.teldaliaTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
          break;
        case DockingStyle.Left:     // 垂直布局，垂直放置FlowLayoutControl，垂直尺寸为100%
        case DockingStyle.Right:
          // Vertical arrangement: the buttons sit in an auto-sized top row and the video fills the
          // row below.
          this.teldaliaTableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
          this.teldaliaTableLayoutPanel1.Controls.Add(this.liveView1, 0, 1);
          this.teldaliaTableLayoutPanel1.ColumnCount = 1;
          this.teldaliaTableLayoutPanel1.ColumnStyles.Clear();
          this.teldaliaTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
          this.teldaliaTableLayoutPanel1.RowCount = 2;
          this.teldaliaTableLayoutPanel1.RowStyles.Clear();
          this.teldaliaTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
          this.teldaliaTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
          break;
      }
    }

    #endregion

    #region Other Methods

    /// <summary>
    /// Releases the resources used by the Control.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources;
    /// false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Video is stopped before the child components are disposed. This runs only when disposing
      // is true.
      if (disposing)
      {
        // Video is stopped through liveView1 while it still exists, before the components are
        // disposed.
        this.BeforeDisposeComponents(disposing);
      }
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.liveView1 = new LiveView();
      this.screenPTZController1 = new ScreenPTZController(this.components);
      this.flowLayoutPanel2 = new FlowLayoutPanel();
      this.butAuto = new CheckButton();
      this.butManual = new CheckButton();
      this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
      this.flowLayoutPanel2.SuspendLayout();
      this.teldaliaTableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // liveView1
      // 
      this.liveView1.AllowDrag = true;
      this.liveView1.AllowViewSwitching = false;
      this.liveView1.BackColor = Color.Gainsboro;
      this.liveView1.BaseSize = 2;
      this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
      this.liveView1.CurrentPage = 1;
      this.liveView1.Cursor = Cursors.Cross;
      this.liveView1.Dock = DockStyle.Fill;
      this.liveView1.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
      this.liveView1.IsLocked = false;
      this.liveView1.LayoutString = "2;";
      this.liveView1.Location = new Point(81, 0);
      this.liveView1.Margin = new Padding(0);
      this.liveView1.MaximumChannel = 128;
      this.liveView1.Name = "liveView1";
      this.liveView1.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
      this.liveView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
      this.liveView1.PopupHandler = null;
      this.liveView1.SelectedTile = null;
      this.liveView1.SelectionColor = Color.Transparent;
      this.liveView1.Size = new Size(705, 134);
      this.liveView1.TabIndex = 0;
      // 
      // screenPTZController1
      // 
      this.screenPTZController1.AbsoluteMoveType = AbsoluteMoveType.Software;
      this.screenPTZController1.DisplayControl = this.liveView1;
      this.screenPTZController1.UseControlShiftKey = false;
      this.screenPTZController1.UseMouseWheel = false;
      // 
      // flowLayoutPanel2
      // 
      this.flowLayoutPanel2.AutoSize = true;
      this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.flowLayoutPanel2.Controls.Add(this.butAuto);
      this.flowLayoutPanel2.Controls.Add(this.butManual);
      this.flowLayoutPanel2.Location = new Point(0, 0);
      this.flowLayoutPanel2.Margin = new Padding(0);
      this.flowLayoutPanel2.Name = "flowLayoutPanel2";
      this.flowLayoutPanel2.Size = new Size(81, 58);
      this.flowLayoutPanel2.TabIndex = 1;
      // 
      // butAuto
      // 
      this.butAuto.Appearance.Font = new Font("Tahoma", 9F);
      this.butAuto.Appearance.Options.UseFont = true;
      this.butAuto.GroupIndex = 0;
      this.butAuto.Location = new Point(3, 3);
      this.butAuto.Name = "butAuto";
      this.butAuto.Size = new Size(75, 23);
      this.butAuto.TabIndex = 0;
      this.butAuto.Text = "Auto";
      this.butAuto.Click += new EventHandler(this.butAuto_Click);
      // 
      // butManual
      // 
      this.butManual.Appearance.Font = new Font("Tahoma", 9F);
      this.butManual.Appearance.Options.UseFont = true;
      this.butManual.GroupIndex = 0;
      this.butManual.Location = new Point(3, 32);
      this.butManual.Name = "butManual";
      this.butManual.Size = new Size(75, 23);
      this.butManual.TabIndex = 1;
      this.butManual.Text = "Manual";
      this.butManual.Click += new EventHandler(this.butManual_Click);
      // 
      // teldaliaTableLayoutPanel1
      // 
      this.teldaliaTableLayoutPanel1.ColumnCount = 2;
      this.teldaliaTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.teldaliaTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.teldaliaTableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
      this.teldaliaTableLayoutPanel1.Controls.Add(this.liveView1, 1, 0);
      this.teldaliaTableLayoutPanel1.Dock = DockStyle.Fill;
      this.teldaliaTableLayoutPanel1.Location = new Point(0, 0);
      this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
      this.teldaliaTableLayoutPanel1.RowCount = 1;
      this.teldaliaTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.teldaliaTableLayoutPanel1.Size = new Size(786, 134);
      this.teldaliaTableLayoutPanel1.TabIndex = 2;
      // 
      // DetectionCameraDockPanel
      // 
      this.Appearance.Font = new Font("Tahoma", 9F);
      this.Appearance.Options.UseFont = true;
      this.Controls.Add(this.teldaliaTableLayoutPanel1);
      this.Name = "DetectionCameraDockPanel";
      this.Size = new Size(786, 134);
      this.flowLayoutPanel2.ResumeLayout(false);
      this.teldaliaTableLayoutPanel1.ResumeLayout(false);
      this.teldaliaTableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}

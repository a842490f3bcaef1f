using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public class FormProximityCameras : CustomXtraForm
    {
        private BRANELORConnection _connection;
        private Device _centerDevice;
        private Marker _centerMarker;
        private Boolean _isNewProximityCameras = true;

        private SortedBindingList<ProximityCamera> _proximityCameraList =
            new SortedBindingList<ProximityCamera>();

        private int _selectedIndex;

        public FormProximityCameras()
        {
            InitializeComponent();
        }

        public SortedBindingList<ProximityCamera> ProximityCameraList
        {
            get { return _proximityCameraList; }
        }

        private Control GetLabelName(int index)
        {
            switch (index)
            {
                case 1:
                    return labelName1;
                case 2:
                    return labelName2;
                case 3:
                    return labelName3;
                case 4:
                    return labelName4;
                case 5:
                    return labelName5;
                case 6:
                    return labelName6;
                case 7:
                    return labelName7;
                case 8:
                    return labelName8;
            }

            return labelName1;
        }

        private LiveView GetDisplayControl(int index)
        {
            switch (index)
            {
                case 1:
                    return liveView1;

                case 2:
                    return liveView2;

                case 3:
                    return liveView3;

                case 4:
                    return liveView4;

                case 5:
                    return liveView5;

                case 6:
                    return liveView6;

                case 7:
                    return liveView7;

                case 8:
                    return liveView8;
            }

            return null;
        }

        private SortedBindingList<ProximityCamera> CenterProximityCameras
        {
            get
            {
                SortedBindingList<ProximityCamera> plist = new SortedBindingList<ProximityCamera>();
                foreach (ProximityCamera p in _centerDevice.Camera.ProximityCameras)
                {
                    if (p.ProximityCameraType == ProximityCamera.ProximityCameraTypeEnum.GIS)
                        plist.Add(p);
                }
                return plist;
            }
        }

        public Device CenterDevice
        {
            get { return _centerDevice; }
        }

        public Marker CenterMarker
        {
            get { return _centerMarker; }
        }

        private void InitTreeList()
        {
            lstCameras.UseDefaultSettings = true;
            lstCameras.ShowCheckBoxes = false;
            lstCameras.OptionsView.ShowColumns = false;
            lstCameras.AllowedDisplayTypes.AddRange(new[]
            {
                TeldaliaNodeType.CustomGroup,
                TeldaliaNodeType.VideoServer,
                TeldaliaNodeType.IPCamera,
            });

            lstCameras.AddAllowedDragDropTypes(new List<TeldaliaNodeType>()
            {
                TeldaliaNodeType.IPCamera,
                TeldaliaNodeType.VideoServer,
                TeldaliaNodeType.CustomGroup,
                TeldaliaNodeType.Site,
                TeldaliaNodeType.SiteGroup
            });

            lstCameras.TreeData = _connection.Data.GetView(TeldaliaViewType.SystemView);

            treeListController1.SetTreeList(lstCameras);
            InitCombo();
        }

        private void InitCombo()
        {
            cboViewType.Properties.Columns.Add(new LookUpColumnInfo("DisplayText"));
            cboViewType.Properties.DisplayMember = @"DisplayText";
            cboViewType.Properties.ValueMember = @"Tag";
            List<GenericListItem> items = new List<GenericListItem>();
            items.Add(new GenericListItem(Resources.SystemView, TeldaliaViewType.SystemView));
            items.Add(new GenericListItem(Resources.OrgView, TeldaliaViewType.CustomGroupView));


            cboViewType.Properties.DataSource = items;
            cboViewType.EditValueChanged += cboViewType_EditValueChanged;
            cboViewType.EditValue = TeldaliaViewType.SystemView;
        }

        private void InitDisplayControl(Device centerDevice)
        {
            _centerDevice = centerDevice;

            liveView.InitDisplayControl(_connection);
            liveView.StartVideoInSpecifiedTile(centerDevice.Camera, new Point(1, 1), true);

            liveView1.InitDisplayControl(_connection);
            liveView1.SelectedTileChanged += liveView1_SelectedTileChanged;

            liveView2.InitDisplayControl(_connection);
            liveView2.SelectedTileChanged += liveView2_SelectedTileChanged;

            liveView3.InitDisplayControl(_connection);
            liveView3.SelectedTileChanged += liveView3_SelectedTileChanged;

            liveView4.InitDisplayControl(_connection);
            liveView4.SelectedTileChanged += liveView4_SelectedTileChanged;

            liveView5.InitDisplayControl(_connection);
            liveView5.SelectedTileChanged += liveView5_SelectedTileChanged;

            liveView6.InitDisplayControl(_connection);
            liveView6.SelectedTileChanged += liveView6_SelectedTileChanged;

            liveView7.InitDisplayControl(_connection);
            liveView7.SelectedTileChanged += liveView7_SelectedTileChanged;

            liveView8.InitDisplayControl(_connection);
            liveView8.SelectedTileChanged += liveView8_SelectedTileChanged;

            SortedBindingList<ProximityCamera> list = CenterProximityCameras;
            if (list.Count > 0)
            {
                for (int j = 0; j < 8; ++j)
                {
                    if (j < list.Count)
                    {
                        LiveView display = GetDisplayControl(list[j].Sequence);
                        display.StartVideoInSpecifiedTile(list[j].RelatedCamera, new Point(1, 1), false);
                    }
                }

                _isNewProximityCameras = false;
                foreach (ProximityCamera p in CenterProximityCameras)
                {
                    _proximityCameraList.Add(p.Clone());
                }
            }

            _proximityCameraList.ClearChangeTrackingLists();
            _proximityCameraList.RaiseListChangedEvents = true;
            _proximityCameraList.EnableChangeNotification(true);
            _proximityCameraList.EnableListChangeTracking(true);
        }

        private void SendProximityCameras()
        {
            for (int i = 1; i < 9; i++)
            {
                Device device = null;
                LiveView display = GetDisplayControl(i);
                if (display.TileBindings[0].HasAssignedCamera)
                    device = display.TileBindings[0].AssignedCamera.Device;

                if (_isNewProximityCameras)
                {
                    if (device != null)
                    {
                        ProximityCamera p = new ProximityCamera();

                        p.CameraID = _centerDevice.Camera.CameraID;
                        p.Camera = _centerDevice.Camera;
                        p.RelatedCameraID = device.Camera.CameraID;
                        p.RelatedCamera = device.Camera;
                        p.Sequence = i;
                        p.ProximityCameraType = ProximityCamera.ProximityCameraTypeEnum.GIS;
                        _proximityCameraList.Add(p);
                    }
                }
                else
                {
                    if (device != null)
                    {
                        bool isExist = false;
                        foreach (ProximityCamera p in _proximityCameraList)
                        {
                            if (p.Sequence == i)
                            {
                                isExist = true;
                                p.Sequence = i;
                                p.RelatedCameraID = device.Camera.CameraID;
                                p.RelatedCamera = device.Camera;
                                p.ProximityCameraType = ProximityCamera.ProximityCameraTypeEnum.GIS;
                                break;
                            }
                        }

                        if (!isExist)
                        {
                            ProximityCamera p = new ProximityCamera();

                            p.CameraID = _centerDevice.Camera.CameraID;
                            p.Camera = _centerDevice.Camera;
                            p.RelatedCameraID = device.Camera.CameraID;
                            p.RelatedCamera = device.Camera;
                            p.Sequence = i;
                            p.ProximityCameraType = ProximityCamera.ProximityCameraTypeEnum.GIS;
                            _proximityCameraList.Add(p);
                        }
                    }
                    else
                    {
                        foreach (ProximityCamera p in _proximityCameraList)
                        {
                            if (p.Sequence == i)
                            {
                                _proximityCameraList.Remove(p);
                                break;
                            }
                        }
                    }
                }
            }
        }

        public void LoadData(BRANELORConnection branelorConnection, Marker centerMarker)
        {
            _centerMarker = centerMarker;
            _connection = branelorConnection;
            InitTreeList();
            if (centerMarker.Device != null)
                InitDisplayControl(_centerMarker.Device);
        }

        public void SetDevice(Device device)
        {
            if (_selectedIndex == 0)
                return;

            LiveView display = GetDisplayControl(_selectedIndex);
            display.StartVideoInSpecifiedTile(device.Camera, new Point(1, 1), true);
            GetLabelName(Convert.ToInt32(display.Name.Substring(8))).Text = device.DeviceName;
        }

        private void cboViewType_EditValueChanged(object sender, EventArgs e)
        {
            var checkedNodes = lstCameras.CheckedItems;

            if (cboViewType.Text == Resources.SystemView)
            {
                lstCameras.TreeData = _connection.Data.GetView(TeldaliaViewType.SystemView);
            }
            else if (cboViewType.Text == Resources.OrgView)
            {
                lstCameras.TreeData = _connection.Data.GetView(TeldaliaViewType.CustomGroupView);
            }

            lstCameras.ExpandAll();
        }

        private void FormProximityCameras_DragDrop(object sender, DragEventArgs e)
        {
            object data = e.Data.GetData(e.Data.GetFormats()[0]);
            TreeNodeExtendedData dataTag = ((TreeListNode)data).Tag as TreeNodeExtendedData;
            data = dataTag.CustomData;
        }

        private void FormProximityCameras_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void liveView_TileItemDropped(object sender, TileBinding tileBinding, DragEventArgs e)
        {
            LiveView dcontrol = sender as LiveView;
            string devName = string.Empty;
            if (dcontrol.GetAssignedCamera(dcontrol.TileBindings[0]) != null)
                devName = dcontrol.GetAssignedCamera(dcontrol.TileBindings[0]).Name;
            GetLabelName(Convert.ToInt32(dcontrol.Name.Substring(8))).Text = devName;
        }

        private void liveView_TileAssignmentChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (!tileBinding.HasAssignedCamera)
                GetLabelName(Convert.ToInt32(displayControl.Control.Name.Substring(8))).Text = string.Empty;
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                case PageButton.Yes:
                case PageButton.Apply:
                    SendProximityCameras();
                    OnSaveProximityCameraEvent();
                    Close();
                    break;
                case PageButton.No:
                case PageButton.Cancel:
                    Close();
                    break;
            }
        }

        private void FormProximityCameras_FormClosing(object sender, FormClosingEventArgs e)
        {
            liveView1.SelectedTileChanged -= liveView1_SelectedTileChanged;

            liveView2.SelectedTileChanged -= liveView2_SelectedTileChanged;

            liveView3.SelectedTileChanged -= liveView3_SelectedTileChanged;

            liveView4.SelectedTileChanged -= liveView4_SelectedTileChanged;

            liveView5.SelectedTileChanged -= liveView5_SelectedTileChanged;

            liveView6.SelectedTileChanged -= liveView6_SelectedTileChanged;

            liveView7.SelectedTileChanged -= liveView7_SelectedTileChanged;

            liveView8.SelectedTileChanged -= liveView8_SelectedTileChanged;

        }

        private void liveView1_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 1;
        }

        private void liveView2_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 2;
        }

        private void liveView3_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 3;
        }

        private void liveView4_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 4;
        }

        private void liveView5_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 5;
        }

        private void liveView6_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 6;
        }

        private void liveView7_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 7;
        }

        private void liveView8_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
                _selectedIndex = 8;
        }

        public event EventHandler SaveProximityCameraEvent;

        private void OnSaveProximityCameraEvent()
        {
            EventHandler handler = SaveProximityCameraEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private TeldaliaTreeList.TeldaliaTreeList lstCameras;
        private TreeListController treeListController1;
        private Panel panelControl1;
        private DevExpress.XtraEditors.LookUpEdit cboViewType;
        private PageButtons pageButtons1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelProximity8;
        private Panel panelChannelBottom8;
        private Panel panelChannelTop8;
        private LiveView liveView8;
        private Panel panelProximity2;
        private LiveView liveView2;
        private Panel panelChannelBottom2;
        private Panel panelChannelTop2;
        private Panel panelProximity1;
        private LiveView liveView1;
        private Panel panelChannelBottom1;
        private Panel panelChannelTop1;
        private Panel panelProximity4;
        private LiveView liveView4;
        private Panel panelChannelBottom4;
        private Panel panelChannelTop4;
        private Panel panelProximity5;
        private LiveView liveView5;
        private Panel panelChannelBottom5;
        private Panel panelChannelTop5;
        private Panel panelProximity6;
        private LiveView liveView6;
        private Panel panelChannelBottom6;
        private Panel panelChannelTop6;
        private Panel panelProximity3;
        private LiveView liveView3;
        private Panel panelChannelBottom3;
        private Panel panelChannelTop3;
        private Panel panel6;
        private LiveView liveView;
        private Panel panelProximity7;
        private LiveView liveView7;
        private Panel panelChannelBottom7;
        private Panel panelChannelTop7;
        private Label label2;
        private Label label1;
        private Label label3;
        private Label label8;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label7;
        private Label labelName2;
        private Label labelName1;
        private Label labelName8;
        private Label labelName4;
        private Label labelName5;
        private Label labelName6;
        private Label labelName3;
        private Label labelName7;
        private Panel panel3;
        private Panel panelLeft;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProximityCameras));
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            panelLeft = new Panel();
            lstCameras = new TeldaliaTreeList.TeldaliaTreeList();
            treeListController1 = new TreeListController();
            panelControl1 = new Panel();
            cboViewType = new DevExpress.XtraEditors.LookUpEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelProximity4 = new Panel();
            liveView4 = new LiveView();
            panelChannelBottom4 = new Panel();
            labelName4 = new Label();
            panelChannelTop4 = new Panel();
            label8 = new Label();
            panelProximity5 = new Panel();
            liveView5 = new LiveView();
            panelChannelBottom5 = new Panel();
            labelName5 = new Label();
            panelChannelTop5 = new Panel();
            label3 = new Label();
            panelProximity6 = new Panel();
            liveView6 = new LiveView();
            panelChannelBottom6 = new Panel();
            labelName6 = new Label();
            panelChannelTop6 = new Panel();
            label6 = new Label();
            panelProximity3 = new Panel();
            liveView3 = new LiveView();
            panelChannelBottom3 = new Panel();
            labelName3 = new Label();
            panelChannelTop3 = new Panel();
            label2 = new Label();
            panel6 = new Panel();
            liveView = new LiveView();
            panelProximity7 = new Panel();
            liveView7 = new LiveView();
            panelChannelBottom7 = new Panel();
            labelName7 = new Label();
            panelChannelTop7 = new Panel();
            label5 = new Label();
            panelProximity2 = new Panel();
            liveView2 = new LiveView();
            panelChannelBottom2 = new Panel();
            labelName2 = new Label();
            panelChannelTop2 = new Panel();
            label4 = new Label();
            panelProximity1 = new Panel();
            liveView1 = new LiveView();
            panelChannelBottom1 = new Panel();
            labelName1 = new Label();
            panelChannelTop1 = new Panel();
            label1 = new Label();
            panelProximity8 = new Panel();
            liveView8 = new LiveView();
            panelChannelBottom8 = new Panel();
            labelName8 = new Label();
            panelChannelTop8 = new Panel();
            label7 = new Label();
            panel3 = new Panel();
            pageButtons1 = new PageButtons();
            ((ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            panelLeft.SuspendLayout();
            ((ISupportInitialize)(lstCameras)).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)(cboViewType.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panelProximity4.SuspendLayout();
            panelChannelBottom4.SuspendLayout();
            panelChannelTop4.SuspendLayout();
            panelProximity5.SuspendLayout();
            panelChannelBottom5.SuspendLayout();
            panelChannelTop5.SuspendLayout();
            panelProximity6.SuspendLayout();
            panelChannelBottom6.SuspendLayout();
            panelChannelTop6.SuspendLayout();
            panelProximity3.SuspendLayout();
            panelChannelBottom3.SuspendLayout();
            panelChannelTop3.SuspendLayout();
            panel6.SuspendLayout();
            panelProximity7.SuspendLayout();
            panelChannelBottom7.SuspendLayout();
            panelChannelTop7.SuspendLayout();
            panelProximity2.SuspendLayout();
            panelChannelBottom2.SuspendLayout();
            panelChannelTop2.SuspendLayout();
            panelProximity1.SuspendLayout();
            panelChannelBottom1.SuspendLayout();
            panelChannelTop1.SuspendLayout();
            panelProximity8.SuspendLayout();
            panelChannelBottom8.SuspendLayout();
            panelChannelTop8.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Appearance.BackColor = Color.Transparent;
            splitContainerControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Appearance.BackColor = SystemColors.Control;
            splitContainerControl1.Panel1.Appearance.Options.UseBackColor = true;
            splitContainerControl1.Panel1.Controls.Add(panelLeft);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            splitContainerControl1.Panel2.Controls.Add(tableLayoutPanel1);
            splitContainerControl1.Panel2.Controls.Add(panel3);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 238;
            // 
            // panelLeft
            // 
            panelLeft.Controls.Add(lstCameras);
            panelLeft.Controls.Add(treeListController1);
            panelLeft.Controls.Add(panelControl1);
            resources.ApplyResources(panelLeft, "panelLeft");
            panelLeft.Name = "panelLeft";
            // 
            // lstCameras
            // 
            lstCameras.AllowCopyByDragDrop = false;
            lstCameras.Appearance.Empty.BackColor = SystemColors.Control;
            lstCameras.Appearance.Empty.Options.UseBackColor = true;
            lstCameras.Appearance.EvenRow.BackColor = Color.FromArgb(231, 242, 254);
            lstCameras.Appearance.EvenRow.ForeColor = Color.Black;
            lstCameras.Appearance.EvenRow.Options.UseBackColor = true;
            lstCameras.Appearance.EvenRow.Options.UseForeColor = true;
            lstCameras.Appearance.FocusedCell.BackColor = SystemColors.Control;
            lstCameras.Appearance.FocusedCell.ForeColor = Color.Black;
            lstCameras.Appearance.FocusedCell.Options.UseBackColor = true;
            lstCameras.Appearance.FocusedCell.Options.UseForeColor = true;
            lstCameras.Appearance.FocusedRow.BackColor = Color.FromArgb(49, 106, 197);
            lstCameras.Appearance.FocusedRow.ForeColor = Color.White;
            lstCameras.Appearance.FocusedRow.Options.UseBackColor = true;
            lstCameras.Appearance.FocusedRow.Options.UseForeColor = true;
            lstCameras.Appearance.FooterPanel.BackColor = Color.FromArgb(221, 236, 254);
            lstCameras.Appearance.FooterPanel.BackColor2 = Color.FromArgb(132, 171, 228);
            lstCameras.Appearance.FooterPanel.BorderColor = Color.FromArgb(221, 236, 254);
            lstCameras.Appearance.FooterPanel.ForeColor = Color.Black;
            lstCameras.Appearance.FooterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            lstCameras.Appearance.FooterPanel.Options.UseBackColor = true;
            lstCameras.Appearance.FooterPanel.Options.UseBorderColor = true;
            lstCameras.Appearance.FooterPanel.Options.UseForeColor = true;
            lstCameras.Appearance.GroupButton.BackColor = Color.FromArgb(193, 216, 247);
            lstCameras.Appearance.GroupButton.BorderColor = Color.FromArgb(193, 216, 247);
            lstCameras.Appearance.GroupButton.ForeColor = Color.Black;
            lstCameras.Appearance.GroupButton.Options.UseBackColor = true;
            lstCameras.Appearance.GroupButton.Options.UseBorderColor = true;
            lstCameras.Appearance.GroupButton.Options.UseForeColor = true;
            lstCameras.Appearance.GroupFooter.BackColor = Color.FromArgb(193, 216, 247);
            lstCameras.Appearance.GroupFooter.BorderColor = Color.FromArgb(193, 216, 247);
            lstCameras.Appearance.GroupFooter.ForeColor = Color.Black;
            lstCameras.Appearance.GroupFooter.Options.UseBackColor = true;
            lstCameras.Appearance.GroupFooter.Options.UseBorderColor = true;
            lstCameras.Appearance.GroupFooter.Options.UseForeColor = true;
            lstCameras.Appearance.HeaderPanel.BackColor = Color.FromArgb(221, 236, 254);
            lstCameras.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(132, 171, 228);
            lstCameras.Appearance.HeaderPanel.BorderColor = Color.FromArgb(221, 236, 254);
            lstCameras.Appearance.HeaderPanel.ForeColor = Color.Black;
            lstCameras.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            lstCameras.Appearance.HeaderPanel.Options.UseBackColor = true;
            lstCameras.Appearance.HeaderPanel.Options.UseBorderColor = true;
            lstCameras.Appearance.HeaderPanel.Options.UseForeColor = true;
            lstCameras.Appearance.HideSelectionRow.BackColor = Color.FromArgb(106, 153, 228);
            lstCameras.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(208, 224, 251);
            lstCameras.Appearance.HideSelectionRow.Options.UseBackColor = true;
            lstCameras.Appearance.HideSelectionRow.Options.UseForeColor = true;
            lstCameras.Appearance.HorzLine.BackColor = Color.FromArgb(99, 127, 196);
            lstCameras.Appearance.HorzLine.Options.UseBackColor = true;
            lstCameras.Appearance.OddRow.BackColor = SystemColors.Control;
            lstCameras.Appearance.OddRow.ForeColor = Color.Black;
            lstCameras.Appearance.OddRow.Options.UseBackColor = true;
            lstCameras.Appearance.OddRow.Options.UseForeColor = true;
            lstCameras.Appearance.Preview.BackColor = Color.FromArgb(249, 252, 255);
            lstCameras.Appearance.Preview.ForeColor = Color.FromArgb(88, 129, 185);
            lstCameras.Appearance.Preview.Options.UseBackColor = true;
            lstCameras.Appearance.Preview.Options.UseForeColor = true;
            lstCameras.Appearance.Row.BackColor = SystemColors.Control;
            lstCameras.Appearance.Row.ForeColor = Color.Black;
            lstCameras.Appearance.Row.Options.UseBackColor = true;
            lstCameras.Appearance.Row.Options.UseForeColor = true;
            lstCameras.Appearance.SelectedRow.BackColor = Color.FromArgb(69, 126, 217);
            lstCameras.Appearance.SelectedRow.ForeColor = Color.White;
            lstCameras.Appearance.SelectedRow.Options.UseBackColor = true;
            lstCameras.Appearance.SelectedRow.Options.UseForeColor = true;
            lstCameras.Appearance.TreeLine.BackColor = Color.FromArgb(59, 97, 156);
            lstCameras.Appearance.TreeLine.Options.UseBackColor = true;
            lstCameras.Appearance.VertLine.BackColor = Color.FromArgb(99, 127, 196);
            lstCameras.Appearance.VertLine.Options.UseBackColor = true;
            lstCameras.CheckboxColumn = null;
            resources.ApplyResources(lstCameras, "lstCameras");
            lstCameras.LookAndFeel.SkinName = "Black";
            lstCameras.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            lstCameras.LookAndFeel.UseDefaultLookAndFeel = false;
            lstCameras.Name = "lstCameras";
            lstCameras.OptionsMenu.EnableColumnMenu = false;
            lstCameras.OptionsMenu.EnableFooterMenu = false;
            lstCameras.OptionsView.EnableAppearanceEvenRow = true;
            lstCameras.OptionsView.EnableAppearanceOddRow = true;
            lstCameras.PopupHandler = null;
            lstCameras.ReadOnly = true;
            lstCameras.UseCustomCellDrawing = false;
            lstCameras.UseDefaultImage = true;
            lstCameras.UseDefaultTeldaliaSkin = false;
            lstCameras.UsePreFocus = false;
            // 
            // treeListController1
            // 
            treeListController1.AllowCustomGrouping = false;
            treeListController1.AllowNodeTypeSelection = false;
            resources.ApplyResources(treeListController1, "treeListController1");
            treeListController1.LookAndFeel.SkinName = "iMaginary";
            treeListController1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            treeListController1.LookAndFeel.UseDefaultLookAndFeel = false;
            treeListController1.Name = "treeListController1";
            // 
            // panelControl1
            // 
            panelControl1.BackColor = SystemColors.Control;
            panelControl1.Controls.Add(cboViewType);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // cboViewType
            // 
            resources.ApplyResources(cboViewType, "cboViewType");
            cboViewType.Name = "cboViewType";
            cboViewType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            cboViewType.Properties.Appearance.BackColor = SystemColors.Control;
            cboViewType.Properties.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cboViewType.Properties.Appearance.Options.UseBackColor = true;
            cboViewType.Properties.Appearance.Options.UseFont = true;
            cboViewType.Properties.BorderStyle = BorderStyles.NoBorder;
            cboViewType.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(((ButtonPredefines)(resources.GetObject("cboViewType.Properties.Buttons"))))
            });
            cboViewType.Properties.NullText = resources.GetString("cboViewType.Properties.NullText");
            cboViewType.Properties.ShowHeader = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.DimGray;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(panelProximity4, 2, 2);
            tableLayoutPanel1.Controls.Add(panelProximity5, 1, 2);
            tableLayoutPanel1.Controls.Add(panelProximity6, 0, 2);
            tableLayoutPanel1.Controls.Add(panelProximity3, 2, 1);
            tableLayoutPanel1.Controls.Add(panel6, 1, 1);
            tableLayoutPanel1.Controls.Add(panelProximity7, 0, 1);
            tableLayoutPanel1.Controls.Add(panelProximity2, 2, 0);
            tableLayoutPanel1.Controls.Add(panelProximity1, 1, 0);
            tableLayoutPanel1.Controls.Add(panelProximity8, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelProximity4
            // 
            panelProximity4.Controls.Add(liveView4);
            panelProximity4.Controls.Add(panelChannelBottom4);
            panelProximity4.Controls.Add(panelChannelTop4);
            resources.ApplyResources(panelProximity4, "panelProximity4");
            panelProximity4.Name = "panelProximity4";
            // 
            // liveView4
            // 
            liveView4.AllowDrag = true;
            liveView4.AllowDrop = true;
            liveView4.AllowStretching = true;
            liveView4.BackColor = Color.Black;
            liveView4.BaseSize = 1;
            liveView4.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView4.CurrentPage = 1;
            resources.ApplyResources(liveView4, "liveView4");
            liveView4.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView4.IsLocked = false;
            liveView4.LayoutString = "1;";
            liveView4.Name = "liveView4";
            liveView4.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView4.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView4.PopupHandler = null;
            liveView4.PTZKeyMapEnabled = true;
            liveView4.TileKeyMapEnabled = true;
            liveView4.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView4.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom4
            // 
            panelChannelBottom4.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom4.Controls.Add(labelName4);
            resources.ApplyResources(panelChannelBottom4, "panelChannelBottom4");
            panelChannelBottom4.Name = "panelChannelBottom4";
            // 
            // labelName4
            // 
            resources.ApplyResources(labelName4, "labelName4");
            labelName4.ForeColor = Color.Lime;
            labelName4.Name = "labelName4";
            // 
            // panelChannelTop4
            // 
            panelChannelTop4.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop4.Controls.Add(label8);
            resources.ApplyResources(panelChannelTop4, "panelChannelTop4");
            panelChannelTop4.ForeColor = Color.White;
            panelChannelTop4.Name = "panelChannelTop4";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.ForeColor = Color.Yellow;
            label8.Name = "label8";
            // 
            // panelProximity5
            // 
            panelProximity5.Controls.Add(liveView5);
            panelProximity5.Controls.Add(panelChannelBottom5);
            panelProximity5.Controls.Add(panelChannelTop5);
            resources.ApplyResources(panelProximity5, "panelProximity5");
            panelProximity5.Name = "panelProximity5";
            // 
            // liveView5
            // 
            liveView5.AllowDrag = true;
            liveView5.AllowDrop = true;
            liveView5.AllowStretching = true;
            liveView5.BackColor = Color.Black;
            liveView5.BaseSize = 1;
            liveView5.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView5.CurrentPage = 1;
            resources.ApplyResources(liveView5, "liveView5");
            liveView5.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView5.IsLocked = false;
            liveView5.LayoutString = "1;";
            liveView5.Name = "liveView5";
            liveView5.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView5.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView5.PopupHandler = null;
            liveView5.PTZKeyMapEnabled = true;
            liveView5.TileKeyMapEnabled = true;
            liveView5.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView5.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom5
            // 
            panelChannelBottom5.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom5.Controls.Add(labelName5);
            resources.ApplyResources(panelChannelBottom5, "panelChannelBottom5");
            panelChannelBottom5.Name = "panelChannelBottom5";
            // 
            // labelName5
            // 
            resources.ApplyResources(labelName5, "labelName5");
            labelName5.ForeColor = Color.Lime;
            labelName5.Name = "labelName5";
            // 
            // panelChannelTop5
            // 
            panelChannelTop5.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop5.Controls.Add(label3);
            resources.ApplyResources(panelChannelTop5, "panelChannelTop5");
            panelChannelTop5.ForeColor = Color.White;
            panelChannelTop5.Name = "panelChannelTop5";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = Color.Yellow;
            label3.Name = "label3";
            // 
            // panelProximity6
            // 
            panelProximity6.Controls.Add(liveView6);
            panelProximity6.Controls.Add(panelChannelBottom6);
            panelProximity6.Controls.Add(panelChannelTop6);
            resources.ApplyResources(panelProximity6, "panelProximity6");
            panelProximity6.Name = "panelProximity6";
            // 
            // liveView6
            // 
            liveView6.AllowDrag = true;
            liveView6.AllowDrop = true;
            liveView6.AllowStretching = true;
            liveView6.BackColor = Color.Black;
            liveView6.BaseSize = 1;
            liveView6.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView6.CurrentPage = 1;
            resources.ApplyResources(liveView6, "liveView6");
            liveView6.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView6.IsLocked = false;
            liveView6.LayoutString = "1;";
            liveView6.Name = "liveView6";
            liveView6.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView6.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView6.PopupHandler = null;
            liveView6.PTZKeyMapEnabled = true;
            liveView6.TileKeyMapEnabled = true;
            liveView6.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView6.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom6
            // 
            panelChannelBottom6.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom6.Controls.Add(labelName6);
            resources.ApplyResources(panelChannelBottom6, "panelChannelBottom6");
            panelChannelBottom6.Name = "panelChannelBottom6";
            // 
            // labelName6
            // 
            resources.ApplyResources(labelName6, "labelName6");
            labelName6.ForeColor = Color.Lime;
            labelName6.Name = "labelName6";
            // 
            // panelChannelTop6
            // 
            panelChannelTop6.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop6.Controls.Add(label6);
            resources.ApplyResources(panelChannelTop6, "panelChannelTop6");
            panelChannelTop6.ForeColor = Color.White;
            panelChannelTop6.Name = "panelChannelTop6";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.ForeColor = Color.Yellow;
            label6.Name = "label6";
            // 
            // panelProximity3
            // 
            panelProximity3.Controls.Add(liveView3);
            panelProximity3.Controls.Add(panelChannelBottom3);
            panelProximity3.Controls.Add(panelChannelTop3);
            resources.ApplyResources(panelProximity3, "panelProximity3");
            panelProximity3.Name = "panelProximity3";
            // 
            // liveView3
            // 
            liveView3.AllowDrag = true;
            liveView3.AllowDrop = true;
            liveView3.AllowStretching = true;
            liveView3.BackColor = Color.Black;
            liveView3.BaseSize = 1;
            liveView3.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView3.CurrentPage = 1;
            resources.ApplyResources(liveView3, "liveView3");
            liveView3.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView3.IsLocked = false;
            liveView3.LayoutString = "1;";
            liveView3.Name = "liveView3";
            liveView3.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView3.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView3.PopupHandler = null;
            liveView3.PTZKeyMapEnabled = true;
            liveView3.TileKeyMapEnabled = true;
            liveView3.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView3.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom3
            // 
            panelChannelBottom3.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom3.Controls.Add(labelName3);
            resources.ApplyResources(panelChannelBottom3, "panelChannelBottom3");
            panelChannelBottom3.Name = "panelChannelBottom3";
            // 
            // labelName3
            // 
            resources.ApplyResources(labelName3, "labelName3");
            labelName3.ForeColor = Color.Lime;
            labelName3.Name = "labelName3";
            // 
            // panelChannelTop3
            // 
            panelChannelTop3.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop3.Controls.Add(label2);
            resources.ApplyResources(panelChannelTop3, "panelChannelTop3");
            panelChannelTop3.ForeColor = Color.White;
            panelChannelTop3.Name = "panelChannelTop3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = Color.Yellow;
            label2.Name = "label2";
            // 
            // panel6
            // 
            panel6.Controls.Add(liveView);
            resources.ApplyResources(panel6, "panel6");
            panel6.Name = "panel6";
            // 
            // liveView
            // 
            liveView.AllowDrag = false;
            liveView.AllowStretching = true;
            liveView.BackColor = Color.Black;
            liveView.BaseSize = 1;
            liveView.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView.CurrentPage = 1;
            resources.ApplyResources(liveView, "liveView");
            liveView.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView.IsLocked = false;
            liveView.LayoutString = "1;";
            liveView.Name = "liveView";
            liveView.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView.PopupHandler = null;
            liveView.PTZKeyMapEnabled = true;
            liveView.TileKeyMapEnabled = true;
            // 
            // panelProximity7
            // 
            panelProximity7.Controls.Add(liveView7);
            panelProximity7.Controls.Add(panelChannelBottom7);
            panelProximity7.Controls.Add(panelChannelTop7);
            resources.ApplyResources(panelProximity7, "panelProximity7");
            panelProximity7.Name = "panelProximity7";
            // 
            // liveView7
            // 
            liveView7.AllowDrag = true;
            liveView7.AllowDrop = true;
            liveView7.AllowStretching = true;
            liveView7.BackColor = Color.Black;
            liveView7.BaseSize = 1;
            liveView7.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView7.CurrentPage = 1;
            resources.ApplyResources(liveView7, "liveView7");
            liveView7.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView7.IsLocked = false;
            liveView7.LayoutString = "1;";
            liveView7.Name = "liveView7";
            liveView7.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView7.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView7.PopupHandler = null;
            liveView7.PTZKeyMapEnabled = true;
            liveView7.TileKeyMapEnabled = true;
            liveView7.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView7.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom7
            // 
            panelChannelBottom7.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom7.Controls.Add(labelName7);
            resources.ApplyResources(panelChannelBottom7, "panelChannelBottom7");
            panelChannelBottom7.Name = "panelChannelBottom7";
            // 
            // labelName7
            // 
            resources.ApplyResources(labelName7, "labelName7");
            labelName7.ForeColor = Color.Lime;
            labelName7.Name = "labelName7";
            // 
            // panelChannelTop7
            // 
            panelChannelTop7.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop7.Controls.Add(label5);
            resources.ApplyResources(panelChannelTop7, "panelChannelTop7");
            panelChannelTop7.ForeColor = Color.White;
            panelChannelTop7.Name = "panelChannelTop7";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = Color.Yellow;
            label5.Name = "label5";
            // 
            // panelProximity2
            // 
            panelProximity2.Controls.Add(liveView2);
            panelProximity2.Controls.Add(panelChannelBottom2);
            panelProximity2.Controls.Add(panelChannelTop2);
            resources.ApplyResources(panelProximity2, "panelProximity2");
            panelProximity2.Name = "panelProximity2";
            // 
            // liveView2
            // 
            liveView2.AllowDrag = true;
            liveView2.AllowDrop = true;
            liveView2.AllowStretching = true;
            liveView2.BackColor = Color.Black;
            liveView2.BaseSize = 1;
            liveView2.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView2.CurrentPage = 1;
            resources.ApplyResources(liveView2, "liveView2");
            liveView2.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView2.IsLocked = false;
            liveView2.LayoutString = "1;";
            liveView2.Name = "liveView2";
            liveView2.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView2.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView2.PopupHandler = null;
            liveView2.PTZKeyMapEnabled = true;
            liveView2.TileKeyMapEnabled = true;
            liveView2.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView2.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom2
            // 
            panelChannelBottom2.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom2.Controls.Add(labelName2);
            resources.ApplyResources(panelChannelBottom2, "panelChannelBottom2");
            panelChannelBottom2.Name = "panelChannelBottom2";
            // 
            // labelName2
            // 
            resources.ApplyResources(labelName2, "labelName2");
            labelName2.ForeColor = Color.Lime;
            labelName2.Name = "labelName2";
            // 
            // panelChannelTop2
            // 
            panelChannelTop2.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop2.Controls.Add(label4);
            resources.ApplyResources(panelChannelTop2, "panelChannelTop2");
            panelChannelTop2.ForeColor = Color.White;
            panelChannelTop2.Name = "panelChannelTop2";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = Color.Yellow;
            label4.Name = "label4";
            // 
            // panelProximity1
            // 
            panelProximity1.Controls.Add(liveView1);
            panelProximity1.Controls.Add(panelChannelBottom1);
            panelProximity1.Controls.Add(panelChannelTop1);
            resources.ApplyResources(panelProximity1, "panelProximity1");
            panelProximity1.Name = "panelProximity1";
            // 
            // liveView1
            // 
            liveView1.AllowDrag = true;
            liveView1.AllowDrop = true;
            liveView1.AllowStretching = true;
            liveView1.BackColor = Color.Black;
            liveView1.BaseSize = 1;
            liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView1.CurrentPage = 1;
            resources.ApplyResources(liveView1, "liveView1");
            liveView1.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView1.IsLocked = false;
            liveView1.LayoutString = "1;";
            liveView1.Name = "liveView1";
            liveView1.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView1.PopupHandler = null;
            liveView1.PTZKeyMapEnabled = true;
            liveView1.TileKeyMapEnabled = true;
            liveView1.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView1.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom1
            // 
            panelChannelBottom1.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom1.Controls.Add(labelName1);
            resources.ApplyResources(panelChannelBottom1, "panelChannelBottom1");
            panelChannelBottom1.Name = "panelChannelBottom1";
            // 
            // labelName1
            // 
            resources.ApplyResources(labelName1, "labelName1");
            labelName1.ForeColor = Color.Lime;
            labelName1.Name = "labelName1";
            // 
            // panelChannelTop1
            // 
            panelChannelTop1.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop1.Controls.Add(label1);
            resources.ApplyResources(panelChannelTop1, "panelChannelTop1");
            panelChannelTop1.ForeColor = Color.White;
            panelChannelTop1.Name = "panelChannelTop1";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = Color.Yellow;
            label1.Name = "label1";
            // 
            // panelProximity8
            // 
            panelProximity8.Controls.Add(liveView8);
            panelProximity8.Controls.Add(panelChannelBottom8);
            panelProximity8.Controls.Add(panelChannelTop8);
            resources.ApplyResources(panelProximity8, "panelProximity8");
            panelProximity8.Name = "panelProximity8";
            // 
            // liveView8
            // 
            liveView8.AllowDrag = true;
            liveView8.AllowDrop = true;
            liveView8.AllowStretching = true;
            liveView8.BackColor = Color.Black;
            liveView8.BaseSize = 1;
            liveView8.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            liveView8.CurrentPage = 1;
            resources.ApplyResources(liveView8, "liveView8");
            liveView8.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView8.IsLocked = false;
            liveView8.LayoutString = "1;";
            liveView8.Name = "liveView8";
            liveView8.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView8.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            liveView8.PopupHandler = null;
            liveView8.PTZKeyMapEnabled = true;
            liveView8.TileKeyMapEnabled = true;
            liveView8.TileAssignmentChanged += new TileChangeHandler(liveView_TileAssignmentChanged);
            liveView8.TileItemDropped += new TileDragEventHandler(liveView_TileItemDropped);
            // 
            // panelChannelBottom8
            // 
            panelChannelBottom8.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelBottom8.Controls.Add(labelName8);
            resources.ApplyResources(panelChannelBottom8, "panelChannelBottom8");
            panelChannelBottom8.Name = "panelChannelBottom8";
            // 
            // labelName8
            // 
            resources.ApplyResources(labelName8, "labelName8");
            labelName8.ForeColor = Color.Lime;
            labelName8.Name = "labelName8";
            // 
            // panelChannelTop8
            // 
            panelChannelTop8.BackColor = Color.FromArgb(64, 64, 64);
            panelChannelTop8.Controls.Add(label7);
            resources.ApplyResources(panelChannelTop8, "panelChannelTop8");
            panelChannelTop8.ForeColor = Color.White;
            panelChannelTop8.Name = "panelChannelTop8";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.ForeColor = Color.Yellow;
            label7.Name = "label7";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // pageButtons1
            // 
            pageButtons1.Appearance.Options.UseFont = true;
            pageButtons1.AutoSizeToText = false;
            pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(pageButtons1, "pageButtons1");
            pageButtons1.Name = "pageButtons1";
            pageButtons1.PageButtonsType = PageButtonsType.OKCancel;
            pageButtons1.ShowHorzBar = true;
            pageButtons1.UseKeyStroke = true;
            pageButtons1.ButtonClick += new ButtonEventHandler(pageButtons1_ButtonClick);
            // 
            // FormProximityCameras
            // 
            Appearance.BackColor = Color.DimGray;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainerControl1);
            Controls.Add(pageButtons1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormProximityCameras";
            ShowIcon = false;
            ShowInTaskbar = false;
            TransparencyKey = Color.DimGray;
            DragDrop += new DragEventHandler(FormProximityCameras_DragDrop);
            DragEnter += new DragEventHandler(FormProximityCameras_DragEnter);
            FormClosing += new FormClosingEventHandler(FormProximityCameras_FormClosing);
            ((ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            panelLeft.ResumeLayout(false);
            panelLeft.PerformLayout();
            ((ISupportInitialize)(lstCameras)).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(cboViewType.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            panelProximity4.ResumeLayout(false);
            panelChannelBottom4.ResumeLayout(false);
            panelChannelBottom4.PerformLayout();
            panelChannelTop4.ResumeLayout(false);
            panelChannelTop4.PerformLayout();
            panelProximity5.ResumeLayout(false);
            panelChannelBottom5.ResumeLayout(false);
            panelChannelBottom5.PerformLayout();
            panelChannelTop5.ResumeLayout(false);
            panelChannelTop5.PerformLayout();
            panelProximity6.ResumeLayout(false);
            panelChannelBottom6.ResumeLayout(false);
            panelChannelBottom6.PerformLayout();
            panelChannelTop6.ResumeLayout(false);
            panelChannelTop6.PerformLayout();
            panelProximity3.ResumeLayout(false);
            panelChannelBottom3.ResumeLayout(false);
            panelChannelBottom3.PerformLayout();
            panelChannelTop3.ResumeLayout(false);
            panelChannelTop3.PerformLayout();
            panel6.ResumeLayout(false);
            panelProximity7.ResumeLayout(false);
            panelChannelBottom7.ResumeLayout(false);
            panelChannelBottom7.PerformLayout();
            panelChannelTop7.ResumeLayout(false);
            panelChannelTop7.PerformLayout();
            panelProximity2.ResumeLayout(false);
            panelChannelBottom2.ResumeLayout(false);
            panelChannelBottom2.PerformLayout();
            panelChannelTop2.ResumeLayout(false);
            panelChannelTop2.PerformLayout();
            panelProximity1.ResumeLayout(false);
            panelChannelBottom1.ResumeLayout(false);
            panelChannelBottom1.PerformLayout();
            panelChannelTop1.ResumeLayout(false);
            panelChannelTop1.PerformLayout();
            panelProximity8.ResumeLayout(false);
            panelChannelBottom8.ResumeLayout(false);
            panelChannelBottom8.PerformLayout();
            panelChannelTop8.ResumeLayout(false);
            panelChannelTop8.PerformLayout();
            ResumeLayout(false);
        }
    }
}

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Controls.Wizard;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.SharedResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDeviceGroup));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem9 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem10 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem11 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem12 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem13 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem14 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barNodeManage = new DevExpress.XtraBars.Bar();
            this.barButtonAddItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonDeleteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonFindCameras = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonEditDevices = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpSystem = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtNetworkAddress = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pageDiscoverred1 = new Teldalia.Client.Shared.Pages.PageDiscoverred();
            this.treeSystem = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colSystemDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemProximityCameras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemDisplayID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemCameraCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemDeviceModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipControllerForDetailInfo = new DevExpress.Utils.ToolTipController(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cboViewType = new DevExpress.XtraEditors.LookUpEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.treeOfflineDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wpNames = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeNames = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colNameDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameProximityCameras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameCameraCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameDeviceModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wpSites = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeSites = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colSiteDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteProximityCameras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteCameraCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSiteAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wpCustomGroups = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.treeParentDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeOrgAll = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colOrgSystemDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemProximityCameras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemCameraCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemDeviceModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOrgSystemAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wpInteropServers = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeInteropServers = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wpServers = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeControlServers = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.toolTipControllerForIcon = new DevExpress.Utils.ToolTipController(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.imageCollectionStatus = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeOfflineDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.wpNames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeNames)).BeginInit();
            this.wpSites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeSites)).BeginInit();
            this.wpCustomGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeParentDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeOrgAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.wpInteropServers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeInteropServers)).BeginInit();
            this.wpServers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeControlServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider3)).BeginInit();
            this.SuspendLayout();
            //
            // popupControlContainer1
            //
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.popupControlContainer1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupControlContainer1.ToolTipIconType"))));
            this.toolTipControllerForIcon.SetToolTipIconType(this.popupControlContainer1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupControlContainer1.ToolTipIconType1"))));
            //
            // barManager1
            //
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barNodeManage});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonDeleteItem,
            this.barButtonAddItem,
            this.barButtonFindCameras,
            this.barButtonEditDevices});
            this.barManager1.LargeImages = this.imageCollection1;
            this.barManager1.MaxItemId = 9;
            this.barManager1.StatusBar = this.barNodeManage;
            //
            // barNodeManage
            //
            this.barNodeManage.BarName = "NodeManage";
            this.barNodeManage.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barNodeManage.DockCol = 0;
            this.barNodeManage.DockRow = 0;
            this.barNodeManage.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barNodeManage.FloatLocation = new System.Drawing.Point(56, 544);
            this.barNodeManage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindCameras),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonEditDevices)});
            this.barNodeManage.OptionsBar.AllowQuickCustomization = false;
            this.barNodeManage.OptionsBar.DisableClose = true;
            this.barNodeManage.OptionsBar.DisableCustomization = true;
            this.barNodeManage.OptionsBar.DrawDragBorder = false;
            this.barNodeManage.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barNodeManage, "barNodeManage");
            //
            // barButtonAddItem
            //
            this.barButtonAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonAddItem, "barButtonAddItem");
            this.barButtonAddItem.Id = 2;
            this.barButtonAddItem.ImageIndex = 0;
            this.barButtonAddItem.ImageIndexDisabled = 1;
            this.barButtonAddItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.barButtonAddItem.LargeImageIndex = 0;
            this.barButtonAddItem.LargeImageIndexDisabled = 1;
            this.barButtonAddItem.Name = "barButtonAddItem";
            this.barButtonAddItem.ShowCaptionOnBar = false;
            this.barButtonAddItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddItem_ItemClick);
            //
            // barButtonDeleteItem
            //
            resources.ApplyResources(this.barButtonDeleteItem, "barButtonDeleteItem");
            this.barButtonDeleteItem.Id = 1;
            this.barButtonDeleteItem.ImageIndex = 2;
            this.barButtonDeleteItem.ImageIndexDisabled = 3;
            this.barButtonDeleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.barButtonDeleteItem.LargeImageIndex = 2;
            this.barButtonDeleteItem.LargeImageIndexDisabled = 3;
            this.barButtonDeleteItem.Name = "barButtonDeleteItem";
            this.barButtonDeleteItem.ShowCaptionOnBar = false;
            this.barButtonDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteItem_ItemClick);
            //
            // barButtonFindCameras
            //
            resources.ApplyResources(this.barButtonFindCameras, "barButtonFindCameras");
            this.barButtonFindCameras.Id = 3;
            this.barButtonFindCameras.LargeImageIndex = 4;
            this.barButtonFindCameras.Name = "barButtonFindCameras";
            this.barButtonFindCameras.ShowCaptionOnBar = false;
            this.barButtonFindCameras.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonFindCameras.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindCameras_ItemClick);
            //
            // barButtonEditDevices
            //
            resources.ApplyResources(this.barButtonEditDevices, "barButtonEditDevices");
            this.barButtonEditDevices.Id = 8;
            this.barButtonEditDevices.LargeImageIndex = 6;
            this.barButtonEditDevices.Name = "barButtonEditDevices";
            this.barButtonEditDevices.ShowCaptionOnBar = false;
            this.barButtonEditDevices.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEditDevices_ItemClick);
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.toolTipControllerForIcon.SetToolTipIconType(this.barDockControlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlTop.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.barDockControlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlTop.ToolTipIconType1"))));
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.toolTipControllerForIcon.SetToolTipIconType(this.barDockControlBottom, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlBottom.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.barDockControlBottom, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlBottom.ToolTipIconType1"))));
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.toolTipControllerForIcon.SetToolTipIconType(this.barDockControlLeft, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlLeft.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.barDockControlLeft, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlLeft.ToolTipIconType1"))));
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.toolTipControllerForIcon.SetToolTipIconType(this.barDockControlRight, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlRight.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.barDockControlRight, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlRight.ToolTipIconType1"))));
            //
            // imageCollection1
            //
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            //
            // panelControl4
            //
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.wizard1);
            this.panelControl4.Controls.Add(this.treeListControllerEx1);
            this.panelControl4.Controls.Add(this.popupControlContainer1);
            this.panelControl4.Controls.Add(this.teldaliaTableLayoutPanel1);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            //
            // wizard1
            //
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpSystem);
            this.wizard1.Controls.Add(this.wpNames);
            this.wizard1.Controls.Add(this.wpSites);
            this.wizard1.Controls.Add(this.wpCustomGroups);
            this.wizard1.Controls.Add(this.wpInteropServers);
            this.wizard1.Controls.Add(this.wpServers);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpSystem,
            this.wpServers,
            this.wpInteropServers,
            this.wpCustomGroups,
            this.wpSites,
            this.wpNames});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            //
            // wpSystem
            //
            this.wpSystem.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.wpSystem, "wpSystem");
            this.wpSystem.IsFinishPage = false;
            this.wpSystem.Name = "wpSystem";
            //
            // layoutControl1
            //
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.panelControl3);
            this.layoutControl1.Controls.Add(this.treeSystem);
            this.layoutControl1.Controls.Add(this.treeOfflineDevices);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(770, 227, 847, 431);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            //
            // panelControl2
            //
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.teldaliaTableLayoutPanel2);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            //
            // teldaliaTableLayoutPanel2
            //
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.txtNetworkAddress, 1, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            //
            // txtNetworkAddress
            //
            resources.ApplyResources(this.txtNetworkAddress, "txtNetworkAddress");
            this.txtNetworkAddress.Name = "txtNetworkAddress";
            this.txtNetworkAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtNetworkAddress.Properties.Buttons"))))});
            this.txtNetworkAddress.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtNetworkAddress_ButtonClick);
            this.txtNetworkAddress.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.txtNetworkAddress_CustomDisplayText);
            this.txtNetworkAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNetworkAddress_KeyDown);
            this.txtNetworkAddress.TextChanged += new System.EventHandler(this.txtNetworkAddress_TextChanged);
            //
            // labelControl1
            //
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            //
            // panelControl3
            //
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.pageDiscoverred1);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            //
            // pageDiscoverred1
            //
            resources.ApplyResources(this.pageDiscoverred1, "pageDiscoverred1");
            this.pageDiscoverred1.Name = "pageDiscoverred1";
            //
            // treeSystem
            //
            this.treeSystem.AllowCopyByDragDrop = false;
            this.treeSystem.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeSystem.Appearance.HeaderPanel.Font")));
            this.treeSystem.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeSystem.CheckboxColumn = null;
            this.treeSystem.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSystemDisplayText,
            this.colSystemProximityCameras,
            this.colSystemRecording,
            this.colSystemDisplayID,
            this.colSystemDeviceCode,
            this.colSystemCameraCode,
            this.colSystemDeviceModel});
            this.treeSystem.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            resources.ApplyResources(this.treeSystem, "treeSystem");
            this.treeSystem.MenuManager = this.barManager1;
            this.treeSystem.Name = "treeSystem";
            this.treeSystem.OptionsBehavior.DragNodes = true;
            this.treeSystem.OptionsBehavior.Editable = false;
            this.treeSystem.OptionsBehavior.ResizeNodes = false;
            this.treeSystem.OptionsBehavior.ShowToolTips = false;
            this.treeSystem.OptionsMenu.EnableFooterMenu = false;
            this.treeSystem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeSystem.OptionsSelection.MultiSelect = true;
            this.treeSystem.OptionsView.ShowHorzLines = false;
            this.treeSystem.OptionsView.ShowIndicator = false;
            this.treeSystem.OptionsView.ShowVertLines = false;
            this.treeSystem.PopupHandler = null;
            this.treeSystem.PopupMenu = null;
            this.treeSystem.ReadOnly = false;
            this.treeSystem.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeSystem.UseCustomCellDrawing = false;
            this.treeSystem.UseDefaultImage = true;
            this.treeSystem.UseFindFilterAttribute = true;
            this.treeSystem.UsePreFocus = true;
            this.treeSystem.UseToolTipData = true;
            this.treeSystem.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.treeSystem.ColumnChanged += new DevExpress.XtraTreeList.ColumnChangedEventHandler(this.treeList_ColumnChanged);
            this.treeSystem.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.treeList_ShowTreeListMenu);
            this.treeSystem.DragObjectOver += new DevExpress.XtraTreeList.DragObjectOverEventHandler(this.treeList_DragObjectOver);
            this.treeSystem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseMove);
            this.treeSystem.MouseLeave += new System.EventHandler(this.treeList_MouseLeave);
            this.treeSystem.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeSystem.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.treeList_CustomDrawColumnHeader);
            this.treeSystem.QueryNodeCellText += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeCellTextEventHandler(this.treeList_QueryNodeCellText);
            this.treeSystem.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.treeList_ColumnWidthChanged);
            //
            // colSystemDisplayText
            //
            resources.ApplyResources(this.colSystemDisplayText, "colSystemDisplayText");
            this.colSystemDisplayText.FieldName = "DisplayText";
            this.colSystemDisplayText.Name = "colSystemDisplayText";
            this.colSystemDisplayText.OptionsColumn.AllowSize = false;
            //
            // colSystemProximityCameras
            //
            resources.ApplyResources(this.colSystemProximityCameras, "colSystemProximityCameras");
            this.colSystemProximityCameras.FieldName = "VirtualProximityCameras";
            this.colSystemProximityCameras.Name = "colSystemProximityCameras";
            this.colSystemProximityCameras.OptionsColumn.AllowFocus = false;
            this.colSystemProximityCameras.OptionsColumn.AllowMove = false;
            this.colSystemProximityCameras.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSystemProximityCameras.OptionsColumn.AllowSize = false;
            this.colSystemProximityCameras.OptionsColumn.AllowSort = false;
            this.colSystemProximityCameras.OptionsColumn.FixedWidth = true;
            this.colSystemProximityCameras.Tag = "Virtual";
            //
            // colSystemRecording
            //
            resources.ApplyResources(this.colSystemRecording, "colSystemRecording");
            this.colSystemRecording.FieldName = "VirtualRecording";
            this.colSystemRecording.Name = "colSystemRecording";
            this.colSystemRecording.OptionsColumn.AllowFocus = false;
            this.colSystemRecording.OptionsColumn.AllowMove = false;
            this.colSystemRecording.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSystemRecording.OptionsColumn.AllowSize = false;
            this.colSystemRecording.OptionsColumn.AllowSort = false;
            this.colSystemRecording.OptionsColumn.FixedWidth = true;
            this.colSystemRecording.Tag = "Virtual";
            //
            // colSystemDisplayID
            //
            resources.ApplyResources(this.colSystemDisplayID, "colSystemDisplayID");
            this.colSystemDisplayID.FieldName = "ID";
            this.colSystemDisplayID.Name = "colSystemDisplayID";
            //
            // colSystemDeviceCode
            //
            resources.ApplyResources(this.colSystemDeviceCode, "colSystemDeviceCode");
            this.colSystemDeviceCode.FieldName = "DeviceCode";
            this.colSystemDeviceCode.Name = "colSystemDeviceCode";
            //
            // colSystemCameraCode
            //
            resources.ApplyResources(this.colSystemCameraCode, "colSystemCameraCode");
            this.colSystemCameraCode.FieldName = "CameraCode";
            this.colSystemCameraCode.Name = "colSystemCameraCode";
            //
            // colSystemDeviceModel
            //
            resources.ApplyResources(this.colSystemDeviceModel, "colSystemDeviceModel");
            this.colSystemDeviceModel.FieldName = "DeviceModelName";
            this.colSystemDeviceModel.Name = "colSystemDeviceModel";
            //
            // toolTipControllerForDetailInfo
            //
            this.toolTipControllerForDetailInfo.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            //
            // panelControl1
            //
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.cboViewType);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.toolTipControllerForIcon.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType1"))));
            //
            // cboViewType
            //
            resources.ApplyResources(this.cboViewType, "cboViewType");
            this.cboViewType.Name = "cboViewType";
            this.cboViewType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboViewType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cboViewType.Properties.Appearance.BackColor")));
            this.cboViewType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboViewType.Properties.Appearance.Font")));
            this.cboViewType.Properties.Appearance.Options.UseBackColor = true;
            this.cboViewType.Properties.Appearance.Options.UseFont = true;
            this.cboViewType.Properties.AutoHeight = ((bool)(resources.GetObject("cboViewType.Properties.AutoHeight")));
            this.cboViewType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cboViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboViewType.Properties.Buttons"))))});
            this.cboViewType.Properties.NullText = resources.GetString("cboViewType.Properties.NullText");
            this.cboViewType.Properties.ShowHeader = false;
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.toolTipControllerForIcon.SetToolTipIconType(this.panel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panel2.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.panel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panel2.ToolTipIconType1"))));
            //
            // teldaliaTableLayoutPanel1
            //
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this.teldaliaTableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel1.ToolTipIconType"))));
            this.toolTipControllerForIcon.SetToolTipIconType(this.teldaliaTableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel1.ToolTipIconType1"))));
            //
            // treeOfflineDevices
            //
            this.treeOfflineDevices.AllowCopyByDragDrop = false;
            this.treeOfflineDevices.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.EvenRow.BackColor")));
            this.treeOfflineDevices.Appearance.EvenRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.EvenRow.BackColor2")));
            this.treeOfflineDevices.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.EvenRow.ForeColor")));
            this.treeOfflineDevices.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("treeOfflineDevices.Appearance.EvenRow.GradientMode")));
            this.treeOfflineDevices.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.EvenRow.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FocusedCell.BackColor")));
            this.treeOfflineDevices.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FocusedCell.ForeColor")));
            this.treeOfflineDevices.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FocusedRow.BackColor")));
            this.treeOfflineDevices.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FocusedRow.ForeColor")));
            this.treeOfflineDevices.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FooterPanel.BackColor")));
            this.treeOfflineDevices.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FooterPanel.BorderColor")));
            this.treeOfflineDevices.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.FooterPanel.ForeColor")));
            this.treeOfflineDevices.Appearance.FooterPanel.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.treeOfflineDevices.Appearance.FooterPanel.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.GroupButton.BackColor")));
            this.treeOfflineDevices.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.GroupButton.BorderColor")));
            this.treeOfflineDevices.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.GroupButton.ForeColor")));
            this.treeOfflineDevices.Appearance.GroupButton.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.GroupButton.Options.UseBorderColor = true;
            this.treeOfflineDevices.Appearance.GroupButton.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.GroupFooter.BackColor")));
            this.treeOfflineDevices.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.GroupFooter.BorderColor")));
            this.treeOfflineDevices.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.GroupFooter.ForeColor")));
            this.treeOfflineDevices.Appearance.GroupFooter.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.treeOfflineDevices.Appearance.GroupFooter.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.HeaderPanel.BackColor")));
            this.treeOfflineDevices.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.HeaderPanel.BorderColor")));
            this.treeOfflineDevices.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeOfflineDevices.Appearance.HeaderPanel.Font")));
            this.treeOfflineDevices.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.HeaderPanel.ForeColor")));
            this.treeOfflineDevices.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.treeOfflineDevices.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeOfflineDevices.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.HideSelectionRow.BackColor")));
            this.treeOfflineDevices.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.HideSelectionRow.ForeColor")));
            this.treeOfflineDevices.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.HorzLine.BackColor")));
            this.treeOfflineDevices.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.OddRow.BackColor")));
            this.treeOfflineDevices.Appearance.OddRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.OddRow.BackColor2")));
            this.treeOfflineDevices.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.OddRow.ForeColor")));
            this.treeOfflineDevices.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("treeOfflineDevices.Appearance.OddRow.GradientMode")));
            this.treeOfflineDevices.Appearance.OddRow.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.OddRow.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.Preview.BackColor")));
            this.treeOfflineDevices.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.Preview.ForeColor")));
            this.treeOfflineDevices.Appearance.Preview.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.Preview.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.Row.BackColor")));
            this.treeOfflineDevices.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.Row.ForeColor")));
            this.treeOfflineDevices.Appearance.Row.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.Row.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.SelectedRow.BackColor")));
            this.treeOfflineDevices.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.SelectedRow.ForeColor")));
            this.treeOfflineDevices.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeOfflineDevices.Appearance.TreeLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.TreeLine.BackColor")));
            this.treeOfflineDevices.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeOfflineDevices.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeOfflineDevices.Appearance.VertLine.BackColor")));
            this.treeOfflineDevices.Appearance.VertLine.Options.UseBackColor = true;
            this.treeOfflineDevices.CheckboxColumn = null;
            this.treeOfflineDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5});
            resources.ApplyResources(this.treeOfflineDevices, "treeOfflineDevices");
            this.treeOfflineDevices.Name = "treeOfflineDevices";
            this.treeOfflineDevices.OptionsBehavior.DragNodes = true;
            this.treeOfflineDevices.OptionsBehavior.Editable = false;
            this.treeOfflineDevices.OptionsBehavior.ResizeNodes = false;
            this.treeOfflineDevices.OptionsBehavior.ShowToolTips = false;
            this.treeOfflineDevices.OptionsMenu.EnableColumnMenu = false;
            this.treeOfflineDevices.OptionsMenu.EnableFooterMenu = false;
            this.treeOfflineDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeOfflineDevices.OptionsSelection.MultiSelect = true;
            this.treeOfflineDevices.OptionsView.ShowColumns = false;
            this.treeOfflineDevices.OptionsView.ShowHorzLines = false;
            this.treeOfflineDevices.OptionsView.ShowIndicator = false;
            this.treeOfflineDevices.OptionsView.ShowVertLines = false;
            this.treeOfflineDevices.PopupHandler = null;
            this.treeOfflineDevices.PopupMenu = null;
            this.treeOfflineDevices.ReadOnly = false;
            this.treeOfflineDevices.ShowConnectionStatus = true;
            this.treeOfflineDevices.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeOfflineDevices.UseCustomCellDrawing = false;
            this.treeOfflineDevices.UseDefaultImage = true;
            this.treeOfflineDevices.UsePreFocus = true;
            this.treeOfflineDevices.UseToolTipData = true;
            this.treeOfflineDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.treeOfflineDevices.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.treeOfflineDevices_TreeNodeDoubleClicked);
            //
            // treeListColumn5
            //
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "DisplayText";
            this.treeListColumn5.Name = "treeListColumn5";
            //
            // layoutControlGroup1
            //
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.splitterItem1,
            this.layoutControlGroup3,
            this.layoutControlGroup6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(235, 416);
            this.layoutControlGroup1.TextVisible = false;
            //
            // layoutControlGroup2
            //
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 230);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(235, 50);
            this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.treeOfflineDevices;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(229, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            //
            // splitterItem1
            //
            this.splitterItem1.AllowHotTrack = true;
            resources.ApplyResources(this.splitterItem1, "splitterItem1");
            this.splitterItem1.Location = new System.Drawing.Point(0, 225);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(235, 5);
            this.splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlGroup3
            //
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 280);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(235, 136);
            //
            // layoutControlItem4
            //
            this.layoutControlItem4.Control = this.panelControl3;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(229, 110);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            //
            // layoutControlGroup6
            //
            resources.ApplyResources(this.layoutControlGroup6, "layoutControlGroup6");
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem6});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(235, 225);
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.treeSystem;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(235, 197);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem6
            //
            this.layoutControlItem6.Control = this.panelControl2;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 197);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 28);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(1, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(235, 28);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            //
            // wpNames
            //
            this.wpNames.Controls.Add(this.treeNames);
            resources.ApplyResources(this.wpNames, "wpNames");
            this.wpNames.IsFinishPage = false;
            this.wpNames.Name = "wpNames";
            //
            // treeNames
            //
            this.treeNames.AllowCopyByDragDrop = false;
            this.treeNames.AllowDrop = true;
            this.treeNames.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeNames.Appearance.HeaderPanel.Font")));
            this.treeNames.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeNames.CheckboxColumn = null;
            this.treeNames.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNameDisplayText,
            this.colNameProximityCameras,
            this.colNameRecording,
            this.colNameID,
            this.colNameDeviceCode,
            this.colNameCameraCode,
            this.colNameDeviceModel,
            this.colNameAddress});
            resources.ApplyResources(this.treeNames, "treeNames");
            this.treeNames.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.treeNames.MenuManager = this.barManager1;
            this.treeNames.Name = "treeNames";
            this.treeNames.OptionsBehavior.DragNodes = true;
            this.treeNames.OptionsBehavior.Editable = false;
            this.treeNames.OptionsBehavior.ResizeNodes = false;
            this.treeNames.OptionsBehavior.ShowToolTips = false;
            this.treeNames.OptionsMenu.EnableFooterMenu = false;
            this.treeNames.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeNames.OptionsSelection.MultiSelect = true;
            this.treeNames.OptionsView.ShowHorzLines = false;
            this.treeNames.OptionsView.ShowIndicator = false;
            this.treeNames.OptionsView.ShowVertLines = false;
            this.treeNames.PopupHandler = null;
            this.treeNames.PopupMenu = null;
            this.treeNames.ReadOnly = false;
            this.treeNames.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeNames.UseCustomCellDrawing = false;
            this.treeNames.UseDefaultImage = true;
            this.treeNames.UseFindFilterAttribute = true;
            this.treeNames.UsePreFocus = true;
            this.treeNames.UseToolTipData = true;
            this.treeNames.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.treeNames.ColumnChanged += new DevExpress.XtraTreeList.ColumnChangedEventHandler(this.treeList_ColumnChanged);
            this.treeNames.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.treeList_ShowTreeListMenu);
            this.treeNames.DragObjectOver += new DevExpress.XtraTreeList.DragObjectOverEventHandler(this.treeList_DragObjectOver);
            this.treeNames.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeNames.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.treeList_CustomDrawColumnHeader);
            this.treeNames.QueryNodeCellText += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeCellTextEventHandler(this.treeList_QueryNodeCellText);
            this.treeNames.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.treeList_ColumnWidthChanged);
            //
            // colNameDisplayText
            //
            resources.ApplyResources(this.colNameDisplayText, "colNameDisplayText");
            this.colNameDisplayText.FieldName = "DisplayText";
            this.colNameDisplayText.Name = "colNameDisplayText";
            this.colNameDisplayText.OptionsColumn.AllowSize = false;
            //
            // colNameProximityCameras
            //
            resources.ApplyResources(this.colNameProximityCameras, "colNameProximityCameras");
            this.colNameProximityCameras.FieldName = "VirtualProximityCameras";
            this.colNameProximityCameras.Name = "colNameProximityCameras";
            this.colNameProximityCameras.OptionsColumn.AllowFocus = false;
            this.colNameProximityCameras.OptionsColumn.AllowMove = false;
            this.colNameProximityCameras.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNameProximityCameras.OptionsColumn.AllowSize = false;
            this.colNameProximityCameras.OptionsColumn.AllowSort = false;
            this.colNameProximityCameras.OptionsColumn.FixedWidth = true;
            this.colNameProximityCameras.Tag = "Virtual";
            //
            // colNameRecording
            //
            resources.ApplyResources(this.colNameRecording, "colNameRecording");
            this.colNameRecording.FieldName = "VirtualRecording";
            this.colNameRecording.Name = "colNameRecording";
            this.colNameRecording.OptionsColumn.AllowFocus = false;
            this.colNameRecording.OptionsColumn.AllowMove = false;
            this.colNameRecording.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNameRecording.OptionsColumn.AllowSize = false;
            this.colNameRecording.OptionsColumn.AllowSort = false;
            this.colNameRecording.OptionsColumn.FixedWidth = true;
            this.colNameRecording.Tag = "Virtual";
            //
            // colNameID
            //
            resources.ApplyResources(this.colNameID, "colNameID");
            this.colNameID.FieldName = "ID";
            this.colNameID.Name = "colNameID";
            //
            // colNameDeviceCode
            //
            resources.ApplyResources(this.colNameDeviceCode, "colNameDeviceCode");
            this.colNameDeviceCode.FieldName = "DeviceCode";
            this.colNameDeviceCode.Name = "colNameDeviceCode";
            //
            // colNameCameraCode
            //
            resources.ApplyResources(this.colNameCameraCode, "colNameCameraCode");
            this.colNameCameraCode.FieldName = "CameraCode";
            this.colNameCameraCode.Name = "colNameCameraCode";
            //
            // colNameDeviceModel
            //
            resources.ApplyResources(this.colNameDeviceModel, "colNameDeviceModel");
            this.colNameDeviceModel.FieldName = "DeviceModelName";
            this.colNameDeviceModel.Name = "colNameDeviceModel";
            //
            // colNameAddress
            //
            resources.ApplyResources(this.colNameAddress, "colNameAddress");
            this.colNameAddress.FieldName = "Address";
            this.colNameAddress.Name = "colNameAddress";
            //
            // wpSites
            //
            this.wpSites.Controls.Add(this.treeSites);
            resources.ApplyResources(this.wpSites, "wpSites");
            this.wpSites.IsFinishPage = false;
            this.wpSites.Name = "wpSites";
            //
            // treeSites
            //
            this.treeSites.AllowCopyByDragDrop = false;
            this.treeSites.AllowDrop = true;
            this.treeSites.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeSites.Appearance.HeaderPanel.Font")));
            this.treeSites.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeSites.CheckboxColumn = null;
            this.treeSites.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSiteDisplayText,
            this.colSiteProximityCameras,
            this.colSiteRecording,
            this.colSiteID,
            this.colSiteDeviceCode,
            this.colSiteCameraCode,
            this.colSiteModel,
            this.colSiteAddress});
            resources.ApplyResources(this.treeSites, "treeSites");
            this.treeSites.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.treeSites.MenuManager = this.barManager1;
            this.treeSites.Name = "treeSites";
            this.treeSites.OptionsBehavior.DragNodes = true;
            this.treeSites.OptionsBehavior.Editable = false;
            this.treeSites.OptionsBehavior.ResizeNodes = false;
            this.treeSites.OptionsBehavior.ShowToolTips = false;
            this.treeSites.OptionsMenu.EnableFooterMenu = false;
            this.treeSites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeSites.OptionsSelection.MultiSelect = true;
            this.treeSites.OptionsView.ShowHorzLines = false;
            this.treeSites.OptionsView.ShowIndicator = false;
            this.treeSites.OptionsView.ShowVertLines = false;
            this.treeSites.PopupHandler = null;
            this.treeSites.PopupMenu = null;
            this.treeSites.ReadOnly = false;
            this.treeSites.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeSites.UseCustomCellDrawing = false;
            this.treeSites.UseDefaultImage = true;
            this.treeSites.UseFindFilterAttribute = true;
            this.treeSites.UsePreFocus = true;
            this.treeSites.UseToolTipData = true;
            this.treeSites.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.treeSites.ColumnChanged += new DevExpress.XtraTreeList.ColumnChangedEventHandler(this.treeList_ColumnChanged);
            this.treeSites.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.treeList_ShowTreeListMenu);
            this.treeSites.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.treeSites_VirtualTreeGetCustomChildData);
            this.treeSites.DragObjectOver += new DevExpress.XtraTreeList.DragObjectOverEventHandler(this.treeList_DragObjectOver);
            this.treeSites.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseMove);
            this.treeSites.MouseLeave += new System.EventHandler(this.treeList_MouseLeave);
            this.treeSites.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeSites.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.treeList_CustomDrawColumnHeader);
            this.treeSites.QueryNodeCellText += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeCellTextEventHandler(this.treeList_QueryNodeCellText);
            this.treeSites.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.treeList_ColumnWidthChanged);
            //
            // colSiteDisplayText
            //
            resources.ApplyResources(this.colSiteDisplayText, "colSiteDisplayText");
            this.colSiteDisplayText.FieldName = "DisplayText";
            this.colSiteDisplayText.Name = "colSiteDisplayText";
            this.colSiteDisplayText.OptionsColumn.AllowSize = false;
            //
            // colSiteProximityCameras
            //
            resources.ApplyResources(this.colSiteProximityCameras, "colSiteProximityCameras");
            this.colSiteProximityCameras.FieldName = "VirtualProximityCameras";
            this.colSiteProximityCameras.Name = "colSiteProximityCameras";
            this.colSiteProximityCameras.OptionsColumn.AllowFocus = false;
            this.colSiteProximityCameras.OptionsColumn.AllowMove = false;
            this.colSiteProximityCameras.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSiteProximityCameras.OptionsColumn.AllowSize = false;
            this.colSiteProximityCameras.OptionsColumn.AllowSort = false;
            this.colSiteProximityCameras.OptionsColumn.FixedWidth = true;
            this.colSiteProximityCameras.Tag = "Virtual";
            //
            // colSiteRecording
            //
            resources.ApplyResources(this.colSiteRecording, "colSiteRecording");
            this.colSiteRecording.FieldName = "VirtualRecording";
            this.colSiteRecording.Name = "colSiteRecording";
            this.colSiteRecording.OptionsColumn.AllowFocus = false;
            this.colSiteRecording.OptionsColumn.AllowMove = false;
            this.colSiteRecording.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSiteRecording.OptionsColumn.AllowSize = false;
            this.colSiteRecording.OptionsColumn.AllowSort = false;
            this.colSiteRecording.OptionsColumn.FixedWidth = true;
            this.colSiteRecording.Tag = "Virtual";
            //
            // colSiteID
            //
            resources.ApplyResources(this.colSiteID, "colSiteID");
            this.colSiteID.FieldName = "ID";
            this.colSiteID.Name = "colSiteID";
            //
            // colSiteDeviceCode
            //
            resources.ApplyResources(this.colSiteDeviceCode, "colSiteDeviceCode");
            this.colSiteDeviceCode.FieldName = "DeviceCode";
            this.colSiteDeviceCode.Name = "colSiteDeviceCode";
            //
            // colSiteCameraCode
            //
            resources.ApplyResources(this.colSiteCameraCode, "colSiteCameraCode");
            this.colSiteCameraCode.FieldName = "CameraCode";
            this.colSiteCameraCode.Name = "colSiteCameraCode";
            //
            // colSiteModel
            //
            resources.ApplyResources(this.colSiteModel, "colSiteModel");
            this.colSiteModel.FieldName = "DeviceModelName";
            this.colSiteModel.Name = "colSiteModel";
            //
            // colSiteAddress
            //
            resources.ApplyResources(this.colSiteAddress, "colSiteAddress");
            this.colSiteAddress.FieldName = "Address";
            this.colSiteAddress.Name = "colSiteAddress";
            //
            // wpCustomGroups
            //
            this.wpCustomGroups.Controls.Add(this.layoutControl2);
            resources.ApplyResources(this.wpCustomGroups, "wpCustomGroups");
            this.wpCustomGroups.IsFinishPage = false;
            this.wpCustomGroups.Name = "wpCustomGroups";
            //
            // layoutControl2
            //
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Controls.Add(this.treeParentDevices);
            this.layoutControl2.Controls.Add(this.treeOrgAll);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1010, 195, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup4;
            this.layoutControl2.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl2_GroupExpandChanged);
            //
            // treeParentDevices
            //
            this.treeParentDevices.AllowCopyByDragDrop = false;
            this.treeParentDevices.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeParentDevices.Appearance.HeaderPanel.Font")));
            this.treeParentDevices.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeParentDevices.CheckboxColumn = null;
            this.treeParentDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            resources.ApplyResources(this.treeParentDevices, "treeParentDevices");
            this.treeParentDevices.Name = "treeParentDevices";
            this.treeParentDevices.OptionsBehavior.DragNodes = true;
            this.treeParentDevices.OptionsBehavior.Editable = false;
            this.treeParentDevices.OptionsBehavior.ResizeNodes = false;
            this.treeParentDevices.OptionsBehavior.ShowToolTips = false;
            this.treeParentDevices.OptionsMenu.EnableColumnMenu = false;
            this.treeParentDevices.OptionsMenu.EnableFooterMenu = false;
            this.treeParentDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeParentDevices.OptionsSelection.MultiSelect = true;
            this.treeParentDevices.OptionsView.ShowColumns = false;
            this.treeParentDevices.OptionsView.ShowHorzLines = false;
            this.treeParentDevices.OptionsView.ShowIndicator = false;
            this.treeParentDevices.OptionsView.ShowVertLines = false;
            this.treeParentDevices.PopupHandler = null;
            this.treeParentDevices.PopupMenu = null;
            this.treeParentDevices.ReadOnly = false;
            this.treeParentDevices.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeParentDevices.UseCustomCellDrawing = false;
            this.treeParentDevices.UseDefaultImage = true;
            this.treeParentDevices.UsePreFocus = true;
            this.treeParentDevices.UseToolTipData = true;
            this.treeParentDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.treeParentDevices.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.treeParentDevices_VirtualTreeGetCustomChildData);
            this.treeParentDevices.SelectionChanged += new System.EventHandler(this.treeParentDevices_SelectionChanged);
            this.treeParentDevices.TreeNodeSelected += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.treeParentDevices_TreeNodeSelected);
            this.treeParentDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeParentDevices_KeyDown);
            //
            // treeListColumn2
            //
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
            //
            // treeListColumn3
            //
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "ProximityCameras";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowFocus = false;
            this.treeListColumn3.OptionsColumn.AllowSize = false;
            this.treeListColumn3.OptionsColumn.FixedWidth = true;
            this.treeListColumn3.Tag = "ProximityCameras";
            //
            // treeListColumn4
            //
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "treeListColumn1";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowFocus = false;
            this.treeListColumn4.OptionsColumn.AllowSize = false;
            this.treeListColumn4.OptionsColumn.FixedWidth = true;
            this.treeListColumn4.Tag = "Recording";
            //
            // treeOrgAll
            //
            this.treeOrgAll.AllowCopyByDragDrop = false;
            this.treeOrgAll.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeOrgAll.Appearance.HeaderPanel.Font")));
            this.treeOrgAll.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeOrgAll.CheckboxColumn = null;
            this.treeOrgAll.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colOrgSystemDisplayText,
            this.colOrgSystemProximityCameras,
            this.colOrgSystemRecording,
            this.colOrgSystemID,
            this.colOrgSystemDeviceCode,
            this.colOrgSystemCameraCode,
            this.colOrgSystemDeviceModel,
            this.colOrgSystemAddress});
            this.treeOrgAll.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            resources.ApplyResources(this.treeOrgAll, "treeOrgAll");
            this.treeOrgAll.MenuManager = this.barManager1;
            this.treeOrgAll.Name = "treeOrgAll";
            this.treeOrgAll.OptionsBehavior.DragNodes = true;
            this.treeOrgAll.OptionsBehavior.Editable = false;
            this.treeOrgAll.OptionsBehavior.ResizeNodes = false;
            this.treeOrgAll.OptionsBehavior.ShowToolTips = false;
            this.treeOrgAll.OptionsMenu.EnableFooterMenu = false;
            this.treeOrgAll.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeOrgAll.OptionsSelection.MultiSelect = true;
            this.treeOrgAll.OptionsView.ShowHorzLines = false;
            this.treeOrgAll.OptionsView.ShowIndicator = false;
            this.treeOrgAll.OptionsView.ShowVertLines = false;
            this.treeOrgAll.PopupHandler = null;
            this.treeOrgAll.PopupMenu = null;
            this.treeOrgAll.ReadOnly = false;
            this.treeOrgAll.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeOrgAll.UseCustomCellDrawing = false;
            this.treeOrgAll.UseDefaultImage = true;
            this.treeOrgAll.UsePreFocus = true;
            this.treeOrgAll.UseToolTipData = true;
            this.treeOrgAll.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.treeOrgAll.ColumnChanged += new DevExpress.XtraTreeList.ColumnChangedEventHandler(this.treeList_ColumnChanged);
            this.treeOrgAll.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.treeList_ShowTreeListMenu);
            this.treeOrgAll.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.treeOrgAll_VirtualTreeGetCustomChildData);
            this.treeOrgAll.DragObjectOver += new DevExpress.XtraTreeList.DragObjectOverEventHandler(this.treeList_DragObjectOver);
            this.treeOrgAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseMove);
            this.treeOrgAll.MouseLeave += new System.EventHandler(this.treeList_MouseLeave);
            this.treeOrgAll.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeOrgAll.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.treeList_CustomDrawColumnHeader);
            this.treeOrgAll.QueryNodeCellText += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeCellTextEventHandler(this.treeList_QueryNodeCellText);
            this.treeOrgAll.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.treeList_ColumnWidthChanged);
            //
            // colOrgSystemDisplayText
            //
            resources.ApplyResources(this.colOrgSystemDisplayText, "colOrgSystemDisplayText");
            this.colOrgSystemDisplayText.FieldName = "DisplayText";
            this.colOrgSystemDisplayText.Name = "colOrgSystemDisplayText";
            this.colOrgSystemDisplayText.OptionsColumn.AllowSize = false;
            //
            // colOrgSystemProximityCameras
            //
            resources.ApplyResources(this.colOrgSystemProximityCameras, "colOrgSystemProximityCameras");
            this.colOrgSystemProximityCameras.FieldName = "VirtualProximityCameras";
            this.colOrgSystemProximityCameras.Name = "colOrgSystemProximityCameras";
            this.colOrgSystemProximityCameras.OptionsColumn.AllowFocus = false;
            this.colOrgSystemProximityCameras.OptionsColumn.AllowMove = false;
            this.colOrgSystemProximityCameras.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colOrgSystemProximityCameras.OptionsColumn.AllowSize = false;
            this.colOrgSystemProximityCameras.OptionsColumn.AllowSort = false;
            this.colOrgSystemProximityCameras.OptionsColumn.FixedWidth = true;
            this.colOrgSystemProximityCameras.Tag = "Virtual";
            //
            // colOrgSystemRecording
            //
            resources.ApplyResources(this.colOrgSystemRecording, "colOrgSystemRecording");
            this.colOrgSystemRecording.FieldName = "VirtualRecording";
            this.colOrgSystemRecording.Name = "colOrgSystemRecording";
            this.colOrgSystemRecording.OptionsColumn.AllowFocus = false;
            this.colOrgSystemRecording.OptionsColumn.AllowMove = false;
            this.colOrgSystemRecording.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colOrgSystemRecording.OptionsColumn.AllowSize = false;
            this.colOrgSystemRecording.OptionsColumn.AllowSort = false;
            this.colOrgSystemRecording.OptionsColumn.FixedWidth = true;
            this.colOrgSystemRecording.Tag = "Virtual";
            //
            // colOrgSystemID
            //
            resources.ApplyResources(this.colOrgSystemID, "colOrgSystemID");
            this.colOrgSystemID.FieldName = "ID";
            this.colOrgSystemID.Name = "colOrgSystemID";
            //
            // colOrgSystemDeviceCode
            //
            resources.ApplyResources(this.colOrgSystemDeviceCode, "colOrgSystemDeviceCode");
            this.colOrgSystemDeviceCode.FieldName = "DeviceCode";
            this.colOrgSystemDeviceCode.Name = "colOrgSystemDeviceCode";
            //
            // colOrgSystemCameraCode
            //
            resources.ApplyResources(this.colOrgSystemCameraCode, "colOrgSystemCameraCode");
            this.colOrgSystemCameraCode.FieldName = "CameraCode";
            this.colOrgSystemCameraCode.Name = "colOrgSystemCameraCode";
            //
            // colOrgSystemDeviceModel
            //
            resources.ApplyResources(this.colOrgSystemDeviceModel, "colOrgSystemDeviceModel");
            this.colOrgSystemDeviceModel.FieldName = "DeviceModelName";
            this.colOrgSystemDeviceModel.Name = "colOrgSystemDeviceModel";
            //
            // colOrgSystemAddress
            //
            resources.ApplyResources(this.colOrgSystemAddress, "colOrgSystemAddress");
            this.colOrgSystemAddress.FieldName = "Address";
            this.colOrgSystemAddress.Name = "colOrgSystemAddress";
            //
            // layoutControlGroup4
            //
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlGroup5});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(235, 416);
            this.layoutControlGroup4.TextVisible = false;
            //
            // layoutControlItem3
            //
            this.layoutControlItem3.Control = this.treeOrgAll;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(235, 281);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            //
            // layoutControlGroup5
            //
            resources.ApplyResources(this.layoutControlGroup5, "layoutControlGroup5");
            this.layoutControlGroup5.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup5.ExpandButtonVisible = true;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 281);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(235, 135);
            //
            // layoutControlItem5
            //
            this.layoutControlItem5.Control = this.treeParentDevices;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(229, 109);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            //
            // wpInteropServers
            //
            this.wpInteropServers.Controls.Add(this.treeInteropServers);
            resources.ApplyResources(this.wpInteropServers, "wpInteropServers");
            this.wpInteropServers.IsFinishPage = false;
            this.wpInteropServers.Name = "wpInteropServers";
            //
            // treeInteropServers
            //
            this.treeInteropServers.AllowCopyByDragDrop = false;
            this.treeInteropServers.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeInteropServers.Appearance.HeaderPanel.Font")));
            this.treeInteropServers.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeInteropServers.CheckboxColumn = null;
            this.treeInteropServers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumn17,
            this.treeListColumn18});
            resources.ApplyResources(this.treeInteropServers, "treeInteropServers");
            this.treeInteropServers.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.treeInteropServers.MenuManager = this.barManager1;
            this.treeInteropServers.Name = "treeInteropServers";
            this.treeInteropServers.OptionsBehavior.DragNodes = true;
            this.treeInteropServers.OptionsBehavior.Editable = false;
            this.treeInteropServers.OptionsBehavior.ResizeNodes = false;
            this.treeInteropServers.OptionsBehavior.ShowToolTips = false;
            this.treeInteropServers.OptionsMenu.EnableFooterMenu = false;
            this.treeInteropServers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeInteropServers.OptionsSelection.MultiSelect = true;
            this.treeInteropServers.OptionsView.ShowHorzLines = false;
            this.treeInteropServers.OptionsView.ShowIndicator = false;
            this.treeInteropServers.OptionsView.ShowVertLines = false;
            this.treeInteropServers.PopupHandler = null;
            this.treeInteropServers.PopupMenu = null;
            this.treeInteropServers.ReadOnly = false;
            this.treeInteropServers.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeInteropServers.UseCustomCellDrawing = false;
            this.treeInteropServers.UseDefaultImage = true;
            this.treeInteropServers.UseFindFilterAttribute = true;
            this.treeInteropServers.UsePreFocus = true;
            this.treeInteropServers.UseToolTipData = true;
            this.treeInteropServers.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            //
            // treeListColumn12
            //
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "DisplayText";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowSize = false;
            //
            // treeListColumn13
            //
            resources.ApplyResources(this.treeListColumn13, "treeListColumn13");
            this.treeListColumn13.FieldName = "VirtualProximityCameras";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.OptionsColumn.AllowFocus = false;
            this.treeListColumn13.OptionsColumn.AllowMove = false;
            this.treeListColumn13.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn13.OptionsColumn.AllowSize = false;
            this.treeListColumn13.OptionsColumn.AllowSort = false;
            this.treeListColumn13.OptionsColumn.FixedWidth = true;
            this.treeListColumn13.Tag = "Virtual";
            //
            // treeListColumn14
            //
            resources.ApplyResources(this.treeListColumn14, "treeListColumn14");
            this.treeListColumn14.FieldName = "VirtualRecording";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowFocus = false;
            this.treeListColumn14.OptionsColumn.AllowMove = false;
            this.treeListColumn14.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn14.OptionsColumn.AllowSize = false;
            this.treeListColumn14.OptionsColumn.AllowSort = false;
            this.treeListColumn14.OptionsColumn.FixedWidth = true;
            this.treeListColumn14.Tag = "Virtual";
            //
            // treeListColumn15
            //
            resources.ApplyResources(this.treeListColumn15, "treeListColumn15");
            this.treeListColumn15.FieldName = "ID";
            this.treeListColumn15.Name = "treeListColumn15";
            //
            // treeListColumn16
            //
            resources.ApplyResources(this.treeListColumn16, "treeListColumn16");
            this.treeListColumn16.FieldName = "DeviceCode";
            this.treeListColumn16.Name = "treeListColumn16";
            //
            // treeListColumn17
            //
            resources.ApplyResources(this.treeListColumn17, "treeListColumn17");
            this.treeListColumn17.FieldName = "CameraCode";
            this.treeListColumn17.Name = "treeListColumn17";
            //
            // treeListColumn18
            //
            resources.ApplyResources(this.treeListColumn18, "treeListColumn18");
            this.treeListColumn18.FieldName = "DeviceModelName";
            this.treeListColumn18.Name = "treeListColumn18";
            //
            // wpServers
            //
            this.wpServers.Controls.Add(this.treeControlServers);
            resources.ApplyResources(this.wpServers, "wpServers");
            this.wpServers.IsFinishPage = false;
            this.wpServers.Name = "wpServers";
            //
            // treeControlServers
            //
            this.treeControlServers.AllowCopyByDragDrop = false;
            this.treeControlServers.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeControlServers.Appearance.HeaderPanel.Font")));
            this.treeControlServers.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeControlServers.CheckboxColumn = null;
            this.treeControlServers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8});
            resources.ApplyResources(this.treeControlServers, "treeControlServers");
            this.treeControlServers.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.treeControlServers.MenuManager = this.barManager1;
            this.treeControlServers.Name = "treeControlServers";
            this.treeControlServers.OptionsBehavior.DragNodes = true;
            this.treeControlServers.OptionsBehavior.Editable = false;
            this.treeControlServers.OptionsBehavior.ResizeNodes = false;
            this.treeControlServers.OptionsBehavior.ShowToolTips = false;
            this.treeControlServers.OptionsMenu.EnableFooterMenu = false;
            this.treeControlServers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeControlServers.OptionsSelection.MultiSelect = true;
            this.treeControlServers.OptionsView.ShowHorzLines = false;
            this.treeControlServers.OptionsView.ShowIndicator = false;
            this.treeControlServers.OptionsView.ShowVertLines = false;
            this.treeControlServers.PopupHandler = null;
            this.treeControlServers.PopupMenu = null;
            this.treeControlServers.ReadOnly = false;
            this.treeControlServers.ToolTipController = this.toolTipControllerForDetailInfo;
            this.treeControlServers.UseCustomCellDrawing = false;
            this.treeControlServers.UseDefaultImage = true;
            this.treeControlServers.UseFindFilterAttribute = true;
            this.treeControlServers.UsePreFocus = true;
            this.treeControlServers.UseToolTipData = true;
            this.treeControlServers.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            //
            // treeListColumn1
            //
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            //
            // treeListColumn6
            //
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "VirtualProximityCameras";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowFocus = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn6.OptionsColumn.AllowSize = false;
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            this.treeListColumn6.OptionsColumn.FixedWidth = true;
            this.treeListColumn6.Tag = "Virtual";
            //
            // treeListColumn7
            //
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "VirtualRecording";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowFocus = false;
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn7.OptionsColumn.AllowSize = false;
            this.treeListColumn7.OptionsColumn.AllowSort = false;
            this.treeListColumn7.OptionsColumn.FixedWidth = true;
            this.treeListColumn7.Tag = "Virtual";
            //
            // treeListColumn8
            //
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "ID";
            this.treeListColumn8.Name = "treeListColumn8";
            //
            // treeListControllerEx1
            //
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            //
            // imageCollection2
            //
            resources.ApplyResources(this.imageCollection2, "imageCollection2");
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            //
            // toolTipControllerForIcon
            //
            this.toolTipControllerForIcon.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.toolTipControllerForIcon.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            //
            // resourceProvider1
            //
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.TreeList_AddNode1));
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.TreeList_DisabledAddNode1));
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.TreeList_DelNode1));
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.TreeList_DisabledDelNode1));
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.CameraFinder));
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.Refresh));
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.EditMarker));
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            //
            // resourceProvider2
            //
            this.resourceProvider2.ImageCollection = this.imageCollectionStatus;
            this.resourceProvider2.ImageList = null;
            resourceImageItem5.Icon = null;
            resourceImageItem5.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.Proximity1));
            resourceImageItem5.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = null;
            resourceImageItem9.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.ActiveRecording));
            resourceImageItem9.ResourceType = null;
            resourceImageItem10.Icon = null;
            resourceImageItem10.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.Recording));
            resourceImageItem10.ResourceType = null;
            resourceImageItem11.Icon = null;
            resourceImageItem11.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.StorageWarning));
            resourceImageItem11.ResourceType = null;
            resourceImageItem12.Icon = null;
            resourceImageItem12.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.TreeList_Pause));
            resourceImageItem12.ResourceType = null;
            resourceImageItem13.Icon = null;
            resourceImageItem13.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.TreeList_Warning));
            resourceImageItem13.ResourceType = null;
            this.resourceProvider2.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem9);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem11);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem12);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem13);
            //
            // imageCollectionStatus
            //
            resources.ApplyResources(this.imageCollectionStatus, "imageCollectionStatus");
            this.imageCollectionStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionStatus.ImageStream")));
            //
            // resourceProvider3
            //
            this.resourceProvider3.ImageCollection = this.imageCollection2;
            this.resourceProvider3.ImageList = null;
            resourceImageItem14.Icon = ((System.Drawing.Icon)(Teldalia.SharedResources.SharedResources.Refresh));
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider3.ResourceImages.Add(resourceImageItem14);
            //
            // PageDeviceGroup
            //
            this.AllowDrop = true;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageDeviceGroup.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "PageDeviceGroup";
            resources.ApplyResources(this, "$this");
            this.toolTipControllerForIcon.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.toolTipControllerForDetailInfo.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType1"))));
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.wizard1.ResumeLayout(false);
            this.wpSystem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeOfflineDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.wpNames.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeNames)).EndInit();
            this.wpSites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeSites)).EndInit();
            this.wpCustomGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeParentDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeOrgAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.wpInteropServers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeInteropServers)).EndInit();
            this.wpServers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeControlServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

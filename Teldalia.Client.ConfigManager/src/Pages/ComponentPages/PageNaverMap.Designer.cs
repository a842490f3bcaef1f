namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageNaverMap
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNaverMap));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditLatLon = new DevExpress.XtraEditors.ButtonEdit();
            this.mapBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.txtMapName = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.lblZoom = new DevExpress.XtraEditors.LabelControl();
            this.lblLongitude = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLatitude = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xtraUserControl1 = new DevExpress.XtraEditors.XtraUserControl();
            this.panMapArea = new DevExpress.XtraEditors.PanelControl();
            this.checkVisibleMarkerInfo = new System.Windows.Forms.CheckBox();
            this.naverMapController1 = new Teldalia.Client.Shared.Controls.Maps.GISWebMap.GISWebMapController();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btnEditLatLon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.xtraUserControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panMapArea)).BeginInit();
            this.panMapArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
            // 
            // btnEditLatLon
            // 
            resources.ApplyResources(this.btnEditLatLon, "btnEditLatLon");
            this.btnEditLatLon.BackgroundImage = null;
            this.btnEditLatLon.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mapBindingSource, "CenterLatLon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnEditLatLon.EditValue = null;
            this.btnEditLatLon.Name = "btnEditLatLon";
            this.btnEditLatLon.Properties.AccessibleDescription = null;
            this.btnEditLatLon.Properties.AccessibleName = null;
            this.btnEditLatLon.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditLatLon.Properties.Appearance.Options.UseFont = true;
            this.btnEditLatLon.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditLatLon.Properties.AppearanceDisabled.Options.UseFont = true;
            this.btnEditLatLon.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditLatLon.Properties.AppearanceFocused.Options.UseFont = true;
            this.btnEditLatLon.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditLatLon.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.btnEditLatLon.Properties.AutoHeight = ((bool)(resources.GetObject("btnEditLatLon.Properties.AutoHeight")));
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.btnEditLatLon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("btnEditLatLon.Properties.Buttons"))), resources.GetString("btnEditLatLon.Properties.Buttons1"), ((int)(resources.GetObject("btnEditLatLon.Properties.Buttons2"))), ((bool)(resources.GetObject("btnEditLatLon.Properties.Buttons3"))), ((bool)(resources.GetObject("btnEditLatLon.Properties.Buttons4"))), ((bool)(resources.GetObject("btnEditLatLon.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("btnEditLatLon.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)), serializableAppearanceObject1, resources.GetString("btnEditLatLon.Properties.Buttons7"))});
            this.btnEditLatLon.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("btnEditLatLon.Properties.Mask.AutoComplete")));
            this.btnEditLatLon.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("btnEditLatLon.Properties.Mask.BeepOnError")));
            this.btnEditLatLon.Properties.Mask.EditMask = resources.GetString("btnEditLatLon.Properties.Mask.EditMask");
            this.btnEditLatLon.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("btnEditLatLon.Properties.Mask.IgnoreMaskBlank")));
            this.btnEditLatLon.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("btnEditLatLon.Properties.Mask.MaskType")));
            this.btnEditLatLon.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("btnEditLatLon.Properties.Mask.PlaceHolder")));
            this.btnEditLatLon.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("btnEditLatLon.Properties.Mask.SaveLiteral")));
            this.btnEditLatLon.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("btnEditLatLon.Properties.Mask.ShowPlaceHolders")));
            this.btnEditLatLon.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("btnEditLatLon.Properties.Mask.UseMaskAsDisplayFormat")));
            this.btnEditLatLon.Properties.ReadOnly = true;
            this.btnEditLatLon.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditLatLon_ButtonClick);
            // 
            // mapBindingSource
            // 
            this.mapBindingSource.AllowNew = false;
            this.mapBindingSource.DataSource = typeof(Teldalia.Common.Entities.Map);
            // 
            // multiLineLabel1
            // 
            this.multiLineLabel1.AccessibleDescription = null;
            this.multiLineLabel1.AccessibleName = null;
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multiLineLabel1.Appearance.Options.UseFont = true;
            this.multiLineLabel1.Appearance.Options.UseTextOptions = true;
            this.multiLineLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mapBindingSource, "MapDescription", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDescription.EditValue = null;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.AccessibleDescription = null;
            this.txtDescription.Properties.AccessibleName = null;
            this.txtDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.Appearance.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDescription.Properties.AutoHeight = ((bool)(resources.GetObject("txtDescription.Properties.AutoHeight")));
            this.txtDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDescription.Properties.Mask.AutoComplete")));
            this.txtDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDescription.Properties.Mask.BeepOnError")));
            this.txtDescription.Properties.Mask.EditMask = resources.GetString("txtDescription.Properties.Mask.EditMask");
            this.txtDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDescription.Properties.Mask.IgnoreMaskBlank")));
            this.txtDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDescription.Properties.Mask.MaskType")));
            this.txtDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDescription.Properties.Mask.PlaceHolder")));
            this.txtDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDescription.Properties.Mask.SaveLiteral")));
            this.txtDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDescription.Properties.Mask.ShowPlaceHolders")));
            this.txtDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // txtMapName
            // 
            resources.ApplyResources(this.txtMapName, "txtMapName");
            this.txtMapName.BackgroundImage = null;
            this.txtMapName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mapBindingSource, "MapName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMapName.EditValue = null;
            this.txtMapName.Name = "txtMapName";
            this.txtMapName.Properties.AccessibleDescription = null;
            this.txtMapName.Properties.AccessibleName = null;
            this.txtMapName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.Appearance.Options.UseFont = true;
            this.txtMapName.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtMapName.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtMapName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMapName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtMapName.Properties.AutoHeight = ((bool)(resources.GetObject("txtMapName.Properties.AutoHeight")));
            this.txtMapName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMapName.Properties.Mask.AutoComplete")));
            this.txtMapName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMapName.Properties.Mask.BeepOnError")));
            this.txtMapName.Properties.Mask.EditMask = resources.GetString("txtMapName.Properties.Mask.EditMask");
            this.txtMapName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMapName.Properties.Mask.IgnoreMaskBlank")));
            this.txtMapName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMapName.Properties.Mask.MaskType")));
            this.txtMapName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMapName.Properties.Mask.PlaceHolder")));
            this.txtMapName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMapName.Properties.Mask.SaveLiteral")));
            this.txtMapName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMapName.Properties.Mask.ShowPlaceHolders")));
            this.txtMapName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMapName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMapName.Properties.MaxLength = 50;
            // 
            // pictureEdit3
            // 
            resources.ApplyResources(this.pictureEdit3, "pictureEdit3");
            this.pictureEdit3.BackgroundImage = null;
            this.pictureEdit3.EditValue = null;
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.AccessibleDescription = null;
            this.pictureEdit3.Properties.AccessibleName = null;
            // 
            // lblZoom
            // 
            this.lblZoom.AccessibleDescription = null;
            this.lblZoom.AccessibleName = null;
            resources.ApplyResources(this.lblZoom, "lblZoom");
            this.lblZoom.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblZoom.Appearance.Options.UseFont = true;
            this.lblZoom.Name = "lblZoom";
            // 
            // lblLongitude
            // 
            this.lblLongitude.AccessibleDescription = null;
            this.lblLongitude.AccessibleName = null;
            resources.ApplyResources(this.lblLongitude, "lblLongitude");
            this.lblLongitude.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblLongitude.Appearance.Options.UseFont = true;
            this.lblLongitude.Name = "lblLongitude";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // lblLatitude
            // 
            this.lblLatitude.AccessibleDescription = null;
            this.lblLatitude.AccessibleName = null;
            resources.ApplyResources(this.lblLatitude, "lblLatitude");
            this.lblLatitude.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblLatitude.Appearance.Options.UseFont = true;
            this.lblLatitude.Name = "lblLatitude";
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.toolTipController1.SetSuperTip(this.pageButtons1, null);
            this.toolTipController1.SetTitle(this.pageButtons1, resources.GetString("pageButtons1.Title"));
            this.toolTipController1.SetToolTip(this.pageButtons1, resources.GetString("pageButtons1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.pageButtons1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageButtons1.ToolTipIconType"))));
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            this.labelControl12.AccessibleDescription = null;
            this.labelControl12.AccessibleName = null;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl12.Name = "labelControl12";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.btnEditLatLon);
            this.groupControl1.Controls.Add(this.multiLineLabel1);
            this.groupControl1.Controls.Add(this.txtDescription);
            this.groupControl1.Controls.Add(this.txtMapName);
            this.groupControl1.Controls.Add(this.pictureEdit3);
            this.groupControl1.Controls.Add(this.lblZoom);
            this.groupControl1.Controls.Add(this.lblLongitude);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lblLatitude);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Name = "groupControl1";
            this.toolTipController1.SetSuperTip(this.groupControl1, null);
            this.groupControl1.TabStop = true;
            this.toolTipController1.SetTitle(this.groupControl1, resources.GetString("groupControl1.Title"));
            this.toolTipController1.SetToolTip(this.groupControl1, resources.GetString("groupControl1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.groupControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("groupControl1.ToolTipIconType"))));
            // 
            // xtraUserControl1
            // 
            this.xtraUserControl1.AccessibleDescription = null;
            this.xtraUserControl1.AccessibleName = null;
            resources.ApplyResources(this.xtraUserControl1, "xtraUserControl1");
            this.xtraUserControl1.BackgroundImage = null;
            this.xtraUserControl1.Controls.Add(this.panMapArea);
            this.xtraUserControl1.Name = "xtraUserControl1";
            this.toolTipController1.SetSuperTip(this.xtraUserControl1, null);
            this.toolTipController1.SetTitle(this.xtraUserControl1, resources.GetString("xtraUserControl1.Title"));
            this.toolTipController1.SetToolTip(this.xtraUserControl1, resources.GetString("xtraUserControl1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.xtraUserControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("xtraUserControl1.ToolTipIconType"))));
            // 
            // panMapArea
            // 
            this.panMapArea.AccessibleDescription = null;
            this.panMapArea.AccessibleName = null;
            resources.ApplyResources(this.panMapArea, "panMapArea");
            this.panMapArea.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panMapArea.Appearance.Options.UseFont = true;
            this.panMapArea.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panMapArea.Controls.Add(this.checkVisibleMarkerInfo);
            this.panMapArea.Controls.Add(this.naverMapController1);
            this.panMapArea.Name = "panMapArea";
            this.toolTipController1.SetSuperTip(this.panMapArea, null);
            this.panMapArea.TabStop = true;
            this.toolTipController1.SetTitle(this.panMapArea, resources.GetString("panMapArea.Title"));
            this.toolTipController1.SetToolTip(this.panMapArea, resources.GetString("panMapArea.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panMapArea, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panMapArea.ToolTipIconType"))));
            // 
            // checkVisibleMarkerInfo
            // 
            this.checkVisibleMarkerInfo.AccessibleDescription = null;
            this.checkVisibleMarkerInfo.AccessibleName = null;
            resources.ApplyResources(this.checkVisibleMarkerInfo, "checkVisibleMarkerInfo");
            this.checkVisibleMarkerInfo.BackColor = System.Drawing.Color.Transparent;
            this.checkVisibleMarkerInfo.BackgroundImage = null;
            this.checkVisibleMarkerInfo.Checked = true;
            this.checkVisibleMarkerInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkVisibleMarkerInfo.Font = null;
            this.checkVisibleMarkerInfo.Name = "checkVisibleMarkerInfo";
            this.toolTipController1.SetSuperTip(this.checkVisibleMarkerInfo, null);
            this.toolTipController1.SetTitle(this.checkVisibleMarkerInfo, resources.GetString("checkVisibleMarkerInfo.Title"));
            this.toolTipController1.SetToolTip(this.checkVisibleMarkerInfo, resources.GetString("checkVisibleMarkerInfo.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.checkVisibleMarkerInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("checkVisibleMarkerInfo.ToolTipIconType"))));
            this.checkVisibleMarkerInfo.UseVisualStyleBackColor = false;
            this.checkVisibleMarkerInfo.CheckedChanged += new System.EventHandler(this.checkVisibleMarkerInfo_CheckedChanged);
            // 
            // naverMapController1
            // 
            this.naverMapController1.AccessibleDescription = null;
            this.naverMapController1.AccessibleName = null;
            resources.ApplyResources(this.naverMapController1, "naverMapController1");
            this.naverMapController1.BackgroundImage = null;
            this.naverMapController1.Font = null;
            this.naverMapController1.Name = "naverMapController1";
            this.toolTipController1.SetSuperTip(this.naverMapController1, null);
            this.toolTipController1.SetTitle(this.naverMapController1, resources.GetString("naverMapController1.Title"));
            this.toolTipController1.SetToolTip(this.naverMapController1, resources.GetString("naverMapController1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.naverMapController1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("naverMapController1.ToolTipIconType"))));
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.groupControl1);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController1.SetSuperTip(this.panelControl1, null);
            this.panelControl1.TabStop = true;
            this.toolTipController1.SetTitle(this.panelControl1, resources.GetString("panelControl1.Title"));
            this.toolTipController1.SetToolTip(this.panelControl1, resources.GetString("panelControl1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType"))));
            // 
            // dockManager
            // 
            this.dockManager.DockingOptions.ShowCloseButton = false;
            this.dockManager.DockingOptions.ShowMaximizeButton = false;
            this.dockManager.Form = this.xtraUserControl1;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // toolTipController1
            // 
            this.toolTipController1.ShowShadow = false;
            this.toolTipController1.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopRight;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            // 
            // PageNaverMap
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.xtraUserControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageNaverMap";
            this.toolTipController1.SetSuperTip(this, null);
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageNaverMap_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.btnEditLatLon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.xtraUserControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panMapArea)).EndInit();
            this.panMapArea.ResumeLayout(false);
            this.panMapArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit btnEditLatLon;
        private System.Windows.Forms.BindingSource mapBindingSource;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel1;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.TextEdit txtMapName;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.LabelControl lblZoom;
        private DevExpress.XtraEditors.LabelControl lblLongitude;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblLatitude;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl1;
        private DevExpress.XtraEditors.PanelControl panMapArea;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private Teldalia.Client.Shared.Controls.Maps.GISWebMap.GISWebMapController naverMapController1;
        private System.Windows.Forms.CheckBox checkVisibleMarkerInfo;
    }
}

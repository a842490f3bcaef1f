namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageSSFailover
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSSFailover));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboFirstSSFailover = new DevExpress.XtraEditors.LookUpEdit();
            this.failoverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cboSecondSSFailover = new DevExpress.XtraEditors.LookUpEdit();
            this.subTitleBar1 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.lstDeviceNodeFailovers = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailoverSS1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repLookUpEditFailoverSS = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFailoverSS2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaGroupBox2 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.helpTipIcon1 = new Teldalia.Client.Shared.Controls.HelpTipIcon();
            this.trkBarFaultDuration = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.serverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboFailoverStartOn = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstSSFailover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.failoverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondSSFailover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeviceNodeFailovers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookUpEditFailoverSS)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFailoverStartOn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // cboFirstSSFailover
            // 
            resources.ApplyResources(this.cboFirstSSFailover, "cboFirstSSFailover");
            this.cboFirstSSFailover.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.failoverBindingSource, "FirstSSID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboFirstSSFailover.Name = "cboFirstSSFailover";
            this.cboFirstSSFailover.Properties.Appearance.Options.UseFont = true;
            this.cboFirstSSFailover.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboFirstSSFailover.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboFirstSSFailover.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboFirstSSFailover.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboFirstSSFailover.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboFirstSSFailover.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboFirstSSFailover.Properties.Buttons"))))});
            this.cboFirstSSFailover.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboFirstSSFailover.Properties.Columns"), resources.GetString("cboFirstSSFailover.Properties.Columns1"))});
            this.cboFirstSSFailover.Properties.DisplayMember = "DisplayText";
            this.cboFirstSSFailover.Properties.NullText = resources.GetString("cboFirstSSFailover.Properties.NullText");
            this.cboFirstSSFailover.Properties.ShowHeader = false;
            this.cboFirstSSFailover.Properties.ValueMember = "StorageServerID";
            // 
            // failoverBindingSource
            // 
            this.failoverBindingSource.DataSource = typeof(Teldalia.Client.Shared.HelperClass.Entities.NodeFailover);
            // 
            // cboSecondSSFailover
            // 
            resources.ApplyResources(this.cboSecondSSFailover, "cboSecondSSFailover");
            this.cboSecondSSFailover.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.failoverBindingSource, "SecondSSID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSecondSSFailover.Name = "cboSecondSSFailover";
            this.cboSecondSSFailover.Properties.Appearance.Options.UseFont = true;
            this.cboSecondSSFailover.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSecondSSFailover.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSecondSSFailover.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSecondSSFailover.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSecondSSFailover.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboSecondSSFailover.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSecondSSFailover.Properties.Buttons"))))});
            this.cboSecondSSFailover.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboSecondSSFailover.Properties.Columns"), resources.GetString("cboSecondSSFailover.Properties.Columns1"))});
            this.cboSecondSSFailover.Properties.DisplayMember = "DisplayText";
            this.cboSecondSSFailover.Properties.NullText = resources.GetString("cboSecondSSFailover.Properties.NullText");
            this.cboSecondSSFailover.Properties.ShowHeader = false;
            this.cboSecondSSFailover.Properties.ValueMember = "StorageServerID";
            // 
            // subTitleBar1
            // 
            resources.ApplyResources(this.subTitleBar1, "subTitleBar1");
            this.subTitleBar1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar1.Appearance.Font")));
            this.subTitleBar1.Appearance.Options.UseFont = true;
            this.subTitleBar1.Name = "subTitleBar1";
            this.subTitleBar1.TabStop = false;
            // 
            // tipLabelControl1
            // 
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.BackColor")));
            this.tipLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tipLabelControl1.Appearance.Font")));
            this.tipLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.ForeColor")));
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.Appearance.Options.UseForeColor = true;
            this.tipLabelControl1.Appearance.Options.UseTextOptions = true;
            this.tipLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // lstDeviceNodeFailovers
            // 
            this.lstDeviceNodeFailovers.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstDeviceNodeFailovers, "lstDeviceNodeFailovers");
            this.lstDeviceNodeFailovers.CheckboxColumn = null;
            this.lstDeviceNodeFailovers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDeviceName,
            this.colFailoverSS1,
            this.colFailoverSS2});
            this.lstDeviceNodeFailovers.Name = "lstDeviceNodeFailovers";
            this.lstDeviceNodeFailovers.OptionsMenu.EnableColumnMenu = false;
            this.lstDeviceNodeFailovers.OptionsMenu.EnableFooterMenu = false;
            this.lstDeviceNodeFailovers.OptionsSelection.MultiSelect = true;
            this.lstDeviceNodeFailovers.OptionsView.ShowIndicator = false;
            this.lstDeviceNodeFailovers.OptionsView.ShowRoot = false;
            this.lstDeviceNodeFailovers.PopupHandler = null;
            this.lstDeviceNodeFailovers.ReadOnly = true;
            this.lstDeviceNodeFailovers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repLookUpEditFailoverSS});
            this.lstDeviceNodeFailovers.UseCustomCellDrawing = false;
            this.lstDeviceNodeFailovers.UseDefaultImage = true;
            this.lstDeviceNodeFailovers.UsePreFocus = false;
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceCell.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceName.AppearanceHeader.Font")));
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.FieldName = "DisplayText";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowEdit = false;
            this.colDeviceName.OptionsColumn.AllowFocus = false;
            this.colDeviceName.OptionsColumn.AllowMove = false;
            this.colDeviceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailoverSS1
            // 
            this.colFailoverSS1.AppearanceCell.Options.UseFont = true;
            this.colFailoverSS1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailoverSS1.AppearanceHeader.Font")));
            this.colFailoverSS1.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colFailoverSS1, "colFailoverSS1");
            this.colFailoverSS1.ColumnEdit = this.repLookUpEditFailoverSS;
            this.colFailoverSS1.FieldName = "FirstSSID";
            this.colFailoverSS1.Name = "colFailoverSS1";
            this.colFailoverSS1.OptionsColumn.AllowMove = false;
            this.colFailoverSS1.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // repLookUpEditFailoverSS
            // 
            this.repLookUpEditFailoverSS.Appearance.Options.UseFont = true;
            this.repLookUpEditFailoverSS.AppearanceDisabled.Options.UseFont = true;
            this.repLookUpEditFailoverSS.AppearanceDropDown.Options.UseFont = true;
            this.repLookUpEditFailoverSS.AppearanceDropDownHeader.Options.UseFont = true;
            this.repLookUpEditFailoverSS.AppearanceFocused.Options.UseFont = true;
            this.repLookUpEditFailoverSS.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repLookUpEditFailoverSS, "repLookUpEditFailoverSS");
            this.repLookUpEditFailoverSS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repLookUpEditFailoverSS.Buttons"))))});
            this.repLookUpEditFailoverSS.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repLookUpEditFailoverSS.Columns"), resources.GetString("repLookUpEditFailoverSS.Columns1"))});
            this.repLookUpEditFailoverSS.DisplayMember = "Name";
            this.repLookUpEditFailoverSS.Name = "repLookUpEditFailoverSS";
            this.repLookUpEditFailoverSS.ShowHeader = false;
            this.repLookUpEditFailoverSS.ValueMember = "StorageServerID";
            // 
            // colFailoverSS2
            // 
            this.colFailoverSS2.AppearanceCell.Options.UseFont = true;
            this.colFailoverSS2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailoverSS2.AppearanceHeader.Font")));
            this.colFailoverSS2.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colFailoverSS2, "colFailoverSS2");
            this.colFailoverSS2.ColumnEdit = this.repLookUpEditFailoverSS;
            this.colFailoverSS2.FieldName = "SecondSSID";
            this.colFailoverSS2.Name = "colFailoverSS2";
            this.colFailoverSS2.OptionsColumn.AllowMove = false;
            this.colFailoverSS2.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboFirstSSFailover, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboSecondSSFailover, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // teldaliaGroupBox2
            // 
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.helpTipIcon1);
            this.teldaliaGroupBox2.Controls.Add(this.trkBarFaultDuration);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl4);
            this.teldaliaGroupBox2.Controls.Add(this.cboFailoverStartOn);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl3);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl2);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox2.FixTopPositionOfBody = true;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = false;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = true;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // helpTipIcon1
            // 
            resources.ApplyResources(this.helpTipIcon1, "helpTipIcon1");
            this.helpTipIcon1.MaximumSize = new System.Drawing.Size(32, 32);
            this.helpTipIcon1.Name = "helpTipIcon1";
            // 
            // trkBarFaultDuration
            // 
            this.trkBarFaultDuration.Appearance.Options.UseFont = true;
            this.trkBarFaultDuration.CurrentValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trkBarFaultDuration.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.serverBindingSource, "FailoverCheckDuration", true));
            this.trkBarFaultDuration.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.serverBindingSource, "FailoverCheckDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.trkBarFaultDuration, "trkBarFaultDuration");
            this.trkBarFaultDuration.Maximum = 60;
            this.trkBarFaultDuration.Minimum = 1;
            this.trkBarFaultDuration.Name = "trkBarFaultDuration";
            this.trkBarFaultDuration.VisibleNameLabel = false;
            this.trkBarFaultDuration.VisibleRangeLabel = false;
            this.trkBarFaultDuration.VisibleUnitLabel = true;
            // 
            // serverBindingSource
            // 
            this.serverBindingSource.DataSource = typeof(Teldalia.Common.Entities.Server);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cboFailoverStartOn
            // 
            this.cboFailoverStartOn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "FailoverStartOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.cboFailoverStartOn, "cboFailoverStartOn");
            this.cboFailoverStartOn.Name = "cboFailoverStartOn";
            this.cboFailoverStartOn.Properties.Appearance.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboFailoverStartOn.Properties.Buttons"))))});
            this.cboFailoverStartOn.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboFailoverStartOn.Properties.Columns"), resources.GetString("cboFailoverStartOn.Properties.Columns1"))});
            this.cboFailoverStartOn.Properties.DisplayMember = "DisplayText";
            this.cboFailoverStartOn.Properties.NullText = resources.GetString("cboFailoverStartOn.Properties.NullText");
            this.cboFailoverStartOn.Properties.ShowHeader = false;
            this.cboFailoverStartOn.Properties.ValueMember = "Tag";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // PageSSFailover
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaGroupBox2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lstDeviceNodeFailovers);
            this.Controls.Add(this.tipLabelControl1);
            this.Controls.Add(this.subTitleBar1);
            this.Controls.Add(this.pageButtons1);
            this.MinimumSize = new System.Drawing.Size(742, 595);
            this.Name = "PageSSFailover";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSSFailover_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstSSFailover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.failoverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondSSFailover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeviceNodeFailovers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookUpEditFailoverSS)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFailoverStartOn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cboFirstSSFailover;
        private DevExpress.XtraEditors.LookUpEdit cboSecondSSFailover;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar1;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstDeviceNodeFailovers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailoverSS1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailoverSS2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repLookUpEditFailoverSS;
        private System.Windows.Forms.BindingSource failoverBindingSource;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit cboFailoverStartOn;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarFaultDuration;
        private System.Windows.Forms.BindingSource serverBindingSource;
        private Teldalia.Client.Shared.Controls.HelpTipIcon helpTipIcon1;
    }
}

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageNetAddressFilters
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNetAddressFilters));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lstFilters = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colOrder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBeginAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditAddress = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colEndAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFilterMethod = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtFilterTest = new DevExpress.XtraEditors.ButtonEdit();
            this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.configPagePanel1 = new ConfigPagePanel();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lstFilters, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl3, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.toolTipController1.SetSuperTip(this.teldaliaTableLayoutPanel1, null);
            // 
            // lstFilters
            // 
            this.lstFilters.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstFilters, "lstFilters");
            this.lstFilters.CheckboxColumn = null;
            this.lstFilters.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colOrder,
            this.colBeginAddress,
            this.colEndAddress,
            this.colFilterMethod});
            this.lstFilters.Name = "lstFilters";
            this.lstFilters.OptionsBehavior.AutoFocusNewNode = true;
            this.lstFilters.OptionsBehavior.ImmediateEditor = false;
            this.lstFilters.OptionsMenu.EnableColumnMenu = false;
            this.lstFilters.OptionsMenu.EnableFooterMenu = false;
            this.lstFilters.OptionsView.ShowIndicator = false;
            this.lstFilters.OptionsView.ShowRoot = false;
            this.lstFilters.PopupHandler = null;
            this.lstFilters.ReadOnly = true;
            this.lstFilters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemTextEditAddress,
            this.repositoryItemLookUpEdit1});
            this.lstFilters.UseCustomCellDrawing = false;
            this.lstFilters.UseDefaultImage = false;
            this.lstFilters.UsePreFocus = false;
            this.lstFilters.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstFilters_FocusedNodeChanged);
            this.lstFilters.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstFilters_BeforeFocusNode);
            this.lstFilters.HiddenEditor += new System.EventHandler(this.lstFilters_HiddenEditor);
            // 
            // colOrder
            // 
            this.colOrder.AppearanceCell.Options.UseFont = true;
            this.colOrder.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colOrder.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colOrder, "colOrder");
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            this.colOrder.OptionsColumn.AllowEdit = false;
            this.colOrder.OptionsColumn.AllowMove = false;
            this.colOrder.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colOrder.OptionsColumn.AllowSize = false;
            this.colOrder.OptionsColumn.AllowSort = false;
            this.colOrder.OptionsColumn.FixedWidth = true;
            this.colOrder.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colBeginAddress
            // 
            this.colBeginAddress.AppearanceCell.Options.UseFont = true;
            this.colBeginAddress.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colBeginAddress.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colBeginAddress, "colBeginAddress");
            this.colBeginAddress.ColumnEdit = this.repItemTextEditAddress;
            this.colBeginAddress.FieldName = "BeginAddress";
            this.colBeginAddress.Name = "colBeginAddress";
            this.colBeginAddress.OptionsColumn.AllowMove = false;
            this.colBeginAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colBeginAddress.OptionsColumn.AllowSort = false;
            this.colBeginAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemTextEditAddress
            // 
            this.repItemTextEditAddress.Appearance.Options.UseFont = true;
            this.repItemTextEditAddress.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditAddress.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditAddress.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditAddress, "repItemTextEditAddress");
            this.repItemTextEditAddress.MaxLength = 100;
            this.repItemTextEditAddress.Name = "repItemTextEditAddress";
            // 
            // colEndAddress
            // 
            this.colEndAddress.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colEndAddress.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colEndAddress, "colEndAddress");
            this.colEndAddress.ColumnEdit = this.repItemTextEditAddress;
            this.colEndAddress.FieldName = "EndAddress";
            this.colEndAddress.Name = "colEndAddress";
            this.colEndAddress.OptionsColumn.AllowMove = false;
            this.colEndAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colEndAddress.OptionsColumn.AllowSort = false;
            this.colEndAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colFilterMethod
            // 
            this.colFilterMethod.AppearanceCell.Options.UseFont = true;
            this.colFilterMethod.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colFilterMethod.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colFilterMethod, "colFilterMethod");
            this.colFilterMethod.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colFilterMethod.FieldName = "FilterMethod";
            this.colFilterMethod.Name = "colFilterMethod";
            this.colFilterMethod.OptionsColumn.AllowMove = false;
            this.colFilterMethod.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFilterMethod.OptionsColumn.AllowSize = false;
            this.colFilterMethod.OptionsColumn.AllowSort = false;
            this.colFilterMethod.OptionsColumn.FixedWidth = true;
            this.colFilterMethod.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "colFilterMethod", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repositoryItemLookUpEdit1.DisplayMember = "DisplayText";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "Tag";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController1.SetSuperTip(this.panelControl1, null);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.panelControl3.Name = "panelControl3";
            this.toolTipController1.SetSuperTip(this.panelControl3, null);
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.txtFilterTest, 2, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.controlNavigator1, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.labelControl2, 1, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            this.toolTipController1.SetSuperTip(this.teldaliaTableLayoutPanel2, null);
            // 
            // txtFilterTest
            // 
            resources.ApplyResources(this.txtFilterTest, "txtFilterTest");
            this.txtFilterTest.Name = "txtFilterTest";
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.txtFilterTest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFilterTest.Properties.Buttons"))), resources.GetString("txtFilterTest.Properties.Buttons1"), ((int)(resources.GetObject("txtFilterTest.Properties.Buttons2"))), ((bool)(resources.GetObject("txtFilterTest.Properties.Buttons3"))), ((bool)(resources.GetObject("txtFilterTest.Properties.Buttons4"))), ((bool)(resources.GetObject("txtFilterTest.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtFilterTest.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.txtFilterTest.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFilterTest_ButtonClick);
            this.txtFilterTest.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFilterTest_PreviewKeyDown);
            this.txtFilterTest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilterTest_KeyDown);
            this.txtFilterTest.TextChanged += new System.EventHandler(this.txtFilterTest_TextChanged);
            // 
            // controlNavigator1
            // 
            resources.ApplyResources(this.controlNavigator1, "controlNavigator1");
            this.controlNavigator1.Buttons.Edit.Visible = false;
            this.controlNavigator1.Buttons.First.Visible = false;
            this.controlNavigator1.Buttons.Last.Visible = false;
            this.controlNavigator1.Buttons.NextPage.Visible = false;
            this.controlNavigator1.Buttons.PrevPage.Visible = false;
            this.controlNavigator1.Name = "controlNavigator1";
            this.controlNavigator1.NavigatableControl = this.lstFilters;
            this.controlNavigator1.ShowToolTips = true;
            this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // toolTipController1
            // 
            this.toolTipController1.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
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
            this.toolTipController1.SetSuperTip(this.pageButtons1, null);
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(815, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            this.toolTipController1.SetSuperTip(this.configPagePanel1, null);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // PageNetAddressFilters
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.configPagePanel1);
            this.Name = "PageNetAddressFilters";
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetSuperTip(this, null);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PagePresets_Validating);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstFilters;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrder;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBeginAddress;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFilterMethod;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEndAddress;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ConfigPagePanel configPagePanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private DevExpress.XtraEditors.ButtonEdit txtFilterTest;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}

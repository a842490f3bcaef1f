namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageVALicenseSetting
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVALicenseSetting));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.cardLicenseDetail = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colSummery = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFeatures = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLicenseCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpireDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLicense = new DevExpress.XtraGrid.GridControl();
            this.cardLicenseNotActivated = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colLicenseNotActivate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLicenseList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLicenseKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cardView2 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.btnDeleteLicense = new DevExpress.XtraEditors.SimpleButton();
            this.btnPasteFromClipBoard = new DevExpress.XtraEditors.SimpleButton();
            this.txtVALicense = new DevExpress.XtraEditors.MemoEdit();
            this.btnRegisterLicense = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cboStorageServer = new DevExpress.XtraEditors.LookUpEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSSSystemID = new DevExpress.XtraEditors.TextEdit();
            this.btnCopyToClipboard = new DevExpress.XtraEditors.SimpleButton();
            this.configPagePanel1 = new ConfigPagePanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cardLicenseDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardLicenseNotActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLicenseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVALicense.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSSystemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cardLicenseDetail
            // 
            this.cardLicenseDetail.CardWidth = 700;
            this.cardLicenseDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSummery,
            this.colFeatures,
            this.colLicenseCount,
            this.colExpireDate});
            this.cardLicenseDetail.FocusedCardTopFieldIndex = 0;
            this.cardLicenseDetail.GridControl = this.gridLicense;
            this.cardLicenseDetail.Name = "cardLicenseDetail";
            this.cardLicenseDetail.OptionsBehavior.AutoHorzWidth = true;
            this.cardLicenseDetail.OptionsBehavior.Editable = false;
            this.cardLicenseDetail.OptionsBehavior.Sizeable = false;
            this.cardLicenseDetail.OptionsView.ShowCardCaption = false;
            this.cardLicenseDetail.OptionsView.ShowCardExpandButton = false;
            this.cardLicenseDetail.OptionsView.ShowEmptyFields = false;
            this.cardLicenseDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardLicenseDetail.OptionsView.ShowHorzScrollBar = false;
            this.cardLicenseDetail.OptionsView.ShowQuickCustomizeButton = false;
            // 
            // colSummery
            // 
            resources.ApplyResources(this.colSummery, "colSummery");
            this.colSummery.FieldName = "VCASummery";
            this.colSummery.Name = "colSummery";
            // 
            // colFeatures
            // 
            resources.ApplyResources(this.colFeatures, "colFeatures");
            this.colFeatures.FieldName = "VCAFeatures";
            this.colFeatures.Name = "colFeatures";
            // 
            // colLicenseCount
            // 
            this.colLicenseCount.AppearanceCell.Options.UseTextOptions = true;
            this.colLicenseCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colLicenseCount, "colLicenseCount");
            this.colLicenseCount.FieldName = "VCAChannelCount";
            this.colLicenseCount.Name = "colLicenseCount";
            // 
            // colExpireDate
            // 
            resources.ApplyResources(this.colExpireDate, "colExpireDate");
            this.colExpireDate.FieldName = "VCAExpireDate";
            this.colExpireDate.Name = "colExpireDate";
            // 
            // gridLicense
            // 
            resources.ApplyResources(this.gridLicense, "gridLicense");
            gridLevelNode1.LevelTemplate = this.cardLicenseDetail;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.LevelTemplate = this.cardLicenseNotActivated;
            gridLevelNode2.RelationName = "Level2";
            this.gridLicense.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridLicense.MainView = this.gridLicenseList;
            this.gridLicense.Name = "gridLicense";
            this.gridLicense.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardLicenseNotActivated,
            this.gridLicenseList,
            this.cardView2,
            this.cardLicenseDetail});
            // 
            // cardLicenseNotActivated
            // 
            this.cardLicenseNotActivated.Appearance.CardCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.CardCaption.BackColor")));
            this.cardLicenseNotActivated.Appearance.CardCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.CardCaption.BorderColor")));
            this.cardLicenseNotActivated.Appearance.CardCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.CardCaption.ForeColor")));
            this.cardLicenseNotActivated.Appearance.CardCaption.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.CardCaption.Options.UseBorderColor = true;
            this.cardLicenseNotActivated.Appearance.CardCaption.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.EmptySpace.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.EmptySpace.BackColor")));
            this.cardLicenseNotActivated.Appearance.EmptySpace.BackColor2 = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.EmptySpace.BackColor2")));
            this.cardLicenseNotActivated.Appearance.EmptySpace.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.FieldCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FieldCaption.BackColor")));
            this.cardLicenseNotActivated.Appearance.FieldCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FieldCaption.ForeColor")));
            this.cardLicenseNotActivated.Appearance.FieldCaption.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.FieldCaption.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.FieldValue.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FieldValue.BackColor")));
            this.cardLicenseNotActivated.Appearance.FieldValue.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FieldValue.ForeColor")));
            this.cardLicenseNotActivated.Appearance.FieldValue.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.FieldValue.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FilterCloseButton.BackColor")));
            this.cardLicenseNotActivated.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FilterCloseButton.BorderColor")));
            this.cardLicenseNotActivated.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FilterCloseButton.ForeColor")));
            this.cardLicenseNotActivated.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.cardLicenseNotActivated.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FilterPanel.BackColor")));
            this.cardLicenseNotActivated.Appearance.FilterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FilterPanel.BackColor2")));
            this.cardLicenseNotActivated.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FilterPanel.ForeColor")));
            this.cardLicenseNotActivated.Appearance.FilterPanel.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.FilterPanel.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.FocusedCardCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FocusedCardCaption.BackColor")));
            this.cardLicenseNotActivated.Appearance.FocusedCardCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FocusedCardCaption.BorderColor")));
            this.cardLicenseNotActivated.Appearance.FocusedCardCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.FocusedCardCaption.ForeColor")));
            this.cardLicenseNotActivated.Appearance.FocusedCardCaption.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.FocusedCardCaption.Options.UseBorderColor = true;
            this.cardLicenseNotActivated.Appearance.FocusedCardCaption.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.HideSelectionCardCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.HideSelectionCardCaption.BackColor")));
            this.cardLicenseNotActivated.Appearance.HideSelectionCardCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.HideSelectionCardCaption.BorderColor")));
            this.cardLicenseNotActivated.Appearance.HideSelectionCardCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.HideSelectionCardCaption.ForeColor")));
            this.cardLicenseNotActivated.Appearance.HideSelectionCardCaption.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.HideSelectionCardCaption.Options.UseBorderColor = true;
            this.cardLicenseNotActivated.Appearance.HideSelectionCardCaption.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.SelectedCardCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.SelectedCardCaption.BackColor")));
            this.cardLicenseNotActivated.Appearance.SelectedCardCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.SelectedCardCaption.ForeColor")));
            this.cardLicenseNotActivated.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            this.cardLicenseNotActivated.Appearance.SelectedCardCaption.Options.UseForeColor = true;
            this.cardLicenseNotActivated.Appearance.SeparatorLine.BackColor = ((System.Drawing.Color)(resources.GetObject("cardLicenseNotActivated.Appearance.SeparatorLine.BackColor")));
            this.cardLicenseNotActivated.Appearance.SeparatorLine.Options.UseBackColor = true;
            this.cardLicenseNotActivated.CardWidth = 700;
            this.cardLicenseNotActivated.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLicenseNotActivate});
            this.cardLicenseNotActivated.FocusedCardTopFieldIndex = 0;
            this.cardLicenseNotActivated.GridControl = this.gridLicense;
            this.cardLicenseNotActivated.Name = "cardLicenseNotActivated";
            this.cardLicenseNotActivated.OptionsBehavior.AutoHorzWidth = true;
            this.cardLicenseNotActivated.OptionsBehavior.Editable = false;
            this.cardLicenseNotActivated.OptionsBehavior.Sizeable = false;
            this.cardLicenseNotActivated.OptionsView.ShowCardCaption = false;
            this.cardLicenseNotActivated.OptionsView.ShowCardExpandButton = false;
            this.cardLicenseNotActivated.OptionsView.ShowEmptyFields = false;
            this.cardLicenseNotActivated.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardLicenseNotActivated.OptionsView.ShowHorzScrollBar = false;
            this.cardLicenseNotActivated.OptionsView.ShowQuickCustomizeButton = false;
            // 
            // colLicenseNotActivate
            // 
            resources.ApplyResources(this.colLicenseNotActivate, "colLicenseNotActivate");
            this.colLicenseNotActivate.FieldName = "VCAActivatedMessage";
            this.colLicenseNotActivate.Name = "colLicenseNotActivate";
            // 
            // gridLicenseList
            // 
            this.gridLicenseList.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridLicenseList.Appearance.SelectedRow.BackColor")));
            this.gridLicenseList.Appearance.SelectedRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridLicenseList.Appearance.SelectedRow.BackColor2")));
            this.gridLicenseList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridLicenseList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLicenseKey});
            this.gridLicenseList.GridControl = this.gridLicense;
            this.gridLicenseList.Name = "gridLicenseList";
            this.gridLicenseList.OptionsBehavior.AutoPopulateColumns = false;
            this.gridLicenseList.OptionsBehavior.Editable = false;
            this.gridLicenseList.OptionsDetail.AllowZoomDetail = false;
            this.gridLicenseList.OptionsDetail.ShowDetailTabs = false;
            this.gridLicenseList.OptionsDetail.SmartDetailExpand = false;
            this.gridLicenseList.OptionsMenu.EnableColumnMenu = false;
            this.gridLicenseList.OptionsSelection.InvertSelection = true;
            this.gridLicenseList.OptionsView.ShowGroupPanel = false;
            this.gridLicenseList.OptionsView.ShowIndicator = false;
            this.gridLicenseList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridLicenseList_SelectionChanged);
            this.gridLicenseList.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gridLicenseList_MasterRowGetRelationName);
            this.gridLicenseList.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.gridLicenseList_MasterRowGetLevelDefaultView);
            this.gridLicenseList.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gridLicenseList_MasterRowGetChildList);
            this.gridLicenseList.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gridLicenseList_MasterRowGetRelationCount);
            // 
            // colLicenseKey
            // 
            resources.ApplyResources(this.colLicenseKey, "colLicenseKey");
            this.colLicenseKey.FieldName = "LicenseKey";
            this.colLicenseKey.Name = "colLicenseKey";
            // 
            // cardView2
            // 
            this.cardView2.CardWidth = 700;
            this.cardView2.FocusedCardTopFieldIndex = 0;
            this.cardView2.GridControl = this.gridLicense;
            this.cardView2.Name = "cardView2";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // btnDeleteLicense
            // 
            resources.ApplyResources(this.btnDeleteLicense, "btnDeleteLicense");
            this.btnDeleteLicense.Appearance.Options.UseFont = true;
            this.btnDeleteLicense.ImageIndex = 3;
            this.btnDeleteLicense.Name = "btnDeleteLicense";
            this.btnDeleteLicense.Click += new System.EventHandler(this.btnDeleteLicense_Click);
            // 
            // btnPasteFromClipBoard
            // 
            resources.ApplyResources(this.btnPasteFromClipBoard, "btnPasteFromClipBoard");
            this.btnPasteFromClipBoard.Appearance.Options.UseFont = true;
            this.btnPasteFromClipBoard.ImageIndex = 3;
            this.btnPasteFromClipBoard.Name = "btnPasteFromClipBoard";
            this.btnPasteFromClipBoard.Click += new System.EventHandler(this.btnPasteFromClipBoard_Click);
            // 
            // txtVALicense
            // 
            resources.ApplyResources(this.txtVALicense, "txtVALicense");
            this.txtVALicense.Name = "txtVALicense";
            this.txtVALicense.Properties.Appearance.Options.UseFont = true;
            this.teldaliaTableLayoutPanel2.SetRowSpan(this.txtVALicense, 3);
            this.txtVALicense.EditValueChanged += new System.EventHandler(this.txtVALicense_EditValueChanged);
            // 
            // btnRegisterLicense
            // 
            resources.ApplyResources(this.btnRegisterLicense, "btnRegisterLicense");
            this.btnRegisterLicense.Appearance.Options.UseFont = true;
            this.btnRegisterLicense.ImageIndex = 3;
            this.btnRegisterLicense.Name = "btnRegisterLicense";
            this.btnRegisterLicense.Click += new System.EventHandler(this.btnRegisterLicense_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboStorageServer
            // 
            resources.ApplyResources(this.cboStorageServer, "cboStorageServer");
            this.cboStorageServer.Name = "cboStorageServer";
            this.cboStorageServer.Properties.Appearance.Options.UseFont = true;
            this.cboStorageServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboStorageServer.Properties.Buttons"))))});
            this.cboStorageServer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboStorageServer.Properties.Columns"), resources.GetString("cboStorageServer.Properties.Columns1"))});
            this.cboStorageServer.Properties.DisplayMember = "DisplayText";
            this.cboStorageServer.Properties.NullText = resources.GetString("cboStorageServer.Properties.NullText");
            this.cboStorageServer.Properties.ShowHeader = false;
            this.cboStorageServer.EditValueChanged += new System.EventHandler(this.cboStorageServer_EditValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSSSystemID
            // 
            resources.ApplyResources(this.txtSSSystemID, "txtSSSystemID");
            this.txtSSSystemID.Name = "txtSSSystemID";
            this.txtSSSystemID.Properties.ReadOnly = true;
            // 
            // btnCopyToClipboard
            // 
            resources.ApplyResources(this.btnCopyToClipboard, "btnCopyToClipboard");
            this.btnCopyToClipboard.Appearance.Options.UseFont = true;
            this.btnCopyToClipboard.ImageIndex = 3;
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.groupControl1);
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(1024, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.groupControl1.Name = "groupControl1";
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.btnDeleteLicense, 2, 2);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.btnRegisterLicense, 2, 1);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.btnPasteFromClipBoard, 2, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.txtVALicense, 1, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.gridLicense, 1, 3);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.btnCopyToClipboard, 2, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.cboStorageServer, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtSSSystemID, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // PageVALicenseSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(753, 686);
            this.Name = "PageVALicenseSetting";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageVALicenseSetting_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.cardLicenseDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardLicenseNotActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLicenseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVALicense.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSSystemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.configPagePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.PerformLayout();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraGrid.GridControl gridLicense;
        private DevExpress.XtraGrid.Views.Card.CardView cardLicenseDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLicenseList;
        private DevExpress.XtraGrid.Columns.GridColumn colSummery;
        private DevExpress.XtraGrid.Columns.GridColumn colFeatures;
        private DevExpress.XtraGrid.Columns.GridColumn colLicenseKey;
        private DevExpress.XtraGrid.Columns.GridColumn colLicenseCount;
        private DevExpress.XtraGrid.Columns.GridColumn colExpireDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit cboStorageServer;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtSSSystemID;
        private DevExpress.XtraEditors.SimpleButton btnRegisterLicense;
        private DevExpress.XtraEditors.MemoEdit txtVALicense;
        private DevExpress.XtraEditors.SimpleButton btnPasteFromClipBoard;
        private DevExpress.XtraEditors.SimpleButton btnCopyToClipboard;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLicense;
        private DevExpress.XtraGrid.Views.Card.CardView cardView2;
        private DevExpress.XtraGrid.Views.Card.CardView cardLicenseNotActivated;
        private DevExpress.XtraGrid.Columns.GridColumn colLicenseNotActivate;
        private ConfigPagePanel configPagePanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
    }
}

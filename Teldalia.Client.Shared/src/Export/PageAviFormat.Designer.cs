namespace Teldalia.Client.Shared.Export
{
    partial class PageAviFormat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAviFormat));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.colIsValidFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colRelatedAudio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lstDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colCamera = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFullFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.popupContainerAudio = new DevExpress.XtraEditors.PopupContainerControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.popupContainerCodec = new DevExpress.XtraEditors.PopupContainerControl();
            this.chkFastExport = new DevExpress.XtraEditors.CheckEdit();
            this.chkDigitalSignature = new DevExpress.XtraEditors.CheckEdit();
            this.txtDigitalSignature = new DevExpress.XtraEditors.TextEdit();
            this.lblPublicKey = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.butAddCamera = new DevExpress.XtraEditors.SimpleButton();
            this.butDelCamera = new DevExpress.XtraEditors.SimpleButton();
            this.chkAttachExportRange = new DevExpress.XtraEditors.CheckEdit();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.grpOption = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerCodec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFastExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDigitalSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDigitalSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachExportRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).BeginInit();
            this.grpOption.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colIsValidFileName
            // 
            resources.ApplyResources(this.colIsValidFileName, "colIsValidFileName");
            this.colIsValidFileName.FieldName = "IsValidFileName";
            this.colIsValidFileName.Name = "colIsValidFileName";
            // 
            // colFileName
            // 
            this.colFileName.AppearanceCell.Options.UseFont = true;
            this.colFileName.AppearanceCell.Options.UseImage = true;
            this.colFileName.AppearanceHeader.Options.UseFont = true;
            this.colFileName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFileName, "colFileName");
            this.colFileName.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colFileName.FieldName = "PrefixFileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFileName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), null, null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons8"))))});
            this.repositoryItemButtonEdit1.Mask.EditMask = null;
            this.repositoryItemButtonEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.SaveLiteral")));
            this.repositoryItemButtonEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // colRelatedAudio
            // 
            this.colRelatedAudio.AppearanceCell.Options.UseFont = true;
            this.colRelatedAudio.AppearanceHeader.Options.UseFont = true;
            this.colRelatedAudio.AppearanceHeader.Options.UseTextOptions = true;
            this.colRelatedAudio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRelatedAudio, "colRelatedAudio");
            this.colRelatedAudio.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colRelatedAudio.FieldName = "AudioDevice";
            this.colRelatedAudio.Name = "colRelatedAudio";
            this.colRelatedAudio.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colRelatedAudio.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDropDownHeader.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons1"))), resources.GetString("repositoryItemLookUpEdit1.Buttons2"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons5"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemLookUpEdit1.Buttons7"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemLookUpEdit1.Buttons8"), resources.GetString("repositoryItemLookUpEdit1.Buttons9"), null, ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons10")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons11"))), resources.GetString("repositoryItemLookUpEdit1.Buttons12"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Buttons13"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons14"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons15"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons16"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemLookUpEdit1.Buttons17"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("repositoryItemLookUpEdit1.Buttons18"), resources.GetString("repositoryItemLookUpEdit1.Buttons19"), null, ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Buttons20"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"))});
            this.repositoryItemLookUpEdit1.DisplayMember = "DisplayText";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "Tag";
            this.repositoryItemLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit1_ButtonClick);
            this.repositoryItemLookUpEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit1_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lstDevices
            // 
            this.lstDevices.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstDevices, "lstDevices");
            this.lstDevices.CheckboxColumn = null;
            this.lstDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCamera,
            this.colRelatedAudio,
            this.colFileName,
            this.colFullFileName,
            this.colIsValidFileName});
            this.lstDevices.ColumnsImageList = this.imageCollection1;
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colIsValidFileName;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            this.lstDevices.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.OptionsBehavior.ImmediateEditor = false;
            this.lstDevices.OptionsBehavior.PopulateServiceColumns = true;
            this.lstDevices.OptionsMenu.EnableColumnMenu = false;
            this.lstDevices.OptionsMenu.EnableFooterMenu = false;
            this.lstDevices.OptionsView.AutoWidth = false;
            this.lstDevices.OptionsView.ShowButtons = false;
            this.lstDevices.OptionsView.ShowIndicator = false;
            this.lstDevices.OptionsView.ShowRoot = false;
            this.lstDevices.PopupHandler = null;
            this.lstDevices.PopupMenu = null;
            this.lstDevices.ReadOnly = true;
            this.lstDevices.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemButtonEdit1});
            this.lstDevices.UseCustomCellDrawing = false;
            this.lstDevices.UseDefaultImage = false;
            this.lstDevices.UsePreFocus = false;
            this.lstDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstDevices.InvalidNodeException += new DevExpress.XtraTreeList.InvalidNodeExceptionEventHandler(this.lstDevices_InvalidNodeException);
            this.lstDevices.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.lstDevices_ShowingEditor);
            this.lstDevices.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lstDevices_CustomDrawNodeCell);
            this.lstDevices.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstDevices_FocusedNodeChanged);
            this.lstDevices.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.lstDevices_ValidateNode);
            // 
            // colCamera
            // 
            this.colCamera.AppearanceCell.Options.UseFont = true;
            this.colCamera.AppearanceHeader.Options.UseFont = true;
            this.colCamera.AppearanceHeader.Options.UseTextOptions = true;
            this.colCamera.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCamera, "colCamera");
            this.colCamera.FieldName = "CameraName";
            this.colCamera.Name = "colCamera";
            this.colCamera.OptionsColumn.AllowEdit = false;
            this.colCamera.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCamera.OptionsColumn.ReadOnly = true;
            this.colCamera.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colFullFileName
            // 
            this.colFullFileName.AppearanceCell.Options.UseFont = true;
            this.colFullFileName.AppearanceHeader.Options.UseFont = true;
            this.colFullFileName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFullFileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFullFileName, "colFullFileName");
            this.colFullFileName.FieldName = "FileName";
            this.colFullFileName.Name = "colFullFileName";
            this.colFullFileName.OptionsColumn.AllowEdit = false;
            this.colFullFileName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFullFileName.OptionsColumn.ReadOnly = true;
            this.colFullFileName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // popupContainerAudio
            // 
            resources.ApplyResources(this.popupContainerAudio, "popupContainerAudio");
            this.popupContainerAudio.Name = "popupContainerAudio";
            this.toolTipController1.SetToolTipIconType(this.popupContainerAudio, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupContainerAudio.ToolTipIconType"))));
            // 
            // popupContainerCodec
            // 
            resources.ApplyResources(this.popupContainerCodec, "popupContainerCodec");
            this.popupContainerCodec.Name = "popupContainerCodec";
            this.toolTipController1.SetToolTipIconType(this.popupContainerCodec, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupContainerCodec.ToolTipIconType"))));
            // 
            // chkFastExport
            // 
            resources.ApplyResources(this.chkFastExport, "chkFastExport");
            this.chkFastExport.Name = "chkFastExport";
            this.chkFastExport.Properties.Appearance.Options.UseFont = true;
            this.chkFastExport.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkFastExport.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkFastExport.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkFastExport.Properties.AutoHeight = ((bool)(resources.GetObject("chkFastExport.Properties.AutoHeight")));
            this.chkFastExport.Properties.Caption = resources.GetString("chkFastExport.Properties.Caption");
            this.chkFastExport.CheckedChanged += new System.EventHandler(this.chkFastExport_CheckedChanged);
            // 
            // chkDigitalSignature
            // 
            resources.ApplyResources(this.chkDigitalSignature, "chkDigitalSignature");
            this.chkDigitalSignature.Name = "chkDigitalSignature";
            this.chkDigitalSignature.Properties.Appearance.Options.UseFont = true;
            this.chkDigitalSignature.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkDigitalSignature.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkDigitalSignature.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkDigitalSignature.Properties.AutoHeight = ((bool)(resources.GetObject("chkDigitalSignature.Properties.AutoHeight")));
            this.chkDigitalSignature.Properties.Caption = resources.GetString("chkDigitalSignature.Properties.Caption");
            this.chkDigitalSignature.CheckedChanged += new System.EventHandler(this.chkDigitalSignature_CheckedChanged);
            // 
            // txtDigitalSignature
            // 
            resources.ApplyResources(this.txtDigitalSignature, "txtDigitalSignature");
            this.txtDigitalSignature.Name = "txtDigitalSignature";
            this.txtDigitalSignature.Properties.Appearance.Options.UseFont = true;
            this.txtDigitalSignature.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDigitalSignature.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDigitalSignature.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDigitalSignature.Properties.AutoHeight = ((bool)(resources.GetObject("txtDigitalSignature.Properties.AutoHeight")));
            this.txtDigitalSignature.Properties.Mask.EditMask = null;
            this.txtDigitalSignature.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDigitalSignature.Properties.Mask.IgnoreMaskBlank")));
            this.txtDigitalSignature.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDigitalSignature.Properties.Mask.SaveLiteral")));
            this.txtDigitalSignature.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDigitalSignature.Properties.Mask.ShowPlaceHolders")));
            this.txtDigitalSignature.Properties.MaxLength = 255;
            this.txtDigitalSignature.Properties.NullValuePrompt = null;
            this.txtDigitalSignature.Properties.UseSystemPasswordChar = true;
            this.txtDigitalSignature.Validated += new System.EventHandler(this.txtDigitalSignature_Validated);
            // 
            // lblPublicKey
            // 
            resources.ApplyResources(this.lblPublicKey, "lblPublicKey");
            this.lblPublicKey.Name = "lblPublicKey";
            // 
            // popupContainerEdit1
            // 
            resources.ApplyResources(this.popupContainerEdit1, "popupContainerEdit1");
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerEdit1.Properties.AutoHeight")));
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit1.Properties.Buttons"))))});
            this.popupContainerEdit1.Properties.CloseOnLostFocus = false;
            this.popupContainerEdit1.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerEdit1.Properties.Mask.EditMask = null;
            this.popupContainerEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.popupContainerEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.SaveLiteral")));
            this.popupContainerEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.ShowPlaceHolders")));
            this.popupContainerEdit1.Properties.NullValuePrompt = null;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerCodec;
            this.popupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit1_QueryResultValue);
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // butAddCamera
            // 
            resources.ApplyResources(this.butAddCamera, "butAddCamera");
            this.butAddCamera.Appearance.Options.UseFont = true;
            this.butAddCamera.Name = "butAddCamera";
            this.butAddCamera.Click += new System.EventHandler(this.butAddCamera_Click);
            // 
            // butDelCamera
            // 
            resources.ApplyResources(this.butDelCamera, "butDelCamera");
            this.butDelCamera.Appearance.Options.UseFont = true;
            this.butDelCamera.Name = "butDelCamera";
            this.butDelCamera.Click += new System.EventHandler(this.butDelCamera_Click);
            // 
            // chkAttachExportRange
            // 
            resources.ApplyResources(this.chkAttachExportRange, "chkAttachExportRange");
            this.chkAttachExportRange.Name = "chkAttachExportRange";
            this.chkAttachExportRange.Properties.Appearance.Options.UseFont = true;
            this.chkAttachExportRange.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkAttachExportRange.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkAttachExportRange.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkAttachExportRange.Properties.AutoHeight = ((bool)(resources.GetObject("chkAttachExportRange.Properties.AutoHeight")));
            this.chkAttachExportRange.Properties.Caption = resources.GetString("chkAttachExportRange.Properties.Caption");
            this.chkAttachExportRange.CheckedChanged += new System.EventHandler(this.chkAttachExportRange_CheckedChanged);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.Pencil;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            // 
            // grpOption
            // 
            resources.ApplyResources(this.grpOption, "grpOption");
            this.grpOption.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpOption.AppearanceCaption.Font")));
            this.grpOption.AppearanceCaption.Options.UseFont = true;
            this.grpOption.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.grpOption.Name = "grpOption";
            this.toolTipController1.SetToolTipIconType(this.grpOption, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grpOption.ToolTipIconType"))));
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl2, 0, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkFastExport, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.toolTipController1.SetToolTipIconType(this.teldaliaTableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel1.ToolTipIconType"))));
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.popupContainerEdit1);
            this.panelControl2.Name = "panelControl2";
            this.toolTipController1.SetToolTipIconType(this.panelControl2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl2.ToolTipIconType"))));
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkDigitalSignature);
            this.panelControl1.Controls.Add(this.lblPublicKey);
            this.panelControl1.Controls.Add(this.txtDigitalSignature);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController1.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType"))));
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // PageAviFormat
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.chkAttachExportRange);
            this.Controls.Add(this.lstDevices);
            this.Controls.Add(this.butDelCamera);
            this.Controls.Add(this.butAddCamera);
            this.Controls.Add(this.popupContainerAudio);
            this.Controls.Add(this.popupContainerCodec);
            this.Controls.Add(this.labelControl4);
            this.Name = "PageAviFormat";
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerCodec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFastExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDigitalSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDigitalSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachExportRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).EndInit();
            this.grpOption.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCamera;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFileName;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRelatedAudio;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerCodec;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerAudio;
        private DevExpress.XtraEditors.SimpleButton butAddCamera;
        private DevExpress.XtraEditors.SimpleButton butDelCamera;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.CheckEdit chkAttachExportRange;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFullFileName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsValidFileName;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckEdit chkDigitalSignature;
        private DevExpress.XtraEditors.TextEdit txtDigitalSignature;
        private DevExpress.XtraEditors.LabelControl lblPublicKey;
        private DevExpress.XtraEditors.CheckEdit chkFastExport;
        private DevExpress.XtraEditors.GroupControl grpOption;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}

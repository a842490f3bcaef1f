namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageSSConnection
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSSConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtHostName = new DevExpress.XtraEditors.TextEdit();
            this.serverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.storageServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.chkHostName = new DevExpress.XtraEditors.CheckEdit();
            this.txtServerIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblHostName = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.lblServerIP = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.spinServerPort = new DevExpress.XtraEditors.SpinEdit();
            this.spinTCPLivePort = new DevExpress.XtraEditors.SpinEdit();
            this.spinTCPPlaybackPort = new DevExpress.XtraEditors.SpinEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.lblError = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtStreamingIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.lblStreamingAddress = new DevExpress.XtraEditors.LabelControl();
            this.chkUseStreamingAddress = new DevExpress.XtraEditors.CheckEdit();
            this.panContainer = new ConfigPagePanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel5 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRelayServerPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.relayPublicIPController = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.relayLocalIPController = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.btnAddRelayServer = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveRelayServer = new DevExpress.XtraEditors.SimpleButton();
            this.lstRelayServer = new DevExpress.XtraTreeList.TreeList();
            this.colLocalIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPublicIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServerPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lstItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.chkEnableSS = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageServerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPLivePort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPPlaybackPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreamingIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseStreamingAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRelayServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relayPublicIPController.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relayLocalIPController.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRelayServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableSS.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.txtHostName.BackgroundImage = null;
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "HostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHostName.EditValue = null;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Properties.AccessibleDescription = null;
            this.txtHostName.Properties.AccessibleName = null;
            this.txtHostName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtHostName.Properties.Appearance.GradientMode")));
            this.txtHostName.Properties.Appearance.Image = null;
            this.txtHostName.Properties.Appearance.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtHostName.Properties.AppearanceDisabled.GradientMode")));
            this.txtHostName.Properties.AppearanceDisabled.Image = null;
            this.txtHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtHostName.Properties.AppearanceFocused.GradientMode")));
            this.txtHostName.Properties.AppearanceFocused.Image = null;
            this.txtHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtHostName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtHostName.Properties.AppearanceReadOnly.Image = null;
            this.txtHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtHostName.Properties.AutoHeight = ((bool)(resources.GetObject("txtHostName.Properties.AutoHeight")));
            this.txtHostName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtHostName.Properties.Mask.AutoComplete")));
            this.txtHostName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtHostName.Properties.Mask.BeepOnError")));
            this.txtHostName.Properties.Mask.EditMask = resources.GetString("txtHostName.Properties.Mask.EditMask");
            this.txtHostName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtHostName.Properties.Mask.IgnoreMaskBlank")));
            this.txtHostName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtHostName.Properties.Mask.MaskType")));
            this.txtHostName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtHostName.Properties.Mask.PlaceHolder")));
            this.txtHostName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtHostName.Properties.Mask.SaveLiteral")));
            this.txtHostName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtHostName.Properties.Mask.ShowPlaceHolders")));
            this.txtHostName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtHostName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtHostName.Properties.MaxLength = 30;
            this.txtHostName.Properties.NullValuePrompt = resources.GetString("txtHostName.Properties.NullValuePrompt");
            this.txtHostName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtHostName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // serverBindingSource
            // 
            this.serverBindingSource.AllowNew = false;
            this.serverBindingSource.DataSource = typeof(Teldalia.Common.Entities.Server);
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.BackgroundImage = null;
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "SiteID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSite.EditValue = null;
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.AccessibleDescription = null;
            this.cboSite.Properties.AccessibleName = null;
            this.cboSite.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboSite.Properties.Appearance.GradientMode")));
            this.cboSite.Properties.Appearance.Image = null;
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboSite.Properties.AppearanceDisabled.GradientMode")));
            this.cboSite.Properties.AppearanceDisabled.Image = null;
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboSite.Properties.AppearanceDropDown.GradientMode")));
            this.cboSite.Properties.AppearanceDropDown.Image = null;
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboSite.Properties.AppearanceDropDownHeader.GradientMode")));
            this.cboSite.Properties.AppearanceDropDownHeader.Image = null;
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboSite.Properties.AppearanceFocused.GradientMode")));
            this.cboSite.Properties.AppearanceFocused.Image = null;
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSite.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboSite.Properties.AppearanceReadOnly.GradientMode")));
            this.cboSite.Properties.AppearanceReadOnly.Image = null;
            this.cboSite.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboSite.Properties.AutoHeight = ((bool)(resources.GetObject("cboSite.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject4, "serializableAppearanceObject4");
            serializableAppearanceObject4.Image = null;
            serializableAppearanceObject4.Options.UseFont = true;
            this.cboSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons2"))), resources.GetString("cboSite.Properties.Buttons3"), ((int)(resources.GetObject("cboSite.Properties.Buttons4"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons5"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons6"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons7"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboSite.Properties.Buttons8"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("cboSite.Properties.Buttons9"), null, null, ((bool)(resources.GetObject("cboSite.Properties.Buttons10"))))});
            this.cboSite.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboSite.Properties.Columns"), resources.GetString("cboSite.Properties.Columns1"))});
            this.cboSite.Properties.DisplayMember = "Name";
            this.cboSite.Properties.NullText = resources.GetString("cboSite.Properties.NullText");
            this.cboSite.Properties.NullValuePrompt = resources.GetString("cboSite.Properties.NullValuePrompt");
            this.cboSite.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboSite.Properties.NullValuePromptShowForEmptyValue")));
            this.cboSite.Properties.ShowHeader = false;
            this.cboSite.Properties.ValueMember = "SiteID";
            this.cboSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboSite_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = null;
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = null;
            this.labelControl4.Appearance.Image = null;
            this.labelControl4.Appearance.PressedImage = null;
            this.labelControl4.Name = "labelControl4";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.EditValue = null;
            this.txtName.Name = "txtName";
            this.txtName.Properties.AccessibleDescription = null;
            this.txtName.Properties.AccessibleName = null;
            this.txtName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtName.Properties.Appearance.GradientMode")));
            this.txtName.Properties.Appearance.Image = null;
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtName.Properties.AppearanceDisabled.GradientMode")));
            this.txtName.Properties.AppearanceDisabled.Image = null;
            this.txtName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtName.Properties.AppearanceFocused.GradientMode")));
            this.txtName.Properties.AppearanceFocused.Image = null;
            this.txtName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtName.Properties.AppearanceReadOnly.Image = null;
            this.txtName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtName.Properties.AutoHeight = ((bool)(resources.GetObject("txtName.Properties.AutoHeight")));
            this.txtName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtName.Properties.Mask.AutoComplete")));
            this.txtName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtName.Properties.Mask.BeepOnError")));
            this.txtName.Properties.Mask.EditMask = resources.GetString("txtName.Properties.Mask.EditMask");
            this.txtName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtName.Properties.Mask.IgnoreMaskBlank")));
            this.txtName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtName.Properties.Mask.MaskType")));
            this.txtName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtName.Properties.Mask.PlaceHolder")));
            this.txtName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtName.Properties.Mask.SaveLiteral")));
            this.txtName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtName.Properties.Mask.ShowPlaceHolders")));
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtName.Properties.MaxLength = 80;
            this.txtName.Properties.NullValuePrompt = resources.GetString("txtName.Properties.NullValuePrompt");
            this.txtName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // storageServerBindingSource
            // 
            this.storageServerBindingSource.AllowNew = false;
            this.storageServerBindingSource.DataSource = typeof(Teldalia.Common.Entities.StorageServer);
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = null;
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = null;
            this.labelControl5.Appearance.Image = null;
            this.labelControl5.Appearance.PressedImage = null;
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = null;
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = null;
            this.labelControl6.Appearance.Image = null;
            this.labelControl6.Appearance.PressedImage = null;
            this.labelControl6.Name = "labelControl6";
            // 
            // chkHostName
            // 
            resources.ApplyResources(this.chkHostName, "chkHostName");
            this.chkHostName.BackgroundImage = null;
            this.tableLayoutPanel3.SetColumnSpan(this.chkHostName, 4);
            this.chkHostName.Name = "chkHostName";
            this.chkHostName.Properties.AccessibleDescription = null;
            this.chkHostName.Properties.AccessibleName = null;
            this.chkHostName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkHostName.Properties.Appearance.GradientMode")));
            this.chkHostName.Properties.Appearance.Image = null;
            this.chkHostName.Properties.Appearance.Options.UseFont = true;
            this.chkHostName.Properties.AutoHeight = ((bool)(resources.GetObject("chkHostName.Properties.AutoHeight")));
            this.chkHostName.Properties.AutoWidth = true;
            this.chkHostName.Properties.Caption = resources.GetString("chkHostName.Properties.Caption");
            this.chkHostName.Properties.DisplayValueChecked = resources.GetString("chkHostName.Properties.DisplayValueChecked");
            this.chkHostName.Properties.DisplayValueGrayed = resources.GetString("chkHostName.Properties.DisplayValueGrayed");
            this.chkHostName.Properties.DisplayValueUnchecked = resources.GetString("chkHostName.Properties.DisplayValueUnchecked");
            this.chkHostName.CheckedChanged += new System.EventHandler(this.chkHostName_CheckedChanged);
            // 
            // txtServerIP
            // 
            resources.ApplyResources(this.txtServerIP, "txtServerIP");
            this.txtServerIP.BackgroundImage = null;
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Properties.AccessibleDescription = null;
            this.txtServerIP.Properties.AccessibleName = null;
            this.txtServerIP.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtServerIP.Properties.Appearance.GradientMode")));
            this.txtServerIP.Properties.Appearance.Image = null;
            this.txtServerIP.Properties.Appearance.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtServerIP.Properties.AppearanceDisabled.GradientMode")));
            this.txtServerIP.Properties.AppearanceDisabled.Image = null;
            this.txtServerIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtServerIP.Properties.AppearanceFocused.GradientMode")));
            this.txtServerIP.Properties.AppearanceFocused.Image = null;
            this.txtServerIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtServerIP.Properties.AppearanceReadOnly.GradientMode")));
            this.txtServerIP.Properties.AppearanceReadOnly.Image = null;
            this.txtServerIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtServerIP.Properties.AutoHeight = ((bool)(resources.GetObject("txtServerIP.Properties.AutoHeight")));
            this.txtServerIP.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtServerIP.Properties.Mask.AutoComplete")));
            this.txtServerIP.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtServerIP.Properties.Mask.BeepOnError")));
            this.txtServerIP.Properties.Mask.EditMask = resources.GetString("txtServerIP.Properties.Mask.EditMask");
            this.txtServerIP.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtServerIP.Properties.Mask.IgnoreMaskBlank")));
            this.txtServerIP.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtServerIP.Properties.Mask.MaskType")));
            this.txtServerIP.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtServerIP.Properties.Mask.PlaceHolder")));
            this.txtServerIP.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtServerIP.Properties.Mask.SaveLiteral")));
            this.txtServerIP.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtServerIP.Properties.Mask.ShowPlaceHolders")));
            this.txtServerIP.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtServerIP.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtServerIP.Properties.NullValuePrompt = resources.GetString("txtServerIP.Properties.NullValuePrompt");
            this.txtServerIP.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtServerIP.Properties.NullValuePromptShowForEmptyValue")));
            this.txtServerIP.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = null;
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = null;
            this.labelControl7.Appearance.Image = null;
            this.labelControl7.Appearance.PressedImage = null;
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblHostName
            // 
            this.lblHostName.AccessibleDescription = null;
            this.lblHostName.AccessibleName = null;
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Appearance.DisabledImage = null;
            this.lblHostName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHostName.Appearance.Font")));
            this.lblHostName.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblHostName.Appearance.GradientMode")));
            this.lblHostName.Appearance.HoverImage = null;
            this.lblHostName.Appearance.Image = null;
            this.lblHostName.Appearance.PressedImage = null;
            this.lblHostName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblHostName.Name = "lblHostName";
            // 
            // lblServerIP
            // 
            this.lblServerIP.AccessibleDescription = null;
            this.lblServerIP.AccessibleName = null;
            resources.ApplyResources(this.lblServerIP, "lblServerIP");
            this.lblServerIP.Appearance.DisabledImage = null;
            this.lblServerIP.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblServerIP.Appearance.Font")));
            this.lblServerIP.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblServerIP.Appearance.GradientMode")));
            this.lblServerIP.Appearance.HoverImage = null;
            this.lblServerIP.Appearance.Image = null;
            this.lblServerIP.Appearance.PressedImage = null;
            this.lblServerIP.Name = "lblServerIP";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.DisabledImage = null;
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl8.Appearance.GradientMode")));
            this.labelControl8.Appearance.HoverImage = null;
            this.labelControl8.Appearance.Image = null;
            this.labelControl8.Appearance.PressedImage = null;
            this.labelControl8.Name = "labelControl8";
            // 
            // spinServerPort
            // 
            resources.ApplyResources(this.spinServerPort, "spinServerPort");
            this.spinServerPort.BackgroundImage = null;
            this.spinServerPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinServerPort.Name = "spinServerPort";
            this.spinServerPort.Properties.AccessibleDescription = null;
            this.spinServerPort.Properties.AccessibleName = null;
            this.spinServerPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinServerPort.Properties.Appearance.GradientMode")));
            this.spinServerPort.Properties.Appearance.Image = null;
            this.spinServerPort.Properties.Appearance.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinServerPort.Properties.AppearanceDisabled.GradientMode")));
            this.spinServerPort.Properties.AppearanceDisabled.Image = null;
            this.spinServerPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinServerPort.Properties.AppearanceFocused.GradientMode")));
            this.spinServerPort.Properties.AppearanceFocused.Image = null;
            this.spinServerPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinServerPort.Properties.AppearanceReadOnly.GradientMode")));
            this.spinServerPort.Properties.AppearanceReadOnly.Image = null;
            this.spinServerPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinServerPort.Properties.AutoHeight = ((bool)(resources.GetObject("spinServerPort.Properties.AutoHeight")));
            this.spinServerPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinServerPort.Properties.IsFloatValue = false;
            this.spinServerPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinServerPort.Properties.Mask.AutoComplete")));
            this.spinServerPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinServerPort.Properties.Mask.BeepOnError")));
            this.spinServerPort.Properties.Mask.EditMask = resources.GetString("spinServerPort.Properties.Mask.EditMask");
            this.spinServerPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinServerPort.Properties.Mask.IgnoreMaskBlank")));
            this.spinServerPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinServerPort.Properties.Mask.MaskType")));
            this.spinServerPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinServerPort.Properties.Mask.PlaceHolder")));
            this.spinServerPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinServerPort.Properties.Mask.SaveLiteral")));
            this.spinServerPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinServerPort.Properties.Mask.ShowPlaceHolders")));
            this.spinServerPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinServerPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinServerPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinServerPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinServerPort.Properties.NullValuePrompt = resources.GetString("spinServerPort.Properties.NullValuePrompt");
            this.spinServerPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinServerPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinTCPLivePort
            // 
            resources.ApplyResources(this.spinTCPLivePort, "spinTCPLivePort");
            this.spinTCPLivePort.BackgroundImage = null;
            this.spinTCPLivePort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "TCPLivePort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinTCPLivePort.Name = "spinTCPLivePort";
            this.spinTCPLivePort.Properties.AccessibleDescription = null;
            this.spinTCPLivePort.Properties.AccessibleName = null;
            this.spinTCPLivePort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPLivePort.Properties.Appearance.GradientMode")));
            this.spinTCPLivePort.Properties.Appearance.Image = null;
            this.spinTCPLivePort.Properties.Appearance.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPLivePort.Properties.AppearanceDisabled.GradientMode")));
            this.spinTCPLivePort.Properties.AppearanceDisabled.Image = null;
            this.spinTCPLivePort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPLivePort.Properties.AppearanceFocused.GradientMode")));
            this.spinTCPLivePort.Properties.AppearanceFocused.Image = null;
            this.spinTCPLivePort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPLivePort.Properties.AppearanceReadOnly.GradientMode")));
            this.spinTCPLivePort.Properties.AppearanceReadOnly.Image = null;
            this.spinTCPLivePort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AutoHeight = ((bool)(resources.GetObject("spinTCPLivePort.Properties.AutoHeight")));
            this.spinTCPLivePort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTCPLivePort.Properties.IsFloatValue = false;
            this.spinTCPLivePort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinTCPLivePort.Properties.Mask.AutoComplete")));
            this.spinTCPLivePort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinTCPLivePort.Properties.Mask.BeepOnError")));
            this.spinTCPLivePort.Properties.Mask.EditMask = resources.GetString("spinTCPLivePort.Properties.Mask.EditMask");
            this.spinTCPLivePort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinTCPLivePort.Properties.Mask.IgnoreMaskBlank")));
            this.spinTCPLivePort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinTCPLivePort.Properties.Mask.MaskType")));
            this.spinTCPLivePort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinTCPLivePort.Properties.Mask.PlaceHolder")));
            this.spinTCPLivePort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinTCPLivePort.Properties.Mask.SaveLiteral")));
            this.spinTCPLivePort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinTCPLivePort.Properties.Mask.ShowPlaceHolders")));
            this.spinTCPLivePort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinTCPLivePort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinTCPLivePort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinTCPLivePort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTCPLivePort.Properties.NullValuePrompt = resources.GetString("spinTCPLivePort.Properties.NullValuePrompt");
            this.spinTCPLivePort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinTCPLivePort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinTCPPlaybackPort
            // 
            resources.ApplyResources(this.spinTCPPlaybackPort, "spinTCPPlaybackPort");
            this.spinTCPPlaybackPort.BackgroundImage = null;
            this.spinTCPPlaybackPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "TCPPlaybackPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinTCPPlaybackPort.Name = "spinTCPPlaybackPort";
            this.spinTCPPlaybackPort.Properties.AccessibleDescription = null;
            this.spinTCPPlaybackPort.Properties.AccessibleName = null;
            this.spinTCPPlaybackPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPPlaybackPort.Properties.Appearance.GradientMode")));
            this.spinTCPPlaybackPort.Properties.Appearance.Image = null;
            this.spinTCPPlaybackPort.Properties.Appearance.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPPlaybackPort.Properties.AppearanceDisabled.GradientMode")));
            this.spinTCPPlaybackPort.Properties.AppearanceDisabled.Image = null;
            this.spinTCPPlaybackPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPPlaybackPort.Properties.AppearanceFocused.GradientMode")));
            this.spinTCPPlaybackPort.Properties.AppearanceFocused.Image = null;
            this.spinTCPPlaybackPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinTCPPlaybackPort.Properties.AppearanceReadOnly.GradientMode")));
            this.spinTCPPlaybackPort.Properties.AppearanceReadOnly.Image = null;
            this.spinTCPPlaybackPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AutoHeight = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.AutoHeight")));
            this.spinTCPPlaybackPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTCPPlaybackPort.Properties.IsFloatValue = false;
            this.spinTCPPlaybackPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.AutoComplete")));
            this.spinTCPPlaybackPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.BeepOnError")));
            this.spinTCPPlaybackPort.Properties.Mask.EditMask = resources.GetString("spinTCPPlaybackPort.Properties.Mask.EditMask");
            this.spinTCPPlaybackPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.IgnoreMaskBlank")));
            this.spinTCPPlaybackPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.MaskType")));
            this.spinTCPPlaybackPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.PlaceHolder")));
            this.spinTCPPlaybackPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.SaveLiteral")));
            this.spinTCPPlaybackPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.ShowPlaceHolders")));
            this.spinTCPPlaybackPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinTCPPlaybackPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinTCPPlaybackPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTCPPlaybackPort.Properties.NullValuePrompt = resources.GetString("spinTCPPlaybackPort.Properties.NullValuePrompt");
            this.spinTCPPlaybackPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinTCPPlaybackPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // lblError
            // 
            this.lblError.AccessibleDescription = null;
            this.lblError.AccessibleName = null;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Appearance.DisabledImage = null;
            this.lblError.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblError.Appearance.Font")));
            this.lblError.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblError.Appearance.ForeColor")));
            this.lblError.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblError.Appearance.GradientMode")));
            this.lblError.Appearance.HoverImage = null;
            this.lblError.Appearance.Image = null;
            this.lblError.Appearance.PressedImage = null;
            this.lblError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblError.Name = "lblError";
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageButtons1.Appearance.GradientMode")));
            this.pageButtons1.Appearance.Image = null;
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboSite, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtName, 1, 2);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.txtHostName, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblServerIP, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtServerIP, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblHostName, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkHostName, 0, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.spinTCPPlaybackPort, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.spinTCPLivePort, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.spinServerPort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtStreamingIP, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStreamingAddress, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUseStreamingAddress, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // txtStreamingIP
            // 
            resources.ApplyResources(this.txtStreamingIP, "txtStreamingIP");
            this.txtStreamingIP.BackgroundImage = null;
            this.txtStreamingIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "StreamingAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtStreamingIP.Name = "txtStreamingIP";
            this.txtStreamingIP.Properties.AccessibleDescription = null;
            this.txtStreamingIP.Properties.AccessibleName = null;
            this.txtStreamingIP.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtStreamingIP.Properties.Appearance.GradientMode")));
            this.txtStreamingIP.Properties.Appearance.Image = null;
            this.txtStreamingIP.Properties.Appearance.Options.UseFont = true;
            this.txtStreamingIP.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtStreamingIP.Properties.AppearanceDisabled.GradientMode")));
            this.txtStreamingIP.Properties.AppearanceDisabled.Image = null;
            this.txtStreamingIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtStreamingIP.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtStreamingIP.Properties.AppearanceFocused.GradientMode")));
            this.txtStreamingIP.Properties.AppearanceFocused.Image = null;
            this.txtStreamingIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtStreamingIP.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtStreamingIP.Properties.AppearanceReadOnly.GradientMode")));
            this.txtStreamingIP.Properties.AppearanceReadOnly.Image = null;
            this.txtStreamingIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtStreamingIP.Properties.AutoHeight = ((bool)(resources.GetObject("txtStreamingIP.Properties.AutoHeight")));
            this.txtStreamingIP.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtStreamingIP.Properties.Mask.AutoComplete")));
            this.txtStreamingIP.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtStreamingIP.Properties.Mask.BeepOnError")));
            this.txtStreamingIP.Properties.Mask.EditMask = resources.GetString("txtStreamingIP.Properties.Mask.EditMask");
            this.txtStreamingIP.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtStreamingIP.Properties.Mask.IgnoreMaskBlank")));
            this.txtStreamingIP.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtStreamingIP.Properties.Mask.MaskType")));
            this.txtStreamingIP.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtStreamingIP.Properties.Mask.PlaceHolder")));
            this.txtStreamingIP.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtStreamingIP.Properties.Mask.SaveLiteral")));
            this.txtStreamingIP.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtStreamingIP.Properties.Mask.ShowPlaceHolders")));
            this.txtStreamingIP.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtStreamingIP.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtStreamingIP.Properties.NullValuePrompt = resources.GetString("txtStreamingIP.Properties.NullValuePrompt");
            this.txtStreamingIP.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtStreamingIP.Properties.NullValuePromptShowForEmptyValue")));
            this.txtStreamingIP.TabStop = false;
            // 
            // lblStreamingAddress
            // 
            this.lblStreamingAddress.AccessibleDescription = null;
            this.lblStreamingAddress.AccessibleName = null;
            resources.ApplyResources(this.lblStreamingAddress, "lblStreamingAddress");
            this.lblStreamingAddress.Name = "lblStreamingAddress";
            // 
            // chkUseStreamingAddress
            // 
            resources.ApplyResources(this.chkUseStreamingAddress, "chkUseStreamingAddress");
            this.chkUseStreamingAddress.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.chkUseStreamingAddress, 2);
            this.chkUseStreamingAddress.Name = "chkUseStreamingAddress";
            this.chkUseStreamingAddress.Properties.AccessibleDescription = null;
            this.chkUseStreamingAddress.Properties.AccessibleName = null;
            this.chkUseStreamingAddress.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkUseStreamingAddress.Properties.Appearance.GradientMode")));
            this.chkUseStreamingAddress.Properties.Appearance.Image = null;
            this.chkUseStreamingAddress.Properties.Appearance.Options.UseFont = true;
            this.chkUseStreamingAddress.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkUseStreamingAddress.Properties.AppearanceDisabled.GradientMode")));
            this.chkUseStreamingAddress.Properties.AppearanceDisabled.Image = null;
            this.chkUseStreamingAddress.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkUseStreamingAddress.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkUseStreamingAddress.Properties.AppearanceFocused.GradientMode")));
            this.chkUseStreamingAddress.Properties.AppearanceFocused.Image = null;
            this.chkUseStreamingAddress.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkUseStreamingAddress.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkUseStreamingAddress.Properties.AppearanceReadOnly.GradientMode")));
            this.chkUseStreamingAddress.Properties.AppearanceReadOnly.Image = null;
            this.chkUseStreamingAddress.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkUseStreamingAddress.Properties.AutoHeight = ((bool)(resources.GetObject("chkUseStreamingAddress.Properties.AutoHeight")));
            this.chkUseStreamingAddress.Properties.Caption = resources.GetString("chkUseStreamingAddress.Properties.Caption");
            this.chkUseStreamingAddress.Properties.DisplayValueChecked = resources.GetString("chkUseStreamingAddress.Properties.DisplayValueChecked");
            this.chkUseStreamingAddress.Properties.DisplayValueGrayed = resources.GetString("chkUseStreamingAddress.Properties.DisplayValueGrayed");
            this.chkUseStreamingAddress.Properties.DisplayValueUnchecked = resources.GetString("chkUseStreamingAddress.Properties.DisplayValueUnchecked");
            this.chkUseStreamingAddress.CheckedChanged += new System.EventHandler(this.chkUseStreamingAddress_CheckedChanged);
            // 
            // panContainer
            // 
            this.panContainer.AccessibleDescription = null;
            this.panContainer.AccessibleName = null;
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.groupControl1);
            this.panContainer.Controls.Add(this.lineControl1);
            this.panContainer.Controls.Add(this.chkEnableSS);
            this.panContainer.Controls.Add(this.tableLayoutPanel1);
            this.panContainer.Controls.Add(this.tableLayoutPanel3);
            this.panContainer.Controls.Add(this.tableLayoutPanel2);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.Controls.Add(this.lblError);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel5);
            this.groupControl1.Controls.Add(this.btnAddRelayServer);
            this.groupControl1.Controls.Add(this.btnRemoveRelayServer);
            this.groupControl1.Controls.Add(this.lstRelayServer);
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AccessibleDescription = null;
            this.tableLayoutPanel5.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.BackgroundImage = null;
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelControl9, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.spinEditRelayServerPort, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl10, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.relayPublicIPController, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.relayLocalIPController, 1, 0);
            this.tableLayoutPanel5.Font = null;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // spinEditRelayServerPort
            // 
            resources.ApplyResources(this.spinEditRelayServerPort, "spinEditRelayServerPort");
            this.spinEditRelayServerPort.BackgroundImage = null;
            this.spinEditRelayServerPort.Name = "spinEditRelayServerPort";
            this.spinEditRelayServerPort.Properties.AccessibleDescription = null;
            this.spinEditRelayServerPort.Properties.AccessibleName = null;
            this.spinEditRelayServerPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditRelayServerPort.Properties.Appearance.GradientMode")));
            this.spinEditRelayServerPort.Properties.Appearance.Image = null;
            this.spinEditRelayServerPort.Properties.Appearance.Options.UseFont = true;
            this.spinEditRelayServerPort.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditRelayServerPort.Properties.AppearanceDisabled.GradientMode")));
            this.spinEditRelayServerPort.Properties.AppearanceDisabled.Image = null;
            this.spinEditRelayServerPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinEditRelayServerPort.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditRelayServerPort.Properties.AppearanceFocused.GradientMode")));
            this.spinEditRelayServerPort.Properties.AppearanceFocused.Image = null;
            this.spinEditRelayServerPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinEditRelayServerPort.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditRelayServerPort.Properties.AppearanceReadOnly.GradientMode")));
            this.spinEditRelayServerPort.Properties.AppearanceReadOnly.Image = null;
            this.spinEditRelayServerPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinEditRelayServerPort.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.AutoHeight")));
            this.spinEditRelayServerPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRelayServerPort.Properties.IsFloatValue = false;
            this.spinEditRelayServerPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.AutoComplete")));
            this.spinEditRelayServerPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.BeepOnError")));
            this.spinEditRelayServerPort.Properties.Mask.EditMask = resources.GetString("spinEditRelayServerPort.Properties.Mask.EditMask");
            this.spinEditRelayServerPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditRelayServerPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.MaskType")));
            this.spinEditRelayServerPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.PlaceHolder")));
            this.spinEditRelayServerPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.SaveLiteral")));
            this.spinEditRelayServerPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.ShowPlaceHolders")));
            this.spinEditRelayServerPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditRelayServerPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditRelayServerPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditRelayServerPort.Properties.NullValuePrompt = resources.GetString("spinEditRelayServerPort.Properties.NullValuePrompt");
            this.spinEditRelayServerPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditRelayServerPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // relayPublicIPController
            // 
            resources.ApplyResources(this.relayPublicIPController, "relayPublicIPController");
            this.relayPublicIPController.BackgroundImage = null;
            this.relayPublicIPController.Name = "relayPublicIPController";
            this.relayPublicIPController.Properties.AccessibleDescription = null;
            this.relayPublicIPController.Properties.AccessibleName = null;
            this.relayPublicIPController.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayPublicIPController.Properties.Appearance.GradientMode")));
            this.relayPublicIPController.Properties.Appearance.Image = null;
            this.relayPublicIPController.Properties.Appearance.Options.UseFont = true;
            this.relayPublicIPController.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayPublicIPController.Properties.AppearanceDisabled.GradientMode")));
            this.relayPublicIPController.Properties.AppearanceDisabled.Image = null;
            this.relayPublicIPController.Properties.AppearanceDisabled.Options.UseFont = true;
            this.relayPublicIPController.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayPublicIPController.Properties.AppearanceFocused.GradientMode")));
            this.relayPublicIPController.Properties.AppearanceFocused.Image = null;
            this.relayPublicIPController.Properties.AppearanceFocused.Options.UseFont = true;
            this.relayPublicIPController.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayPublicIPController.Properties.AppearanceReadOnly.GradientMode")));
            this.relayPublicIPController.Properties.AppearanceReadOnly.Image = null;
            this.relayPublicIPController.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.relayPublicIPController.Properties.AutoHeight = ((bool)(resources.GetObject("relayPublicIPController.Properties.AutoHeight")));
            this.relayPublicIPController.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("relayPublicIPController.Properties.Mask.AutoComplete")));
            this.relayPublicIPController.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("relayPublicIPController.Properties.Mask.BeepOnError")));
            this.relayPublicIPController.Properties.Mask.EditMask = resources.GetString("relayPublicIPController.Properties.Mask.EditMask");
            this.relayPublicIPController.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("relayPublicIPController.Properties.Mask.IgnoreMaskBlank")));
            this.relayPublicIPController.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("relayPublicIPController.Properties.Mask.MaskType")));
            this.relayPublicIPController.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("relayPublicIPController.Properties.Mask.PlaceHolder")));
            this.relayPublicIPController.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("relayPublicIPController.Properties.Mask.SaveLiteral")));
            this.relayPublicIPController.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("relayPublicIPController.Properties.Mask.ShowPlaceHolders")));
            this.relayPublicIPController.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("relayPublicIPController.Properties.Mask.UseMaskAsDisplayFormat")));
            this.relayPublicIPController.Properties.NullValuePrompt = resources.GetString("relayPublicIPController.Properties.NullValuePrompt");
            this.relayPublicIPController.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("relayPublicIPController.Properties.NullValuePromptShowForEmptyValue")));
            this.relayPublicIPController.TabStop = false;
            // 
            // relayLocalIPController
            // 
            resources.ApplyResources(this.relayLocalIPController, "relayLocalIPController");
            this.relayLocalIPController.BackgroundImage = null;
            this.relayLocalIPController.Name = "relayLocalIPController";
            this.relayLocalIPController.Properties.AccessibleDescription = null;
            this.relayLocalIPController.Properties.AccessibleName = null;
            this.relayLocalIPController.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayLocalIPController.Properties.Appearance.GradientMode")));
            this.relayLocalIPController.Properties.Appearance.Image = null;
            this.relayLocalIPController.Properties.Appearance.Options.UseFont = true;
            this.relayLocalIPController.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayLocalIPController.Properties.AppearanceDisabled.GradientMode")));
            this.relayLocalIPController.Properties.AppearanceDisabled.Image = null;
            this.relayLocalIPController.Properties.AppearanceDisabled.Options.UseFont = true;
            this.relayLocalIPController.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayLocalIPController.Properties.AppearanceFocused.GradientMode")));
            this.relayLocalIPController.Properties.AppearanceFocused.Image = null;
            this.relayLocalIPController.Properties.AppearanceFocused.Options.UseFont = true;
            this.relayLocalIPController.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("relayLocalIPController.Properties.AppearanceReadOnly.GradientMode")));
            this.relayLocalIPController.Properties.AppearanceReadOnly.Image = null;
            this.relayLocalIPController.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.relayLocalIPController.Properties.AutoHeight = ((bool)(resources.GetObject("relayLocalIPController.Properties.AutoHeight")));
            this.relayLocalIPController.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("relayLocalIPController.Properties.Mask.AutoComplete")));
            this.relayLocalIPController.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("relayLocalIPController.Properties.Mask.BeepOnError")));
            this.relayLocalIPController.Properties.Mask.EditMask = resources.GetString("relayLocalIPController.Properties.Mask.EditMask");
            this.relayLocalIPController.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("relayLocalIPController.Properties.Mask.IgnoreMaskBlank")));
            this.relayLocalIPController.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("relayLocalIPController.Properties.Mask.MaskType")));
            this.relayLocalIPController.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("relayLocalIPController.Properties.Mask.PlaceHolder")));
            this.relayLocalIPController.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("relayLocalIPController.Properties.Mask.SaveLiteral")));
            this.relayLocalIPController.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("relayLocalIPController.Properties.Mask.ShowPlaceHolders")));
            this.relayLocalIPController.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("relayLocalIPController.Properties.Mask.UseMaskAsDisplayFormat")));
            this.relayLocalIPController.Properties.NullValuePrompt = resources.GetString("relayLocalIPController.Properties.NullValuePrompt");
            this.relayLocalIPController.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("relayLocalIPController.Properties.NullValuePromptShowForEmptyValue")));
            this.relayLocalIPController.TabStop = false;
            // 
            // btnAddRelayServer
            // 
            this.btnAddRelayServer.AccessibleDescription = null;
            this.btnAddRelayServer.AccessibleName = null;
            resources.ApplyResources(this.btnAddRelayServer, "btnAddRelayServer");
            this.btnAddRelayServer.BackgroundImage = null;
            this.btnAddRelayServer.Name = "btnAddRelayServer";
            this.btnAddRelayServer.Click += new System.EventHandler(this.btnAddRelayServer_Click);
            // 
            // btnRemoveRelayServer
            // 
            this.btnRemoveRelayServer.AccessibleDescription = null;
            this.btnRemoveRelayServer.AccessibleName = null;
            resources.ApplyResources(this.btnRemoveRelayServer, "btnRemoveRelayServer");
            this.btnRemoveRelayServer.BackgroundImage = null;
            this.btnRemoveRelayServer.Name = "btnRemoveRelayServer";
            this.btnRemoveRelayServer.Click += new System.EventHandler(this.btnRemoveRelayServer_Click);
            // 
            // lstRelayServer
            // 
            this.lstRelayServer.AccessibleDescription = null;
            this.lstRelayServer.AccessibleName = null;
            resources.ApplyResources(this.lstRelayServer, "lstRelayServer");
            this.lstRelayServer.BackgroundImage = null;
            this.lstRelayServer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLocalIP,
            this.colPublicIP,
            this.colServerPort});
            this.lstRelayServer.Font = null;
            this.lstRelayServer.Name = "lstRelayServer";
            this.lstRelayServer.OptionsBehavior.PopulateServiceColumns = true;
            this.lstRelayServer.OptionsMenu.EnableColumnMenu = false;
            this.lstRelayServer.OptionsMenu.EnableFooterMenu = false;
            this.lstRelayServer.OptionsView.ShowIndicator = false;
            this.lstRelayServer.OptionsView.ShowRoot = false;
            this.lstRelayServer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lstCheckEdit,
            this.lstItemButtonEdit});
            this.lstRelayServer.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstRelayServer_FocusedNodeChanged);
            // 
            // colLocalIP
            // 
            resources.ApplyResources(this.colLocalIP, "colLocalIP");
            this.colLocalIP.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colLocalIP.AppearanceCell.GradientMode")));
            this.colLocalIP.AppearanceCell.Image = null;
            this.colLocalIP.AppearanceCell.Options.UseTextOptions = true;
            this.colLocalIP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLocalIP.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colLocalIP.AppearanceHeader.GradientMode")));
            this.colLocalIP.AppearanceHeader.Image = null;
            this.colLocalIP.AppearanceHeader.Options.UseTextOptions = true;
            this.colLocalIP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLocalIP.FieldName = "PanValue";
            this.colLocalIP.Name = "colLocalIP";
            this.colLocalIP.OptionsColumn.AllowEdit = false;
            this.colLocalIP.OptionsColumn.AllowMove = false;
            this.colLocalIP.OptionsColumn.AllowSort = false;
            this.colLocalIP.OptionsColumn.ReadOnly = true;
            // 
            // colPublicIP
            // 
            resources.ApplyResources(this.colPublicIP, "colPublicIP");
            this.colPublicIP.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPublicIP.AppearanceCell.GradientMode")));
            this.colPublicIP.AppearanceCell.Image = null;
            this.colPublicIP.AppearanceCell.Options.UseTextOptions = true;
            this.colPublicIP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPublicIP.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPublicIP.AppearanceHeader.GradientMode")));
            this.colPublicIP.AppearanceHeader.Image = null;
            this.colPublicIP.AppearanceHeader.Options.UseTextOptions = true;
            this.colPublicIP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPublicIP.FieldName = "TiltValue";
            this.colPublicIP.Name = "colPublicIP";
            this.colPublicIP.OptionsColumn.AllowEdit = false;
            this.colPublicIP.OptionsColumn.AllowMove = false;
            this.colPublicIP.OptionsColumn.AllowSort = false;
            this.colPublicIP.OptionsColumn.ReadOnly = true;
            // 
            // colServerPort
            // 
            resources.ApplyResources(this.colServerPort, "colServerPort");
            this.colServerPort.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colServerPort.AppearanceCell.GradientMode")));
            this.colServerPort.AppearanceCell.Image = null;
            this.colServerPort.AppearanceCell.Options.UseTextOptions = true;
            this.colServerPort.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colServerPort.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colServerPort.AppearanceHeader.GradientMode")));
            this.colServerPort.AppearanceHeader.Image = null;
            this.colServerPort.AppearanceHeader.Options.UseTextOptions = true;
            this.colServerPort.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colServerPort.FieldName = "ZoomValue";
            this.colServerPort.Name = "colServerPort";
            this.colServerPort.OptionsColumn.AllowEdit = false;
            this.colServerPort.OptionsColumn.AllowMove = false;
            this.colServerPort.OptionsColumn.AllowSort = false;
            this.colServerPort.OptionsColumn.ReadOnly = true;
            // 
            // lstCheckEdit
            // 
            this.lstCheckEdit.AccessibleDescription = null;
            this.lstCheckEdit.AccessibleName = null;
            this.lstCheckEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lstCheckEdit.Appearance.GradientMode")));
            this.lstCheckEdit.Appearance.Image = null;
            this.lstCheckEdit.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lstCheckEdit, "lstCheckEdit");
            this.lstCheckEdit.Name = "lstCheckEdit";
            // 
            // lstItemButtonEdit
            // 
            this.lstItemButtonEdit.AccessibleDescription = null;
            this.lstItemButtonEdit.AccessibleName = null;
            resources.ApplyResources(this.lstItemButtonEdit, "lstItemButtonEdit");
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Image = null;
            this.lstItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lstItemButtonEdit.Buttons"))), resources.GetString("lstItemButtonEdit.Buttons1"), ((int)(resources.GetObject("lstItemButtonEdit.Buttons2"))), ((bool)(resources.GetObject("lstItemButtonEdit.Buttons3"))), ((bool)(resources.GetObject("lstItemButtonEdit.Buttons4"))), ((bool)(resources.GetObject("lstItemButtonEdit.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lstItemButtonEdit.Buttons6"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)), serializableAppearanceObject3, resources.GetString("lstItemButtonEdit.Buttons7"), null, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lstItemButtonEdit.Buttons8"))), ((bool)(resources.GetObject("lstItemButtonEdit.Buttons9"))))});
            this.lstItemButtonEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("lstItemButtonEdit.Mask.AutoComplete")));
            this.lstItemButtonEdit.Mask.BeepOnError = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.BeepOnError")));
            this.lstItemButtonEdit.Mask.EditMask = resources.GetString("lstItemButtonEdit.Mask.EditMask");
            this.lstItemButtonEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.IgnoreMaskBlank")));
            this.lstItemButtonEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("lstItemButtonEdit.Mask.MaskType")));
            this.lstItemButtonEdit.Mask.PlaceHolder = ((char)(resources.GetObject("lstItemButtonEdit.Mask.PlaceHolder")));
            this.lstItemButtonEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.SaveLiteral")));
            this.lstItemButtonEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.ShowPlaceHolders")));
            this.lstItemButtonEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.UseMaskAsDisplayFormat")));
            this.lstItemButtonEdit.Name = "lstItemButtonEdit";
            // 
            // lineControl1
            // 
            this.lineControl1.AccessibleDescription = null;
            this.lineControl1.AccessibleName = null;
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.BackgroundImage = null;
            this.lineControl1.FitLineToArea = true;
            this.lineControl1.Font = null;
            this.lineControl1.LineColor = System.Drawing.Color.Gray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
            // 
            // chkEnableSS
            // 
            resources.ApplyResources(this.chkEnableSS, "chkEnableSS");
            this.chkEnableSS.BackgroundImage = null;
            this.chkEnableSS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnableSS.Name = "chkEnableSS";
            this.chkEnableSS.Properties.AccessibleDescription = null;
            this.chkEnableSS.Properties.AccessibleName = null;
            this.chkEnableSS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableSS.Properties.Appearance.Font")));
            this.chkEnableSS.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkEnableSS.Properties.Appearance.GradientMode")));
            this.chkEnableSS.Properties.Appearance.Image = null;
            this.chkEnableSS.Properties.Appearance.Options.UseFont = true;
            this.chkEnableSS.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableSS.Properties.AppearanceDisabled.Font")));
            this.chkEnableSS.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkEnableSS.Properties.AppearanceDisabled.GradientMode")));
            this.chkEnableSS.Properties.AppearanceDisabled.Image = null;
            this.chkEnableSS.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEnableSS.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableSS.Properties.AppearanceFocused.Font")));
            this.chkEnableSS.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkEnableSS.Properties.AppearanceFocused.GradientMode")));
            this.chkEnableSS.Properties.AppearanceFocused.Image = null;
            this.chkEnableSS.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEnableSS.Properties.AppearanceReadOnly.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableSS.Properties.AppearanceReadOnly.Font")));
            this.chkEnableSS.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkEnableSS.Properties.AppearanceReadOnly.GradientMode")));
            this.chkEnableSS.Properties.AppearanceReadOnly.Image = null;
            this.chkEnableSS.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEnableSS.Properties.AutoHeight = ((bool)(resources.GetObject("chkEnableSS.Properties.AutoHeight")));
            this.chkEnableSS.Properties.Caption = resources.GetString("chkEnableSS.Properties.Caption");
            this.chkEnableSS.Properties.DisplayValueChecked = resources.GetString("chkEnableSS.Properties.DisplayValueChecked");
            this.chkEnableSS.Properties.DisplayValueGrayed = resources.GetString("chkEnableSS.Properties.DisplayValueGrayed");
            this.chkEnableSS.Properties.DisplayValueUnchecked = resources.GetString("chkEnableSS.Properties.DisplayValueUnchecked");
            // 
            // PageSSConnection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageSSConnection.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(810, 674);
            this.Name = "PageSSConnection";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSSConnection_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageServerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPLivePort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPPlaybackPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStreamingIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseStreamingAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRelayServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relayPublicIPController.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relayLocalIPController.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRelayServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableSS.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtHostName;
        private Teldalia.Client.Shared.Controls.IPController txtServerIP;
        private DevExpress.XtraEditors.LookUpEdit cboSite;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit chkHostName;
        private System.Windows.Forms.BindingSource serverBindingSource;
        private System.Windows.Forms.BindingSource storageServerBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblHostName;
        private DevExpress.XtraEditors.LabelControl lblServerIP;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SpinEdit spinServerPort;
        private DevExpress.XtraEditors.SpinEdit spinTCPLivePort;
        private DevExpress.XtraEditors.SpinEdit spinTCPPlaybackPort;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl lblError;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private ConfigPagePanel panContainer;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private DevExpress.XtraEditors.CheckEdit chkEnableSS;
        private DevExpress.XtraEditors.LabelControl lblStreamingAddress;
        private Teldalia.Client.Shared.Controls.IPController txtStreamingIP;
        private DevExpress.XtraEditors.CheckEdit chkUseStreamingAddress;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Teldalia.Client.Shared.Controls.IPController relayLocalIPController;
        private Teldalia.Client.Shared.Controls.IPController relayPublicIPController;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit spinEditRelayServerPort;
        private DevExpress.XtraEditors.SimpleButton btnAddRelayServer;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRelayServer;
        private DevExpress.XtraTreeList.TreeList lstRelayServer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLocalIP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPublicIP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServerPort;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit lstCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit lstItemButtonEdit;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel5;
    }
}

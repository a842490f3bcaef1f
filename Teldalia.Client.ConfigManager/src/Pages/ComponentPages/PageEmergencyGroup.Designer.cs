namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	partial class PageEmergencyGroup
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEmergencyGroup));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.emrGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lstHosts = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colUse = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.itemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emrGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstHosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCheckEdit)).BeginInit();
            this.SuspendLayout();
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
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.emrGroupBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            // emrGroupBindingSource
            // 
            this.emrGroupBindingSource.AllowNew = false;
            this.emrGroupBindingSource.DataSource = typeof(Teldalia.Common.Entities.EmergencyGroup);
            // 
            // lstHosts
            // 
            this.lstHosts.AccessibleDescription = null;
            this.lstHosts.AccessibleName = null;
            this.lstHosts.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstHosts, "lstHosts");
            this.lstHosts.BackgroundImage = null;
            this.lstHosts.CheckboxColumn = null;
            this.lstHosts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colUse,
            this.colAddress,
            this.colPort,
            this.colDescription});
            this.lstHosts.Font = null;
            this.lstHosts.Name = "lstHosts";
            this.lstHosts.OptionsBehavior.ResizeNodes = false;
            this.lstHosts.OptionsMenu.EnableColumnMenu = false;
            this.lstHosts.OptionsMenu.EnableFooterMenu = false;
            this.lstHosts.OptionsView.ShowIndicator = false;
            this.lstHosts.OptionsView.ShowRoot = false;
            this.lstHosts.PopupHandler = null;
            this.lstHosts.ReadOnly = true;
            this.lstHosts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.itemCheckEdit});
            this.lstHosts.UseCustomCellDrawing = false;
            this.lstHosts.UseDefaultImage = true;
            this.lstHosts.UsePreFocus = false;
            this.lstHosts.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstHosts_FocusedNodeChanged);
            // 
            // colUse
            // 
            resources.ApplyResources(this.colUse, "colUse");
            this.colUse.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colUse.AppearanceCell.Options.UseFont = true;
            this.colUse.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colUse.AppearanceHeader.Options.UseFont = true;
            this.colUse.ColumnEdit = this.itemCheckEdit;
            this.colUse.FieldName = "Check";
            this.colUse.Name = "colUse";
            this.colUse.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // itemCheckEdit
            // 
            this.itemCheckEdit.AccessibleDescription = null;
            this.itemCheckEdit.AccessibleName = null;
            resources.ApplyResources(this.itemCheckEdit, "itemCheckEdit");
            this.itemCheckEdit.Name = "itemCheckEdit";
            this.itemCheckEdit.CheckedChanged += new System.EventHandler(this.itemCheckEdit_CheckedChanged);
            // 
            // colAddress
            // 
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colAddress.AppearanceCell.Options.UseFont = true;
            this.colAddress.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colAddress.AppearanceHeader.Options.UseFont = true;
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colPort
            // 
            resources.ApplyResources(this.colPort, "colPort");
            this.colPort.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colPort.AppearanceCell.Options.UseFont = true;
            this.colPort.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colPort.AppearanceHeader.Options.UseFont = true;
            this.colPort.FieldName = "Port";
            this.colPort.Name = "colPort";
            this.colPort.OptionsColumn.AllowEdit = false;
            this.colPort.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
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
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageEmergencyGroup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lstHosts);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.labelControl1);
            this.Name = "PageEmergencyGroup";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageEmergencyGroup_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emrGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstHosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCheckEdit)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstHosts;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUse;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit itemCheckEdit;
        private System.Windows.Forms.BindingSource emrGroupBindingSource;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
    }
}

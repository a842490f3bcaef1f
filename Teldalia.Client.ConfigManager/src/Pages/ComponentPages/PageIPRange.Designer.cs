namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageIPRange
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Teldalia.Client.Shared.Controls.IPController ipControllerStart;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditDeviceType;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private Teldalia.Client.Shared.Controls.NumericTextEdit txtLast;
        private DevExpress.XtraEditors.LabelControl lblError;
        private DevExpress.XtraEditors.LabelControl lblRange;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageIPRange));
            this.ipControllerStart = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditDeviceType = new DevExpress.XtraEditors.LookUpEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.txtLast = new Teldalia.Client.Shared.Controls.NumericTextEdit();
            this.lblError = new DevExpress.XtraEditors.LabelControl();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ipControllerStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditDeviceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLast.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ipControllerStart
            // 
            resources.ApplyResources(this.ipControllerStart, "ipControllerStart");
            this.ipControllerStart.Name = "ipControllerStart";
            this.ipControllerStart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ipControllerStart.Properties.Appearance.Options.UseFont = true;
            this.ipControllerStart.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ipControllerStart.Properties.AppearanceDisabled.Options.UseFont = true;
            this.ipControllerStart.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ipControllerStart.Properties.AppearanceFocused.Options.UseFont = true;
            this.ipControllerStart.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ipControllerStart.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.ipControllerStart.TabStop = false;
            this.ipControllerStart.Validating += new System.ComponentModel.CancelEventHandler(this.ipControllerStart_Validating);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lookUpEditDeviceType
            // 
            resources.ApplyResources(this.lookUpEditDeviceType, "lookUpEditDeviceType");
            this.lookUpEditDeviceType.Name = "lookUpEditDeviceType";
            this.lookUpEditDeviceType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEditDeviceType.Properties.Appearance.Options.UseFont = true;
            this.lookUpEditDeviceType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEditDeviceType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpEditDeviceType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEditDeviceType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpEditDeviceType.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEditDeviceType.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpEditDeviceType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEditDeviceType.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpEditDeviceType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEditDeviceType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpEditDeviceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditDeviceType.Properties.Buttons"))))});
            this.lookUpEditDeviceType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpEditDeviceType.Properties.DisplayMember = "DisplayText";
            this.lookUpEditDeviceType.Properties.NullText = resources.GetString("lookUpEditDeviceType.Properties.NullText");
            this.lookUpEditDeviceType.Properties.ShowHeader = false;
            this.lookUpEditDeviceType.Properties.ValueMember = "Tag";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // txtLast
            // 
            resources.ApplyResources(this.txtLast, "txtLast");
            this.txtLast.MaxRange = 255D;
            this.txtLast.MinRange = 1D;
            this.txtLast.Name = "txtLast";
            this.txtLast.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtLast.Properties.Appearance.Options.UseFont = true;
            this.txtLast.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtLast.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtLast.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtLast.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtLast.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtLast.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLast.Properties.DisplayFormat.FormatString = "d";
            this.txtLast.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLast.Properties.EditFormat.FormatString = "d";
            this.txtLast.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLast.Properties.Mask.EditMask = resources.GetString("txtLast.Properties.Mask.EditMask");
            this.txtLast.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLast.Properties.Mask.MaskType")));
            this.txtLast.Properties.MaxLength = 3;
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblError.Appearance.Options.UseFont = true;
            this.lblError.Appearance.Options.UseForeColor = true;
            this.lblError.Appearance.Options.UseTextOptions = true;
            this.lblError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblError.Name = "lblError";
            // 
            // lblRange
            // 
            this.lblRange.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblRange.Appearance.Options.UseFont = true;
            this.lblRange.Appearance.Options.UseTextOptions = true;
            this.lblRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // PageIPRange
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtLast);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lookUpEditDeviceType);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.ipControllerStart);
            this.Name = "PageIPRange";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ipControllerStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditDeviceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLast.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

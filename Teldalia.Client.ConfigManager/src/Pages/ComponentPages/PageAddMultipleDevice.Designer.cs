namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	partial class PageAddMultipleDevice
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAddMultipleDevice));
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.cboMaxCameraCount = new DevExpress.XtraEditors.LookUpEdit();
			this.lblMaxCameraCount = new DevExpress.XtraEditors.LabelControl();
			this.cboMaxAudioCount = new DevExpress.XtraEditors.LookUpEdit();
			this.lblMaxAudioCount = new DevExpress.XtraEditors.LabelControl();
			this.cboMaxSpeakerCount = new DevExpress.XtraEditors.LookUpEdit();
			this.lblMaxSpeakerCount = new DevExpress.XtraEditors.LabelControl();
			this.cboMaxSensorCount = new DevExpress.XtraEditors.LookUpEdit();
			this.cboMaxRelayCount = new DevExpress.XtraEditors.LookUpEdit();
			this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.lblMaxSensorCount = new DevExpress.XtraEditors.LabelControl();
			this.lblMaxRelayCount = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxCameraCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxAudioCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxSpeakerCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxSensorCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxRelayCount.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pageButtons1
			// 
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
			// cboMaxCameraCount
			// 
			resources.ApplyResources(this.cboMaxCameraCount, "cboMaxCameraCount");
			this.cboMaxCameraCount.Name = "cboMaxCameraCount";
			this.cboMaxCameraCount.Properties.Appearance.Options.UseFont = true;
			this.cboMaxCameraCount.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboMaxCameraCount.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboMaxCameraCount.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboMaxCameraCount.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboMaxCameraCount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboMaxCameraCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMaxCameraCount.Properties.Buttons"))))});
			this.cboMaxCameraCount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboMaxCameraCount.Properties.Columns"), resources.GetString("cboMaxCameraCount.Properties.Columns1"), ((int)(resources.GetObject("cboMaxCameraCount.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cboMaxCameraCount.Properties.Columns3"))), resources.GetString("cboMaxCameraCount.Properties.Columns4"), ((bool)(resources.GetObject("cboMaxCameraCount.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cboMaxCameraCount.Properties.Columns6"))))});
			this.cboMaxCameraCount.Properties.DisplayMember = "DisplayText";
			this.cboMaxCameraCount.Properties.NullText = resources.GetString("cboMaxCameraCount.Properties.NullText");
			this.cboMaxCameraCount.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.cboMaxCameraCount.Properties.ShowHeader = false;
			this.cboMaxCameraCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cboMaxCameraCount.Properties.ValueMember = "Tag";
			this.cboMaxCameraCount.Properties.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.looupEdit_ProcessNewValue);
			// 
			// lblMaxCameraCount
			// 
			resources.ApplyResources(this.lblMaxCameraCount, "lblMaxCameraCount");
			this.lblMaxCameraCount.Name = "lblMaxCameraCount";
			// 
			// cboMaxAudioCount
			// 
			resources.ApplyResources(this.cboMaxAudioCount, "cboMaxAudioCount");
			this.cboMaxAudioCount.Name = "cboMaxAudioCount";
			this.cboMaxAudioCount.Properties.Appearance.Options.UseFont = true;
			this.cboMaxAudioCount.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboMaxAudioCount.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboMaxAudioCount.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboMaxAudioCount.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboMaxAudioCount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboMaxAudioCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMaxAudioCount.Properties.Buttons"))))});
			this.cboMaxAudioCount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboMaxAudioCount.Properties.Columns"), resources.GetString("cboMaxAudioCount.Properties.Columns1"))});
			this.cboMaxAudioCount.Properties.DisplayMember = "DisplayText";
			this.cboMaxAudioCount.Properties.NullText = resources.GetString("cboMaxAudioCount.Properties.NullText");
			this.cboMaxAudioCount.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.cboMaxAudioCount.Properties.ShowHeader = false;
			this.cboMaxAudioCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cboMaxAudioCount.Properties.ValueMember = "Tag";
			this.cboMaxAudioCount.Properties.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.looupEdit_ProcessNewValue);
			// 
			// lblMaxAudioCount
			// 
			resources.ApplyResources(this.lblMaxAudioCount, "lblMaxAudioCount");
			this.lblMaxAudioCount.Name = "lblMaxAudioCount";
			// 
			// cboMaxSpeakerCount
			// 
			resources.ApplyResources(this.cboMaxSpeakerCount, "cboMaxSpeakerCount");
			this.cboMaxSpeakerCount.Name = "cboMaxSpeakerCount";
			this.cboMaxSpeakerCount.Properties.Appearance.Options.UseFont = true;
			this.cboMaxSpeakerCount.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboMaxSpeakerCount.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboMaxSpeakerCount.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboMaxSpeakerCount.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboMaxSpeakerCount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboMaxSpeakerCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMaxSpeakerCount.Properties.Buttons"))))});
			this.cboMaxSpeakerCount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboMaxSpeakerCount.Properties.Columns"), resources.GetString("cboMaxSpeakerCount.Properties.Columns1"))});
			this.cboMaxSpeakerCount.Properties.DisplayMember = "DisplayText";
			this.cboMaxSpeakerCount.Properties.NullText = resources.GetString("cboMaxSpeakerCount.Properties.NullText");
			this.cboMaxSpeakerCount.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.cboMaxSpeakerCount.Properties.ShowHeader = false;
			this.cboMaxSpeakerCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cboMaxSpeakerCount.Properties.ValueMember = "Tag";
			this.cboMaxSpeakerCount.Properties.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.looupEdit_ProcessNewValue);
			// 
			// lblMaxSpeakerCount
			// 
			resources.ApplyResources(this.lblMaxSpeakerCount, "lblMaxSpeakerCount");
			this.lblMaxSpeakerCount.Name = "lblMaxSpeakerCount";
			// 
			// cboMaxSensorCount
			// 
			resources.ApplyResources(this.cboMaxSensorCount, "cboMaxSensorCount");
			this.cboMaxSensorCount.Name = "cboMaxSensorCount";
			this.cboMaxSensorCount.Properties.Appearance.Options.UseFont = true;
			this.cboMaxSensorCount.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboMaxSensorCount.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboMaxSensorCount.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboMaxSensorCount.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboMaxSensorCount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboMaxSensorCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMaxSensorCount.Properties.Buttons"))))});
			this.cboMaxSensorCount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboMaxSensorCount.Properties.Columns"), resources.GetString("cboMaxSensorCount.Properties.Columns1"))});
			this.cboMaxSensorCount.Properties.DisplayMember = "DisplayText";
			this.cboMaxSensorCount.Properties.NullText = resources.GetString("cboMaxSensorCount.Properties.NullText");
			this.cboMaxSensorCount.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.cboMaxSensorCount.Properties.ShowHeader = false;
			this.cboMaxSensorCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cboMaxSensorCount.Properties.ValueMember = "Tag";
			this.cboMaxSensorCount.Properties.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.looupEdit_ProcessNewValue);
			// 
			// cboMaxRelayCount
			// 
			resources.ApplyResources(this.cboMaxRelayCount, "cboMaxRelayCount");
			this.cboMaxRelayCount.Name = "cboMaxRelayCount";
			this.cboMaxRelayCount.Properties.Appearance.Options.UseFont = true;
			this.cboMaxRelayCount.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboMaxRelayCount.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboMaxRelayCount.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboMaxRelayCount.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboMaxRelayCount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboMaxRelayCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMaxRelayCount.Properties.Buttons"))))});
			this.cboMaxRelayCount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboMaxRelayCount.Properties.Columns"), resources.GetString("cboMaxRelayCount.Properties.Columns1"))});
			this.cboMaxRelayCount.Properties.DisplayMember = "DisplayText";
			this.cboMaxRelayCount.Properties.NullText = resources.GetString("cboMaxRelayCount.Properties.NullText");
			this.cboMaxRelayCount.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.cboMaxRelayCount.Properties.ShowHeader = false;
			this.cboMaxRelayCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cboMaxRelayCount.Properties.ValueMember = "Tag";
			this.cboMaxRelayCount.Properties.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.looupEdit_ProcessNewValue);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.lblMaxCameraCount, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboMaxCameraCount, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblMaxAudioCount, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cboMaxAudioCount, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblMaxSpeakerCount, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cboMaxSpeakerCount, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblMaxSensorCount, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.cboMaxSensorCount, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblMaxRelayCount, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.cboMaxRelayCount, 1, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// lblMaxSensorCount
			// 
			resources.ApplyResources(this.lblMaxSensorCount, "lblMaxSensorCount");
			this.lblMaxSensorCount.Name = "lblMaxSensorCount";
			// 
			// lblMaxRelayCount
			// 
			resources.ApplyResources(this.lblMaxRelayCount, "lblMaxRelayCount");
			this.lblMaxRelayCount.Name = "lblMaxRelayCount";
			// 
			// PageAddMultipleDevice
			// 
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.pageButtons1);
			this.Name = "PageAddMultipleDevice";
			((System.ComponentModel.ISupportInitialize)(this.cboMaxCameraCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxAudioCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxSpeakerCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxSensorCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMaxRelayCount.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
		private DevExpress.XtraEditors.LookUpEdit cboMaxCameraCount;
		private DevExpress.XtraEditors.LabelControl lblMaxCameraCount;
		private DevExpress.XtraEditors.LookUpEdit cboMaxAudioCount;
		private DevExpress.XtraEditors.LabelControl lblMaxAudioCount;
		private DevExpress.XtraEditors.LookUpEdit cboMaxSpeakerCount;
		private DevExpress.XtraEditors.LabelControl lblMaxSpeakerCount;
		private DevExpress.XtraEditors.LookUpEdit cboMaxSensorCount;
		private DevExpress.XtraEditors.LookUpEdit cboMaxRelayCount;
		private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl lblMaxSensorCount;
		private DevExpress.XtraEditors.LabelControl lblMaxRelayCount;
	}
}

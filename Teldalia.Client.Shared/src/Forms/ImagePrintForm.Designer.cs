namespace Teldalia.Client.Shared.Forms
{
	partial class ImagePrintForm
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePrintForm));
			this.labelControlCamera = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelCameraName = new DevExpress.XtraEditors.LabelControl();
			this.labelDateTime = new DevExpress.XtraEditors.LabelControl();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
			this.comboBoxImageChange = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.panelCoordinate = new System.Windows.Forms.Panel();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.textTitle = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.BtnImageOpen = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnPrint = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.btnCancel = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
			this.textLogPath = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxImageChange.Properties)).BeginInit();
			this.panelCoordinate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textLogPath.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlCamera
			// 
			this.labelControlCamera.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlCamera.Appearance.Font")));
			resources.ApplyResources(this.labelControlCamera, "labelControlCamera");
			this.labelControlCamera.Name = "labelControlCamera";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelCameraName
			// 
			this.labelCameraName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCameraName.Appearance.Font")));
			resources.ApplyResources(this.labelCameraName, "labelCameraName");
			this.labelCameraName.Name = "labelCameraName";
			// 
			// labelDateTime
			// 
			this.labelDateTime.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelDateTime.Appearance.Font")));
			resources.ApplyResources(this.labelDateTime, "labelDateTime");
			this.labelDateTime.Name = "labelDateTime";
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.ShowMenu = false;
			this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
			this.pictureEdit1.ImageChanged += new System.EventHandler(this.pictureEdit1_ImageChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// memoEdit1
			// 
			resources.ApplyResources(this.memoEdit1, "memoEdit1");
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Properties.MaxLength = 125;
			// 
			// comboBoxImageChange
			// 
			resources.ApplyResources(this.comboBoxImageChange, "comboBoxImageChange");
			this.comboBoxImageChange.Name = "comboBoxImageChange";
			this.comboBoxImageChange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxImageChange.Properties.Buttons"))))});
			this.comboBoxImageChange.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxImageChange.Properties.Items"),
            resources.GetString("comboBoxImageChange.Properties.Items1"),
            resources.GetString("comboBoxImageChange.Properties.Items2"),
            resources.GetString("comboBoxImageChange.Properties.Items3"),
            resources.GetString("comboBoxImageChange.Properties.Items4"),
            resources.GetString("comboBoxImageChange.Properties.Items5"),
            resources.GetString("comboBoxImageChange.Properties.Items6"),
            resources.GetString("comboBoxImageChange.Properties.Items7")});
			this.comboBoxImageChange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxImageChange.SelectedIndexChanged += new System.EventHandler(this.comboBoxImageChange_SelectedIndexChanged);
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
			this.labelControl5.Name = "labelControl5";
			// 
			// panelCoordinate
			// 
			this.panelCoordinate.Controls.Add(this.labelControl5);
			this.panelCoordinate.Controls.Add(this.comboBoxImageChange);
			resources.ApplyResources(this.panelCoordinate, "panelCoordinate");
			this.panelCoordinate.Name = "panelCoordinate";
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// textTitle
			// 
			resources.ApplyResources(this.textTitle, "textTitle");
			this.textTitle.Name = "textTitle";
			this.textTitle.Properties.MaxLength = 29;
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// BtnImageOpen
			// 
			this.BtnImageOpen.ButtonImage = null;
			this.BtnImageOpen.ButtonImage_Click = null;
			this.BtnImageOpen.ButtonImage_Disabled = null;
			this.BtnImageOpen.ButtonImage_Over = null;
			this.BtnImageOpen.ButtonImage_Region = null;
			resources.ApplyResources(this.BtnImageOpen, "BtnImageOpen");
			this.BtnImageOpen.Name = "BtnImageOpen";
			this.BtnImageOpen.Click += new System.EventHandler(this.BtnImageOpen_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.ButtonImage = null;
			this.btnPrint.ButtonImage_Click = null;
			this.btnPrint.ButtonImage_Disabled = null;
			this.btnPrint.ButtonImage_Over = null;
			this.btnPrint.ButtonImage_Region = null;
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.ButtonImage = null;
			this.btnCancel.ButtonImage_Click = null;
			this.btnCancel.ButtonImage_Disabled = null;
			this.btnCancel.ButtonImage_Over = null;
			this.btnCancel.ButtonImage_Region = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lineControl1
			// 
			this.lineControl1.BackColor = System.Drawing.Color.Transparent;
			this.lineControl1.FitLineToArea = false;
			this.lineControl1.LineColor = System.Drawing.Color.Black;
			this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
			this.lineControl1.LineWidth = 3;
			resources.ApplyResources(this.lineControl1, "lineControl1");
			this.lineControl1.Name = "lineControl1";
			// 
			// textLogPath
			// 
			resources.ApplyResources(this.textLogPath, "textLogPath");
			this.textLogPath.Name = "textLogPath";
			this.textLogPath.Properties.ReadOnly = true;
			this.textLogPath.TextChanged += new System.EventHandler(this.textLogPath_TextChanged);
			// 
			// ImagePrintForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.textLogPath);
			this.Controls.Add(this.BtnImageOpen);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.textTitle);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.panelCoordinate);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.memoEdit1);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.pictureEdit1);
			this.Controls.Add(this.labelDateTime);
			this.Controls.Add(this.labelCameraName);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.labelControlCamera);
			this.Controls.Add(this.lineControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImagePrintForm";
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxImageChange.Properties)).EndInit();
			this.panelCoordinate.ResumeLayout(false);
			this.panelCoordinate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textTitle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textLogPath.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Teldalia.Client.Shared.Controls.LineControl lineControl1;
		private DevExpress.XtraEditors.LabelControl labelControlCamera;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelCameraName;
		private DevExpress.XtraEditors.LabelControl labelDateTime;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.MemoEdit memoEdit1;
		private Teldalia.Client.Shared.Controls.TeldaliaButton btnCancel;
		private Teldalia.Client.Shared.Controls.TeldaliaButton btnPrint;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxImageChange;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private System.Windows.Forms.Panel panelCoordinate;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit textTitle;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private Teldalia.Client.Shared.Controls.TeldaliaButton BtnImageOpen;
		private DevExpress.XtraEditors.TextEdit textLogPath;
	}
}

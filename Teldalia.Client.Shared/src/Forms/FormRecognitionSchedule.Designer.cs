using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Forms
{
	partial class FormRecognitionSchedule
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecognitionSchedule));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lstDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDeviceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lstSchedules = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colScheduleID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colScheduleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDevices)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lstDevices);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // lstDevices
            // 
            this.lstDevices.AllowCopyByDragDrop = false;
            this.lstDevices.CheckboxColumn = null;
            this.lstDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDeviceID,
            this.colDeviceName});
            resources.ApplyResources(this.lstDevices, "lstDevices");
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.OptionsBehavior.Editable = false;
            this.lstDevices.OptionsMenu.EnableColumnMenu = false;
            this.lstDevices.OptionsMenu.EnableFooterMenu = false;
            this.lstDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstDevices.OptionsView.ShowColumns = false;
            this.lstDevices.OptionsView.ShowHorzLines = false;
            this.lstDevices.OptionsView.ShowIndicator = false;
            this.lstDevices.OptionsView.ShowRoot = false;
            this.lstDevices.OptionsView.ShowVertLines = false;
            this.lstDevices.PopupHandler = null;
            this.lstDevices.ReadOnly = false;
            this.lstDevices.UseCustomCellDrawing = false;
            this.lstDevices.UseDefaultImage = false;
            this.lstDevices.UsePreFocus = false;
            this.lstDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstDevices_MouseClick);
            // 
            // colDeviceID
            // 
            resources.ApplyResources(this.colDeviceID, "colDeviceID");
            this.colDeviceID.FieldName = "DeviceID";
            this.colDeviceID.Name = "colDeviceID";
            // 
            // colDeviceName
            // 
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowEdit = false;
            this.colDeviceName.OptionsColumn.AllowMove = false;
            this.colDeviceName.OptionsColumn.AllowSort = false;
            this.colDeviceName.OptionsColumn.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lstSchedules);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // lstSchedules
            // 
            this.lstSchedules.AllowCopyByDragDrop = false;
            this.lstSchedules.CheckboxColumn = null;
            this.lstSchedules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colScheduleID,
            this.colScheduleName});
            resources.ApplyResources(this.lstSchedules, "lstSchedules");
            this.lstSchedules.Name = "lstSchedules";
            this.lstSchedules.OptionsBehavior.Editable = false;
            this.lstSchedules.OptionsMenu.EnableColumnMenu = false;
            this.lstSchedules.OptionsMenu.EnableFooterMenu = false;
            this.lstSchedules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSchedules.OptionsView.ShowColumns = false;
            this.lstSchedules.OptionsView.ShowHorzLines = false;
            this.lstSchedules.OptionsView.ShowIndicator = false;
            this.lstSchedules.OptionsView.ShowRoot = false;
            this.lstSchedules.OptionsView.ShowVertLines = false;
            this.lstSchedules.PopupHandler = null;
            this.lstSchedules.ReadOnly = false;
            this.lstSchedules.ShowCheckBoxes = true;
            this.lstSchedules.UseCustomCellDrawing = false;
            this.lstSchedules.UseDefaultImage = false;
            this.lstSchedules.UsePreFocus = false;
            this.lstSchedules.CheckedChanged += new System.EventHandler(this.lstSchedules_CheckedChanged);
            // 
            // colScheduleID
            // 
            resources.ApplyResources(this.colScheduleID, "colScheduleID");
            this.colScheduleID.FieldName = "ScheduleID";
            this.colScheduleID.Name = "colScheduleID";
            // 
            // colScheduleName
            // 
            resources.ApplyResources(this.colScheduleName, "colScheduleName");
            this.colScheduleName.FieldName = "ScheduleName";
            this.colScheduleName.Name = "colScheduleName";
            this.colScheduleName.OptionsColumn.AllowEdit = false;
            this.colScheduleName.OptionsColumn.AllowMove = false;
            this.colScheduleName.OptionsColumn.AllowSort = false;
            this.colScheduleName.OptionsColumn.ReadOnly = true;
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
            // FormRecognitionSchedule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecognitionSchedule";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDevices)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private GroupControl groupControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupControl groupControl2;
        private PageButtons pageButtons1;
        private TeldaliaTreeList lstSchedules;
        private TreeListColumn colScheduleID;
        private TreeListColumn colScheduleName;
        private TeldaliaTreeList lstDevices;
        private TreeListColumn colDeviceID;
        private TreeListColumn colDeviceName;
    }
}

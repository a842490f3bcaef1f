namespace Teldalia.Client.Shared.Controls.AlarmManager
{
    partial class FormAlarmHistory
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlarmHistory));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lstActionLog = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumnID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnEventType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnFromUser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnToUser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnCommandType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnMessage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstActionLog)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.AutoScrollOffset = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstActionLog, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // lstActionLog
            // 
            this.lstActionLog.AccessibleDescription = null;
            this.lstActionLog.AccessibleName = null;
            this.lstActionLog.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstActionLog, "lstActionLog");
            this.lstActionLog.BackgroundImage = null;
            this.lstActionLog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstActionLog.CheckboxColumn = null;
            this.lstActionLog.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnID,
            this.treeListColumnDate,
            this.treeListColumnDevice,
            this.treeListColumnEventType,
            this.treeListColumnFromUser,
            this.treeListColumnToUser,
            this.treeListColumnCommandType,
            this.treeListColumnMessage});
            this.lstActionLog.CustomizationFormBounds = new System.Drawing.Rectangle(1113, 406, 208, 170);
            this.lstActionLog.Font = null;
            this.lstActionLog.Name = "lstActionLog";
            this.lstActionLog.OptionsBehavior.PopulateServiceColumns = true;
            this.lstActionLog.OptionsBehavior.ResizeNodes = false;
            this.lstActionLog.OptionsMenu.EnableColumnMenu = false;
            this.lstActionLog.OptionsMenu.EnableFooterMenu = false;
            this.lstActionLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstActionLog.OptionsView.AutoCalcPreviewLineCount = true;
            this.lstActionLog.OptionsView.ShowIndicator = false;
            this.lstActionLog.OptionsView.ShowRoot = false;
            this.lstActionLog.ParentFieldName = "";
            this.lstActionLog.PopupHandler = null;
            this.lstActionLog.ReadOnly = true;
            this.lstActionLog.UseCustomCellDrawing = false;
            this.lstActionLog.UseDefaultImage = false;
            this.lstActionLog.UsePreFocus = false;
            // 
            // treeListColumnID
            // 
            resources.ApplyResources(this.treeListColumnID, "treeListColumnID");
            this.treeListColumnID.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnID.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnID.FieldName = "EventIDDisplay";
            this.treeListColumnID.Name = "treeListColumnID";
            this.treeListColumnID.OptionsColumn.AllowEdit = false;
            this.treeListColumnID.OptionsColumn.AllowMove = false;
            this.treeListColumnID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnID.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnDate
            // 
            resources.ApplyResources(this.treeListColumnDate, "treeListColumnDate");
            this.treeListColumnDate.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnDate.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnDate.FieldName = "EventLocalDateTime";
            this.treeListColumnDate.Format.FormatString = "T";
            this.treeListColumnDate.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumnDate.Name = "treeListColumnDate";
            this.treeListColumnDate.OptionsColumn.AllowEdit = false;
            this.treeListColumnDate.OptionsColumn.AllowMove = false;
            this.treeListColumnDate.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnDate.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnDevice
            // 
            resources.ApplyResources(this.treeListColumnDevice, "treeListColumnDevice");
            this.treeListColumnDevice.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnDevice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnDevice.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnDevice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnDevice.FieldName = "DeviceName";
            this.treeListColumnDevice.Name = "treeListColumnDevice";
            this.treeListColumnDevice.OptionsColumn.AllowEdit = false;
            this.treeListColumnDevice.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnDevice.OptionsColumn.AllowSort = false;
            this.treeListColumnDevice.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // treeListColumnEventType
            // 
            resources.ApplyResources(this.treeListColumnEventType, "treeListColumnEventType");
            this.treeListColumnEventType.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnEventType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnEventType.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnEventType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnEventType.FieldName = "EventType";
            this.treeListColumnEventType.Name = "treeListColumnEventType";
            this.treeListColumnEventType.OptionsColumn.AllowEdit = false;
            this.treeListColumnEventType.OptionsColumn.AllowMove = false;
            this.treeListColumnEventType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnEventType.OptionsColumn.AllowSort = false;
            this.treeListColumnEventType.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnFromUser
            // 
            resources.ApplyResources(this.treeListColumnFromUser, "treeListColumnFromUser");
            this.treeListColumnFromUser.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnFromUser.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnFromUser.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnFromUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnFromUser.FieldName = "FromUser";
            this.treeListColumnFromUser.Name = "treeListColumnFromUser";
            this.treeListColumnFromUser.OptionsColumn.AllowEdit = false;
            this.treeListColumnFromUser.OptionsColumn.AllowMove = false;
            this.treeListColumnFromUser.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnFromUser.OptionsColumn.AllowSort = false;
            this.treeListColumnFromUser.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnToUser
            // 
            resources.ApplyResources(this.treeListColumnToUser, "treeListColumnToUser");
            this.treeListColumnToUser.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnToUser.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnToUser.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnToUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnToUser.FieldName = "ToUser";
            this.treeListColumnToUser.Name = "treeListColumnToUser";
            this.treeListColumnToUser.OptionsColumn.AllowEdit = false;
            this.treeListColumnToUser.OptionsColumn.AllowMove = false;
            this.treeListColumnToUser.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnToUser.OptionsColumn.AllowSort = false;
            this.treeListColumnToUser.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnCommandType
            // 
            resources.ApplyResources(this.treeListColumnCommandType, "treeListColumnCommandType");
            this.treeListColumnCommandType.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnCommandType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnCommandType.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnCommandType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnCommandType.FieldName = "Command";
            this.treeListColumnCommandType.Name = "treeListColumnCommandType";
            this.treeListColumnCommandType.OptionsColumn.AllowEdit = false;
            this.treeListColumnCommandType.OptionsColumn.AllowMove = false;
            this.treeListColumnCommandType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnCommandType.OptionsColumn.AllowSort = false;
            this.treeListColumnCommandType.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnMessage
            // 
            resources.ApplyResources(this.treeListColumnMessage, "treeListColumnMessage");
            this.treeListColumnMessage.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnMessage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnMessage.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnMessage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnMessage.FieldName = "Message";
            this.treeListColumnMessage.Name = "treeListColumnMessage";
            this.treeListColumnMessage.OptionsColumn.AllowEdit = false;
            this.treeListColumnMessage.OptionsColumn.AllowMove = false;
            this.treeListColumnMessage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnMessage.OptionsColumn.AllowSort = false;
            this.treeListColumnMessage.OptionsColumn.ReadOnly = true;
            // 
            // FormAlarmHistory
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelControl1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlarmHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstActionLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Controls.TeldaliaTreeList.TeldaliaTreeList lstActionLog;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDevice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnEventType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnFromUser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnToUser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCommandType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMessage;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}

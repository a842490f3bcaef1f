namespace Teldalia.Client.Shared.Forms
{
    partial class SendSMSForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSMSForm));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlDeviceSite = new DevExpress.XtraEditors.GroupControl();
            this.lstDeviceSMSSite = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.columnSiteName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lstAllSMSSite = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.textEditSMSTitle = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.textEditReplyNumber = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.xtraTabControlSMS = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMarkerSMS = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageSmartPoliceSMS = new DevExpress.XtraTab.XtraTabPage();
            this.lstSmartPolice = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMobileRegisterKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMobileNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMobileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMobileConnected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDeviceSite)).BeginInit();
            this.groupControlDeviceSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeviceSMSSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAllSMSSite)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSMSTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReplyNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSMS)).BeginInit();
            this.xtraTabControlSMS.SuspendLayout();
            this.xtraTabPageMarkerSMS.SuspendLayout();
            this.xtraTabPageSmartPoliceSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSmartPolice)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            resources.ApplyResources(this.splitContainerControl, "splitContainerControl");
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.groupControlDeviceSite);
            this.splitContainerControl.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl.SplitterPosition = 215;
            // 
            // groupControlDeviceSite
            // 
            this.groupControlDeviceSite.Controls.Add(this.lstDeviceSMSSite);
            resources.ApplyResources(this.groupControlDeviceSite, "groupControlDeviceSite");
            this.groupControlDeviceSite.Name = "groupControlDeviceSite";
            // 
            // lstDeviceSMSSite
            // 
            this.lstDeviceSMSSite.AllowCopyByDragDrop = false;
            this.lstDeviceSMSSite.CheckboxColumn = null;
            this.lstDeviceSMSSite.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnSiteName,
            this.columnAddress,
            this.columnPhone});
            resources.ApplyResources(this.lstDeviceSMSSite, "lstDeviceSMSSite");
            this.lstDeviceSMSSite.Name = "lstDeviceSMSSite";
            this.lstDeviceSMSSite.OptionsMenu.EnableColumnMenu = false;
            this.lstDeviceSMSSite.OptionsMenu.EnableFooterMenu = false;
            this.lstDeviceSMSSite.OptionsView.ShowIndicator = false;
            this.lstDeviceSMSSite.OptionsView.ShowRoot = false;
            this.lstDeviceSMSSite.PopupHandler = null;
            this.lstDeviceSMSSite.ReadOnly = true;
            this.lstDeviceSMSSite.ShowCheckBoxes = true;
            this.lstDeviceSMSSite.UseCustomCellDrawing = false;
            this.lstDeviceSMSSite.UseDefaultImage = false;
            this.lstDeviceSMSSite.UsePreFocus = false;
            // 
            // columnSiteName
            // 
            this.columnSiteName.AppearanceCell.Options.UseTextOptions = true;
            this.columnSiteName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSiteName.AppearanceHeader.Options.UseTextOptions = true;
            this.columnSiteName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnSiteName, "columnSiteName");
            this.columnSiteName.FieldName = "Name";
            this.columnSiteName.Name = "columnSiteName";
            this.columnSiteName.OptionsColumn.AllowEdit = false;
            this.columnSiteName.OptionsColumn.AllowMove = false;
            this.columnSiteName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnSiteName.OptionsColumn.AllowSort = false;
            // 
            // columnAddress
            // 
            this.columnAddress.AppearanceCell.Options.UseTextOptions = true;
            this.columnAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.columnAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnAddress, "columnAddress");
            this.columnAddress.FieldName = "Address";
            this.columnAddress.Name = "columnAddress";
            this.columnAddress.OptionsColumn.AllowEdit = false;
            this.columnAddress.OptionsColumn.AllowMove = false;
            this.columnAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnAddress.OptionsColumn.AllowSort = false;
            // 
            // columnPhone
            // 
            this.columnPhone.AppearanceCell.Options.UseTextOptions = true;
            this.columnPhone.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.columnPhone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnPhone, "columnPhone");
            this.columnPhone.FieldName = "Phone";
            this.columnPhone.Name = "columnPhone";
            this.columnPhone.OptionsColumn.AllowEdit = false;
            this.columnPhone.OptionsColumn.AllowMove = false;
            this.columnPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnPhone.OptionsColumn.AllowSort = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lstAllSMSSite);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // lstAllSMSSite
            // 
            this.lstAllSMSSite.AllowCopyByDragDrop = false;
            this.lstAllSMSSite.CheckboxColumn = null;
            this.lstAllSMSSite.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3});
            resources.ApplyResources(this.lstAllSMSSite, "lstAllSMSSite");
            this.lstAllSMSSite.Name = "lstAllSMSSite";
            this.lstAllSMSSite.OptionsMenu.EnableColumnMenu = false;
            this.lstAllSMSSite.OptionsMenu.EnableFooterMenu = false;
            this.lstAllSMSSite.OptionsView.ShowIndicator = false;
            this.lstAllSMSSite.OptionsView.ShowRoot = false;
            this.lstAllSMSSite.PopupHandler = null;
            this.lstAllSMSSite.ReadOnly = true;
            this.lstAllSMSSite.ShowCheckBoxes = true;
            this.lstAllSMSSite.UseCustomCellDrawing = false;
            this.lstAllSMSSite.UseDefaultImage = false;
            this.lstAllSMSSite.UsePreFocus = false;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Address";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Phone";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSend);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.textEditSMSTitle);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.memoEdit);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.textEditReplyNumber);
            this.panelControl1.Controls.Add(this.label1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // textEditSMSTitle
            // 
            resources.ApplyResources(this.textEditSMSTitle, "textEditSMSTitle");
            this.textEditSMSTitle.Name = "textEditSMSTitle";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // memoEdit
            // 
            resources.ApplyResources(this.memoEdit, "memoEdit");
            this.memoEdit.Name = "memoEdit";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textEditReplyNumber
            // 
            resources.ApplyResources(this.textEditReplyNumber, "textEditReplyNumber");
            this.textEditReplyNumber.Name = "textEditReplyNumber";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // xtraTabControlSMS
            // 
            resources.ApplyResources(this.xtraTabControlSMS, "xtraTabControlSMS");
            this.xtraTabControlSMS.Name = "xtraTabControlSMS";
            this.xtraTabControlSMS.SelectedTabPage = this.xtraTabPageMarkerSMS;
            this.xtraTabControlSMS.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMarkerSMS,
            this.xtraTabPageSmartPoliceSMS});
            // 
            // xtraTabPageMarkerSMS
            // 
            this.xtraTabPageMarkerSMS.Controls.Add(this.splitContainerControl);
            this.xtraTabPageMarkerSMS.Name = "xtraTabPageMarkerSMS";
            resources.ApplyResources(this.xtraTabPageMarkerSMS, "xtraTabPageMarkerSMS");
            // 
            // xtraTabPageSmartPoliceSMS
            // 
            this.xtraTabPageSmartPoliceSMS.Controls.Add(this.lstSmartPolice);
            this.xtraTabPageSmartPoliceSMS.Name = "xtraTabPageSmartPoliceSMS";
            resources.ApplyResources(this.xtraTabPageSmartPoliceSMS, "xtraTabPageSmartPoliceSMS");
            // 
            // lstSmartPolice
            // 
            this.lstSmartPolice.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstSmartPolice, "lstSmartPolice");
            this.lstSmartPolice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstSmartPolice.CheckboxColumn = null;
            this.lstSmartPolice.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colUserName,
            this.colMobileRegisterKey,
            this.colMobileNumber,
            this.colMobileName,
            this.colMobileConnected});
            this.lstSmartPolice.Name = "lstSmartPolice";
            this.lstSmartPolice.OptionsBehavior.Editable = false;
            this.lstSmartPolice.OptionsBehavior.PopulateServiceColumns = true;
            this.lstSmartPolice.OptionsMenu.EnableColumnMenu = false;
            this.lstSmartPolice.OptionsMenu.EnableFooterMenu = false;
            this.lstSmartPolice.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSmartPolice.OptionsView.ShowHorzLines = false;
            this.lstSmartPolice.OptionsView.ShowIndicator = false;
            this.lstSmartPolice.OptionsView.ShowRoot = false;
            this.lstSmartPolice.OptionsView.ShowVertLines = false;
            this.lstSmartPolice.PopupHandler = null;
            this.lstSmartPolice.ReadOnly = false;
            this.lstSmartPolice.ShowCheckBoxes = true;
            this.lstSmartPolice.UseCustomCellDrawing = false;
            this.lstSmartPolice.UseDefaultImage = false;
            this.lstSmartPolice.UsePreFocus = false;
            // 
            // colUserName
            // 
            this.colUserName.AppearanceCell.Options.UseTextOptions = true;
            this.colUserName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUserName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowEdit = false;
            this.colUserName.OptionsColumn.AllowMove = false;
            this.colUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colUserName.OptionsColumn.AllowSort = false;
            // 
            // colMobileRegisterKey
            // 
            this.colMobileRegisterKey.AppearanceCell.Options.UseTextOptions = true;
            this.colMobileRegisterKey.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMobileRegisterKey.AppearanceHeader.Options.UseTextOptions = true;
            this.colMobileRegisterKey.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMobileRegisterKey, "colMobileRegisterKey");
            this.colMobileRegisterKey.FieldName = "MobileRegisterKey";
            this.colMobileRegisterKey.Name = "colMobileRegisterKey";
            this.colMobileRegisterKey.OptionsColumn.AllowEdit = false;
            this.colMobileRegisterKey.OptionsColumn.AllowMove = false;
            this.colMobileRegisterKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMobileRegisterKey.OptionsColumn.AllowSort = false;
            this.colMobileRegisterKey.OptionsColumn.ReadOnly = true;
            // 
            // colMobileNumber
            // 
            this.colMobileNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colMobileNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMobileNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colMobileNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMobileNumber, "colMobileNumber");
            this.colMobileNumber.FieldName = "MobileNumber";
            this.colMobileNumber.Name = "colMobileNumber";
            this.colMobileNumber.OptionsColumn.AllowEdit = false;
            this.colMobileNumber.OptionsColumn.AllowMove = false;
            this.colMobileNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMobileNumber.OptionsColumn.AllowSort = false;
            this.colMobileNumber.OptionsColumn.ReadOnly = true;
            // 
            // colMobileName
            // 
            this.colMobileName.AppearanceCell.Options.UseTextOptions = true;
            this.colMobileName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMobileName.AppearanceHeader.Options.UseTextOptions = true;
            this.colMobileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMobileName, "colMobileName");
            this.colMobileName.FieldName = "MobileName";
            this.colMobileName.Name = "colMobileName";
            this.colMobileName.OptionsColumn.AllowEdit = false;
            this.colMobileName.OptionsColumn.AllowMove = false;
            this.colMobileName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMobileName.OptionsColumn.AllowSort = false;
            // 
            // colMobileConnected
            // 
            this.colMobileConnected.FieldName = "Connected";
            resources.ApplyResources(this.colMobileConnected, "colMobileConnected");
            this.colMobileConnected.Name = "colMobileConnected";
            this.colMobileConnected.OptionsColumn.AllowEdit = false;
            this.colMobileConnected.OptionsColumn.AllowMove = false;
            this.colMobileConnected.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMobileConnected.OptionsColumn.AllowSize = false;
            this.colMobileConnected.OptionsColumn.AllowSort = false;
            this.colMobileConnected.OptionsColumn.FixedWidth = true;
            this.colMobileConnected.OptionsColumn.ReadOnly = true;
            // 
            // SendSMSForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlSMS);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendSMSForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDeviceSite)).EndInit();
            this.groupControlDeviceSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDeviceSMSSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAllSMSSite)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSMSTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReplyNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSMS)).EndInit();
            this.xtraTabControlSMS.ResumeLayout(false);
            this.xtraTabPageMarkerSMS.ResumeLayout(false);
            this.xtraTabPageSmartPoliceSMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSmartPolice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstDeviceSMSSite;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnSiteName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnPhone;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAllSMSSite;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.GroupControl groupControlDeviceSite;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEditReplyNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.MemoEdit memoEdit;
        private DevExpress.XtraEditors.TextEdit textEditSMSTitle;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSMS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMarkerSMS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSmartPoliceSMS;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSmartPolice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMobileRegisterKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMobileNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMobileName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMobileConnected;
    }
}

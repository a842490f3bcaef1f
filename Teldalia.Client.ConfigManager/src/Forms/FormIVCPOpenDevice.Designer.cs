using System.Drawing;
using System.Drawing.Drawing2D;

namespace Teldalia.Client.ConfigManager.Forms
{
    partial class FormIVCPOpenDevice
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList lstIVCP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPTZCamera;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCheckFlag;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAddress;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIVCPOpenDevice));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colCheckFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstIVCP = new DevExpress.XtraTreeList.TreeList();
            this.colCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colCameraID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCameraName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPTZCamera = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.lstIVCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // colCheckFlag
            // 
            resources.ApplyResources(this.colCheckFlag, "colCheckFlag");
            this.colCheckFlag.FieldName = "Flag";
            this.colCheckFlag.Name = "colCheckFlag";
            // 
            // lstIVCP
            // 
            this.lstIVCP.Appearance.Empty.BackColor = Color.White;
            this.lstIVCP.Appearance.Empty.Options.UseBackColor = true;
            this.lstIVCP.Appearance.EvenRow.BackColor = Color.FromArgb(231, 242, 254);
            this.lstIVCP.Appearance.EvenRow.ForeColor = Color.Black;
            this.lstIVCP.Appearance.EvenRow.Options.UseBackColor = true;
            this.lstIVCP.Appearance.EvenRow.Options.UseForeColor = true;
            this.lstIVCP.Appearance.FocusedCell.BackColor = Color.White;
            this.lstIVCP.Appearance.FocusedCell.ForeColor = Color.Black;
            this.lstIVCP.Appearance.FocusedCell.Options.UseBackColor = true;
            this.lstIVCP.Appearance.FocusedCell.Options.UseForeColor = true;
            this.lstIVCP.Appearance.FocusedRow.BackColor = Color.FromArgb(49, 106, 197);
            this.lstIVCP.Appearance.FocusedRow.ForeColor = Color.White;
            this.lstIVCP.Appearance.FocusedRow.Options.UseBackColor = true;
            this.lstIVCP.Appearance.FocusedRow.Options.UseForeColor = true;
            this.lstIVCP.Appearance.FooterPanel.BackColor = Color.FromArgb(221, 236, 254);
            this.lstIVCP.Appearance.FooterPanel.BackColor2 = Color.FromArgb(132, 171, 228);
            this.lstIVCP.Appearance.FooterPanel.BorderColor = Color.FromArgb(221, 236, 254);
            this.lstIVCP.Appearance.FooterPanel.ForeColor = Color.Black;
            this.lstIVCP.Appearance.FooterPanel.GradientMode = LinearGradientMode.Vertical;
            this.lstIVCP.Appearance.FooterPanel.Options.UseBackColor = true;
            this.lstIVCP.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.lstIVCP.Appearance.FooterPanel.Options.UseForeColor = true;
            this.lstIVCP.Appearance.GroupButton.BackColor = Color.FromArgb(193, 216, 247);
            this.lstIVCP.Appearance.GroupButton.BorderColor = Color.FromArgb(193, 216, 247);
            this.lstIVCP.Appearance.GroupButton.ForeColor = Color.Black;
            this.lstIVCP.Appearance.GroupButton.Options.UseBackColor = true;
            this.lstIVCP.Appearance.GroupButton.Options.UseBorderColor = true;
            this.lstIVCP.Appearance.GroupButton.Options.UseForeColor = true;
            this.lstIVCP.Appearance.GroupFooter.BackColor = Color.FromArgb(193, 216, 247);
            this.lstIVCP.Appearance.GroupFooter.BorderColor = Color.FromArgb(193, 216, 247);
            this.lstIVCP.Appearance.GroupFooter.ForeColor = Color.Black;
            this.lstIVCP.Appearance.GroupFooter.Options.UseBackColor = true;
            this.lstIVCP.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.lstIVCP.Appearance.GroupFooter.Options.UseForeColor = true;
            this.lstIVCP.Appearance.HeaderPanel.BackColor = Color.FromArgb(221, 236, 254);
            this.lstIVCP.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(132, 171, 228);
            this.lstIVCP.Appearance.HeaderPanel.BorderColor = Color.FromArgb(221, 236, 254);
            this.lstIVCP.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.lstIVCP.Appearance.HeaderPanel.GradientMode = LinearGradientMode.Vertical;
            this.lstIVCP.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.lstIVCP.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.lstIVCP.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.lstIVCP.Appearance.HideSelectionRow.BackColor = Color.FromArgb(106, 153, 228);
            this.lstIVCP.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(208, 224, 251);
            this.lstIVCP.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.lstIVCP.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.lstIVCP.Appearance.HorzLine.BackColor = Color.FromArgb(99, 127, 196);
            this.lstIVCP.Appearance.HorzLine.Options.UseBackColor = true;
            this.lstIVCP.Appearance.OddRow.BackColor = Color.White;
            this.lstIVCP.Appearance.OddRow.ForeColor = Color.Black;
            this.lstIVCP.Appearance.OddRow.Options.UseBackColor = true;
            this.lstIVCP.Appearance.OddRow.Options.UseForeColor = true;
            this.lstIVCP.Appearance.Preview.BackColor = Color.FromArgb(249, 252, 255);
            this.lstIVCP.Appearance.Preview.ForeColor = Color.FromArgb(88, 129, 185);
            this.lstIVCP.Appearance.Preview.Options.UseBackColor = true;
            this.lstIVCP.Appearance.Preview.Options.UseForeColor = true;
            this.lstIVCP.Appearance.Row.BackColor = Color.White;
            this.lstIVCP.Appearance.Row.ForeColor = Color.Black;
            this.lstIVCP.Appearance.Row.Options.UseBackColor = true;
            this.lstIVCP.Appearance.Row.Options.UseForeColor = true;
            this.lstIVCP.Appearance.SelectedRow.BackColor = Color.FromArgb(69, 126, 217);
            this.lstIVCP.Appearance.SelectedRow.ForeColor = Color.White;
            this.lstIVCP.Appearance.SelectedRow.Options.UseBackColor = true;
            this.lstIVCP.Appearance.SelectedRow.Options.UseForeColor = true;
            this.lstIVCP.Appearance.TreeLine.BackColor = Color.FromArgb(59, 97, 156);
            this.lstIVCP.Appearance.TreeLine.Options.UseBackColor = true;
            this.lstIVCP.Appearance.VertLine.BackColor = Color.FromArgb(99, 127, 196);
            this.lstIVCP.Appearance.VertLine.Options.UseBackColor = true;
            this.lstIVCP.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCheck,
            this.colCameraID,
            this.colCameraName,
            this.colAddress,
            this.colPTZCamera,
            this.colCheckFlag});
            resources.ApplyResources(this.lstIVCP, "lstIVCP");
            styleFormatCondition1.Appearance.BackColor = Color.FromArgb(70, 70, 70);
            styleFormatCondition1.Appearance.ForeColor = Color.Orange;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colCheckFlag;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.lstIVCP.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.lstIVCP.LookAndFeel.SkinName = "McSkin";
            this.lstIVCP.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lstIVCP.Name = "lstIVCP";
            this.lstIVCP.OptionsBehavior.PopulateServiceColumns = true;
            this.lstIVCP.OptionsMenu.EnableColumnMenu = false;
            this.lstIVCP.OptionsMenu.EnableFooterMenu = false;
            this.lstIVCP.OptionsView.EnableAppearanceEvenRow = true;
            this.lstIVCP.OptionsView.EnableAppearanceOddRow = true;
            this.lstIVCP.OptionsView.ShowHorzLines = false;
            this.lstIVCP.OptionsView.ShowIndicator = false;
            this.lstIVCP.OptionsView.ShowRoot = false;
            this.lstIVCP.OptionsView.ShowVertLines = false;
            this.lstIVCP.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            // 
            // colCheck
            // 
            this.colCheck.ColumnEdit = this.repositoryItemCheckEdit;
            this.colCheck.FieldName = "treeListColumn1";
            resources.ApplyResources(this.colCheck, "colCheck");
            this.colCheck.Name = "colCheck";
            this.colCheck.OptionsColumn.AllowMove = false;
            this.colCheck.OptionsColumn.AllowSize = false;
            this.colCheck.OptionsColumn.AllowSort = false;
            this.colCheck.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemCheckEdit
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit, "repositoryItemCheckEdit");
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_CheckedChanged);
            // 
            // colCameraID
            // 
            this.colCameraID.AppearanceCell.Options.UseTextOptions = true;
            this.colCameraID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCameraID.AppearanceHeader.Options.UseTextOptions = true;
            this.colCameraID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCameraID, "colCameraID");
            this.colCameraID.FieldName = "CameraID";
            this.colCameraID.Name = "colCameraID";
            this.colCameraID.OptionsColumn.AllowEdit = false;
            this.colCameraID.OptionsColumn.AllowMove = false;
            this.colCameraID.OptionsColumn.AllowSort = false;
            this.colCameraID.OptionsColumn.ReadOnly = true;
            // 
            // colCameraName
            // 
            this.colCameraName.AppearanceCell.Options.UseTextOptions = true;
            this.colCameraName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCameraName.AppearanceHeader.Options.UseTextOptions = true;
            this.colCameraName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCameraName, "colCameraName");
            this.colCameraName.FieldName = "CaemraName";
            this.colCameraName.Name = "colCameraName";
            this.colCameraName.OptionsColumn.AllowEdit = false;
            this.colCameraName.OptionsColumn.AllowMove = false;
            this.colCameraName.OptionsColumn.AllowSort = false;
            this.colCameraName.OptionsColumn.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.AllowSort = false;
            this.colAddress.OptionsColumn.ReadOnly = true;
            // 
            // colPTZCamera
            // 
            this.colPTZCamera.AppearanceCell.Options.UseTextOptions = true;
            this.colPTZCamera.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPTZCamera.AppearanceHeader.Options.UseTextOptions = true;
            this.colPTZCamera.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPTZCamera, "colPTZCamera");
            this.colPTZCamera.FieldName = "PTZ";
            this.colPTZCamera.Name = "colPTZCamera";
            this.colPTZCamera.OptionsColumn.AllowEdit = false;
            this.colPTZCamera.OptionsColumn.AllowMove = false;
            this.colPTZCamera.OptionsColumn.AllowSort = false;
            this.colPTZCamera.OptionsColumn.ReadOnly = true;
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
            // FormIVCPOpenDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lstIVCP);
            this.Controls.Add(this.pageButtons1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIVCPOpenDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormIVCPOpenDevice_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIVCPOpenDevice_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lstIVCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

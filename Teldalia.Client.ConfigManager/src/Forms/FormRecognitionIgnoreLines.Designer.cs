namespace Teldalia.Client.ConfigManager.Forms
{
    partial class FormRecognitionIgnoreLines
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecognitionIgnoreLines));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditUseDrawing = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.lstAreaSetting = new DevExpress.XtraTreeList.TreeList();
            this.colCoordinates1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCoordinates2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCoordinates3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCoordinates4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lstItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonAbsolute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseDrawing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAreaSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAbsolute)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.pictureBox);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseClick);
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Controls.Add(this.checkEditUseDrawing);
            this.panelControl1.Controls.Add(this.btnSave);
            this.panelControl1.Controls.Add(this.btnDelete);
            this.panelControl1.Controls.Add(this.lstAreaSetting);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // checkEditUseDrawing
            // 
            resources.ApplyResources(this.checkEditUseDrawing, "checkEditUseDrawing");
            this.checkEditUseDrawing.Name = "checkEditUseDrawing";
            this.checkEditUseDrawing.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditUseDrawing.Properties.AutoHeight")));
            this.checkEditUseDrawing.Properties.Caption = resources.GetString("checkEditUseDrawing.Properties.Caption");
            this.checkEditUseDrawing.CheckedChanged += new System.EventHandler(this.checkEditUseDrawing_CheckedChanged);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lstAreaSetting
            // 
            resources.ApplyResources(this.lstAreaSetting, "lstAreaSetting");
            this.lstAreaSetting.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCoordinates1,
            this.colCoordinates2,
            this.colCoordinates3,
            this.colCoordinates4});
            this.lstAreaSetting.Name = "lstAreaSetting";
            this.lstAreaSetting.OptionsBehavior.PopulateServiceColumns = true;
            this.lstAreaSetting.OptionsMenu.EnableColumnMenu = false;
            this.lstAreaSetting.OptionsMenu.EnableFooterMenu = false;
            this.lstAreaSetting.OptionsView.ShowIndicator = false;
            this.lstAreaSetting.OptionsView.ShowRoot = false;
            this.lstAreaSetting.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lstCheckEdit,
            this.lstItemButtonEdit,
            this.repositoryItemButtonAbsolute});
            this.lstAreaSetting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstAreaSetting_MouseClick);
            // 
            // colCoordinates1
            // 
            this.colCoordinates1.AppearanceCell.Options.UseTextOptions = true;
            this.colCoordinates1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCoordinates1.AppearanceHeader.Options.UseTextOptions = true;
            this.colCoordinates1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCoordinates1, "colCoordinates1");
            this.colCoordinates1.FieldName = "시간";
            this.colCoordinates1.Name = "colCoordinates1";
            this.colCoordinates1.OptionsColumn.AllowEdit = false;
            this.colCoordinates1.OptionsColumn.AllowMove = false;
            this.colCoordinates1.OptionsColumn.AllowSort = false;
            this.colCoordinates1.OptionsColumn.ReadOnly = true;
            // 
            // colCoordinates2
            // 
            this.colCoordinates2.AppearanceCell.Options.UseTextOptions = true;
            this.colCoordinates2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCoordinates2.AppearanceHeader.Options.UseTextOptions = true;
            this.colCoordinates2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCoordinates2, "colCoordinates2");
            this.colCoordinates2.FieldName = "경과";
            this.colCoordinates2.Name = "colCoordinates2";
            this.colCoordinates2.OptionsColumn.AllowEdit = false;
            this.colCoordinates2.OptionsColumn.AllowMove = false;
            this.colCoordinates2.OptionsColumn.AllowSort = false;
            this.colCoordinates2.OptionsColumn.ReadOnly = true;
            // 
            // colCoordinates3
            // 
            this.colCoordinates3.AppearanceCell.Options.UseTextOptions = true;
            this.colCoordinates3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCoordinates3.AppearanceHeader.Options.UseTextOptions = true;
            this.colCoordinates3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCoordinates3, "colCoordinates3");
            this.colCoordinates3.FieldName = "Coordinates3";
            this.colCoordinates3.Name = "colCoordinates3";
            this.colCoordinates3.OptionsColumn.AllowEdit = false;
            this.colCoordinates3.OptionsColumn.AllowMove = false;
            this.colCoordinates3.OptionsColumn.AllowSort = false;
            this.colCoordinates3.OptionsColumn.ReadOnly = true;
            // 
            // colCoordinates4
            // 
            this.colCoordinates4.AppearanceCell.Options.UseTextOptions = true;
            this.colCoordinates4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCoordinates4.AppearanceHeader.Options.UseTextOptions = true;
            this.colCoordinates4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCoordinates4, "colCoordinates4");
            this.colCoordinates4.FieldName = "Coordinates4";
            this.colCoordinates4.Name = "colCoordinates4";
            this.colCoordinates4.OptionsColumn.AllowEdit = false;
            this.colCoordinates4.OptionsColumn.AllowMove = false;
            this.colCoordinates4.OptionsColumn.AllowSort = false;
            this.colCoordinates4.OptionsColumn.ReadOnly = true;
            // 
            // lstCheckEdit
            // 
            this.lstCheckEdit.Appearance.Options.UseFont = true;
            this.lstCheckEdit.Name = "lstCheckEdit";
            // 
            // lstItemButtonEdit
            // 
            resources.ApplyResources(this.lstItemButtonEdit, "lstItemButtonEdit");
            this.lstItemButtonEdit.Mask.EditMask = null;
            this.lstItemButtonEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.IgnoreMaskBlank")));
            this.lstItemButtonEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.SaveLiteral")));
            this.lstItemButtonEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lstItemButtonEdit.Mask.ShowPlaceHolders")));
            this.lstItemButtonEdit.Name = "lstItemButtonEdit";
            // 
            // repositoryItemButtonAbsolute
            // 
            resources.ApplyResources(this.repositoryItemButtonAbsolute, "repositoryItemButtonAbsolute");
            this.repositoryItemButtonAbsolute.LookAndFeel.SkinName = "McSkin";
            this.repositoryItemButtonAbsolute.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAbsolute.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonAbsolute.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonAbsolute.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonAbsolute.Mask.SaveLiteral")));
            this.repositoryItemButtonAbsolute.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonAbsolute.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonAbsolute.Name = "repositoryItemButtonAbsolute";
            // 
            // FormRecognitionIgnoreLines
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecognitionIgnoreLines";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseDrawing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAreaSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAbsolute)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.PictureBox pictureBox;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTreeList.TreeList lstAreaSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit lstCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCoordinates1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCoordinates2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCoordinates3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCoordinates4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit lstItemButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAbsolute;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.CheckEdit checkEditUseDrawing;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageServiceCode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageServiceCode));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.lstServiceCode = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colServiceCodeName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServerCodeColorSetting = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemColorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.teldaliaGroupBox1 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lstServiceCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // lstServiceCode
            // 
            this.lstServiceCode.AllowCopyByDragDrop = false;
            this.lstServiceCode.CheckboxColumn = null;
            this.lstServiceCode.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colServiceCodeName,
            this.colServerCodeColorSetting});
            resources.ApplyResources(this.lstServiceCode, "lstServiceCode");
            this.lstServiceCode.Name = "lstServiceCode";
            this.lstServiceCode.OptionsMenu.EnableColumnMenu = false;
            this.lstServiceCode.OptionsMenu.EnableFooterMenu = false;
            this.lstServiceCode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstServiceCode.OptionsView.ShowIndicator = false;
            this.lstServiceCode.OptionsView.ShowRoot = false;
            this.lstServiceCode.PopupHandler = null;
            this.lstServiceCode.ReadOnly = true;
            this.lstServiceCode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit});
            this.lstServiceCode.UseCustomCellDrawing = false;
            this.lstServiceCode.UseDefaultImage = false;
            this.lstServiceCode.UsePreFocus = false;
            // 
            // colServiceCodeName
            // 
            this.colServiceCodeName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colServiceCodeName.AppearanceCell.Options.UseFont = true;
            this.colServiceCodeName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colServiceCodeName.AppearanceHeader.Options.UseFont = true;
            this.colServiceCodeName.AppearanceHeader.Options.UseTextOptions = true;
            this.colServiceCodeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colServiceCodeName, "colServiceCodeName");
            this.colServiceCodeName.FieldName = "ServiceCodeName";
            this.colServiceCodeName.Name = "colServiceCodeName";
            this.colServiceCodeName.OptionsColumn.AllowEdit = false;
            this.colServiceCodeName.OptionsColumn.AllowMove = false;
            this.colServiceCodeName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colServiceCodeName.OptionsColumn.AllowSize = false;
            this.colServiceCodeName.OptionsColumn.AllowSort = false;
            this.colServiceCodeName.OptionsColumn.FixedWidth = true;
            this.colServiceCodeName.OptionsColumn.ReadOnly = true;
            this.colServiceCodeName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colServerCodeColorSetting
            // 
            this.colServerCodeColorSetting.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colServerCodeColorSetting.AppearanceCell.Options.UseFont = true;
            this.colServerCodeColorSetting.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colServerCodeColorSetting.AppearanceHeader.Options.UseFont = true;
            this.colServerCodeColorSetting.AppearanceHeader.Options.UseTextOptions = true;
            this.colServerCodeColorSetting.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colServerCodeColorSetting, "colServerCodeColorSetting");
            this.colServerCodeColorSetting.ColumnEdit = this.repositoryItemColorEdit;
            this.colServerCodeColorSetting.FieldName = "Service Code Color";
            this.colServerCodeColorSetting.Name = "colServerCodeColorSetting";
            this.colServerCodeColorSetting.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemColorEdit
            // 
            this.repositoryItemColorEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit.Buttons"))))});
            this.repositoryItemColorEdit.Name = "repositoryItemColorEdit";
            this.repositoryItemColorEdit.ShowCustomColors = false;
            this.repositoryItemColorEdit.ShowPopupShadow = false;
            this.repositoryItemColorEdit.ShowSystemColors = false;
            this.repositoryItemColorEdit.ColorChanged += new System.EventHandler(this.repositoryItemColorEdit_ColorChanged);
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.lstServiceCode);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.FixTopPositionOfBody = true;
            this.teldaliaGroupBox1.GroupImage = null;
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = false;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = true;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // PageServiceCode
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.teldaliaGroupBox1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageServiceCode";
            ((System.ComponentModel.ISupportInitialize)(this.lstServiceCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstServiceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServiceCodeName;
        private Shared.Controls.TeldaliaGroupBox teldaliaGroupBox1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServerCodeColorSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit;
    }
}

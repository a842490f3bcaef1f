#pragma warning disable 108
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageCameraItems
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCameraItems));
            DevExpress.Utils.SerializableAppearanceObject PresetMove = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject PresetSet = new DevExpress.Utils.SerializableAppearanceObject();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.PresetDescription = new System.Windows.Forms.Label();
            this.panNavigator = new DevExpress.XtraEditors.PanelControl();
            this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
            this.lstCameraItems = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemSpinEditNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCameraControls = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panNavigator)).BeginInit();
            this.panNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCameraItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.PresetDescription, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panNavigator, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lstCameraItems, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // PresetDescription
            // 
            resources.ApplyResources(this.PresetDescription, "PresetDescription");
            this.PresetDescription.Name = "PresetDescription";
            // 
            // panNavigator
            // 
            resources.ApplyResources(this.panNavigator, "panNavigator");
            this.panNavigator.Appearance.Options.UseFont = true;
            this.panNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panNavigator.Controls.Add(this.controlNavigator1);
            this.panNavigator.Name = "panNavigator";
            // 
            // controlNavigator1
            // 
            this.controlNavigator1.Buttons.Edit.Enabled = false;
            this.controlNavigator1.Buttons.Edit.Visible = false;
            this.controlNavigator1.Buttons.First.Enabled = false;
            this.controlNavigator1.Buttons.First.Visible = false;
            this.controlNavigator1.Buttons.Last.Enabled = false;
            this.controlNavigator1.Buttons.Last.Visible = false;
            this.controlNavigator1.Buttons.Next.Enabled = false;
            this.controlNavigator1.Buttons.Next.Visible = false;
            this.controlNavigator1.Buttons.NextPage.Enabled = false;
            this.controlNavigator1.Buttons.NextPage.Visible = false;
            this.controlNavigator1.Buttons.Prev.Enabled = false;
            this.controlNavigator1.Buttons.Prev.Visible = false;
            this.controlNavigator1.Buttons.PrevPage.Enabled = false;
            this.controlNavigator1.Buttons.PrevPage.Visible = false;
            resources.ApplyResources(this.controlNavigator1, "controlNavigator1");
            this.controlNavigator1.Name = "controlNavigator1";
            this.controlNavigator1.NavigatableControl = this.lstCameraItems;
            this.controlNavigator1.ShowToolTips = true;
            this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
            // 
            // lstCameraItems
            // 
            this.lstCameraItems.AllowCopyByDragDrop = false;
            this.lstCameraItems.CheckboxColumn = null;
            this.lstCameraItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colName,
            this.colCameraControls});
            resources.ApplyResources(this.lstCameraItems, "lstCameraItems");
            this.lstCameraItems.Name = "lstCameraItems";
            this.lstCameraItems.OptionsBehavior.AutoFocusNewNode = true;
            this.lstCameraItems.OptionsBehavior.ImmediateEditor = false;
            this.lstCameraItems.OptionsMenu.EnableColumnMenu = false;
            this.lstCameraItems.OptionsMenu.EnableFooterMenu = false;
            this.lstCameraItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstCameraItems.OptionsView.ShowIndicator = false;
            this.lstCameraItems.OptionsView.ShowRoot = false;
            this.lstCameraItems.PopupHandler = null;
            this.lstCameraItems.PopupMenu = null;
            this.lstCameraItems.ReadOnly = true;
            this.lstCameraItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repItemSpinEditNo,
            this.repItemTextEditName});
            this.lstCameraItems.UseCustomCellDrawing = false;
            this.lstCameraItems.UseDefaultImage = false;
            this.lstCameraItems.UsePreFocus = false;
            this.lstCameraItems.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Control;
            this.lstCameraItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstCameraItems_MouseUp);
            this.lstCameraItems.HiddenEditor += new System.EventHandler(this.lstCameraItems_HiddenEditor);
            this.lstCameraItems.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstCameraItems_BeforeFocusNode);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseFont = true;
            this.colNumber.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colNumber.AppearanceHeader.Font")));
            this.colNumber.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.ColumnEdit = this.repItemSpinEditNo;
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNumber.OptionsColumn.AllowSize = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemSpinEditNo
            // 
            this.repItemSpinEditNo.Appearance.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemSpinEditNo, "repItemSpinEditNo");
            this.repItemSpinEditNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditNo.IsFloatValue = false;
            this.repItemSpinEditNo.Mask.EditMask = resources.GetString("repItemSpinEditNo.Mask.EditMask");
            this.repItemSpinEditNo.MaxLength = 5;
            this.repItemSpinEditNo.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.repItemSpinEditNo.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repItemSpinEditNo.Name = "repItemSpinEditNo";
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colName.AppearanceHeader.Font")));
            this.colName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colName, "colName");
            this.colName.ColumnEdit = this.repItemTextEditName;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.AllowSize = false;
            // 
            // repItemTextEditName
            // 
            this.repItemTextEditName.Appearance.Options.UseFont = true;
            this.repItemTextEditName.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditName.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditName.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditName, "repItemTextEditName");
            this.repItemTextEditName.MaxLength = 100;
            this.repItemTextEditName.Name = "repItemTextEditName";
            // 
            // colCameraControls
            // 
            this.colCameraControls.AppearanceCell.Options.UseFont = true;
            this.colCameraControls.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colCameraControls.AppearanceHeader.Font")));
            this.colCameraControls.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colCameraControls, "colCameraControls");
            this.colCameraControls.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colCameraControls.FieldName = "Camera Controls";
            this.colCameraControls.Name = "colCameraControls";
            this.colCameraControls.OptionsColumn.AllowMove = false;
            this.colCameraControls.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCameraControls.OptionsColumn.AllowSize = false;
            this.colCameraControls.OptionsColumn.AllowSort = false;
            this.colCameraControls.OptionsColumn.FixedWidth = true;
            this.colCameraControls.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            PresetMove.Options.UseFont = true;
            PresetSet.Options.UseFont = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), PresetMove, resources.GetString("repositoryItemButtonEdit1.Buttons7"), resources.GetString("repositoryItemButtonEdit1.Buttons8"), null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons10"))), resources.GetString("repositoryItemButtonEdit1.Buttons11"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons12"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons13"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons14"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), PresetSet, resources.GetString("repositoryItemButtonEdit1.Buttons17"), resources.GetString("repositoryItemButtonEdit1.Buttons18"), null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons19"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // pageButtons1
            // 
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
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // PageCameraItems
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageCameraItems";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PagePresets_Validating);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panNavigator)).EndInit();
            this.panNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCameraItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.PanelControl panNavigator;
        private Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstCameraItems;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraControls;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditName;
        private System.Windows.Forms.Label PresetDescription;

    }
}
#pragma warning restore 108

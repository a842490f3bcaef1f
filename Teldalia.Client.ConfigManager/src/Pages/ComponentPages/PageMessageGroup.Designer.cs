namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageMessageGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
        	this.BeforeDisposeComponents( disposing);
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
        	//
        	// Create all component instances
        	//
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PageMessageGroup));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        	this.txtDescription = new DevExpress.XtraEditors.TextEdit();
        	this.msgGroupBindingSource = new System.Windows.Forms.BindingSource( this.components);
        	this.lstUserRoles = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
        	this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        	this.colCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        	this.itemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        	this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        	this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        	this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
        	( (System.ComponentModel.ISupportInitialize)( this.txtDescription.Properties)).BeginInit();
        	( (System.ComponentModel.ISupportInitialize)( this.msgGroupBindingSource)).BeginInit();
        	( (System.ComponentModel.ISupportInitialize)( this.lstUserRoles)).BeginInit();
        	( (System.ComponentModel.ISupportInitialize)( this.itemCheckEdit)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// labelControl1
        	// 
        	this.labelControl1.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold);
        	this.labelControl1.Appearance.Options.UseFont = true;
        	this.labelControl1.Appearance.Options.UseTextOptions = true;
        	this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        	resources.ApplyResources( this.labelControl1, "labelControl1");
        	this.labelControl1.Name = "labelControl1";
        	// 
        	// txtDescription
        	// 
        	resources.ApplyResources( this.txtDescription, "txtDescription");
        	this.txtDescription.DataBindings.Add( new System.Windows.Forms.Binding( "EditValue", this.msgGroupBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        	this.txtDescription.Name = "txtDescription";
        	this.txtDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.txtDescription.Properties.Appearance.Options.UseFont = true;
        	this.txtDescription.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.txtDescription.Properties.AppearanceDisabled.Options.UseFont = true;
        	this.txtDescription.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.txtDescription.Properties.AppearanceFocused.Options.UseFont = true;
        	this.txtDescription.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.txtDescription.Properties.AppearanceReadOnly.Options.UseFont = true;
        	// 
        	// msgGroupBindingSource
        	// 
        	this.msgGroupBindingSource.AllowNew = false;
        	this.msgGroupBindingSource.DataSource = typeof( Teldalia.Common.Entities.MessageSendGroup);
        	// 
        	// lstUserRoles
        	// 
        	this.lstUserRoles.AllowCopyByDragDrop = false;
        	resources.ApplyResources( this.lstUserRoles, "lstUserRoles");
        	this.lstUserRoles.CheckboxColumn = null;
        	this.lstUserRoles.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            		this.colID,
            		this.colCheck,
            		this.colDisplayText});
        	this.lstUserRoles.Name = "lstUserRoles";
        	this.lstUserRoles.OptionsBehavior.ResizeNodes = false;
        	this.lstUserRoles.OptionsMenu.EnableColumnMenu = false;
        	this.lstUserRoles.OptionsMenu.EnableFooterMenu = false;
        	this.lstUserRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
        	this.lstUserRoles.OptionsView.ShowColumns = false;
        	this.lstUserRoles.OptionsView.ShowFocusedFrame = false;
        	this.lstUserRoles.OptionsView.ShowHorzLines = false;
        	this.lstUserRoles.OptionsView.ShowIndicator = false;
        	this.lstUserRoles.OptionsView.ShowRoot = false;
        	this.lstUserRoles.OptionsView.ShowVertLines = false;
        	this.lstUserRoles.PopupHandler = null;
        	this.lstUserRoles.ReadOnly = true;
        	this.lstUserRoles.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            		this.itemCheckEdit});
        	this.lstUserRoles.UseCustomCellDrawing = false;
        	this.lstUserRoles.UseDefaultImage = true;
        	this.lstUserRoles.UsePreFocus = false;
        	// 
        	// colID
        	// 
        	resources.ApplyResources( this.colID, "colID");
        	this.colID.FieldName = "ID";
        	this.colID.Name = "colID";
        	// 
        	// colCheck
        	// 
        	this.colCheck.AppearanceCell.Font = new System.Drawing.Font( "Tahoma", 9F);
        	this.colCheck.AppearanceCell.Options.UseFont = true;
        	this.colCheck.AppearanceHeader.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold);
        	this.colCheck.AppearanceHeader.Options.UseFont = true;
        	resources.ApplyResources( this.colCheck, "colCheck");
        	this.colCheck.ColumnEdit = this.itemCheckEdit;
        	this.colCheck.FieldName = "Check";
        	this.colCheck.Name = "colCheck";
        	// 
        	// itemCheckEdit
        	// 
        	resources.ApplyResources( this.itemCheckEdit, "itemCheckEdit");
        	this.itemCheckEdit.Name = "itemCheckEdit";
        	this.itemCheckEdit.CheckedChanged += new System.EventHandler(this.itemCheckEdit_CheckedChanged);
        	// 
        	// colDisplayText
        	// 
        	this.colDisplayText.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.colDisplayText.AppearanceCell.Options.UseFont = true;
        	this.colDisplayText.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        	this.colDisplayText.AppearanceHeader.Options.UseFont = true;
        	resources.ApplyResources( this.colDisplayText, "colDisplayText");
        	this.colDisplayText.FieldName = "DisplayText";
        	this.colDisplayText.Name = "colDisplayText";
        	this.colDisplayText.OptionsColumn.AllowEdit = false;
        	// 
        	// labelControl2
        	// 
        	this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.labelControl2.Appearance.Options.UseFont = true;
        	this.labelControl2.Appearance.Options.UseTextOptions = true;
        	this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        	resources.ApplyResources( this.labelControl2, "labelControl2");
        	this.labelControl2.Name = "labelControl2";
        	// 
        	// pageButtons1
        	// 
        	this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.pageButtons1.Appearance.Options.UseFont = true;
        	this.pageButtons1.AutoSizeToText = false;
        	this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
        	resources.ApplyResources( this.pageButtons1, "pageButtons1");
        	this.pageButtons1.Name = "pageButtons1";
        	this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
        	this.pageButtons1.ShowHorzBar = true;
        	this.pageButtons1.UseKeyStroke = true;
        	this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
        	// 
        	// PageMessageGroup
        	// 
        	this.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F);
        	this.Appearance.Options.UseFont = true;
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        	this.Controls.Add( this.pageButtons1);
        	this.Controls.Add( this.labelControl2);
        	this.Controls.Add( this.lstUserRoles);
        	this.Controls.Add( this.txtDescription);
        	this.Controls.Add( this.labelControl1);
        	this.Name = "PageMessageGroup";
        	resources.ApplyResources( this, "$this");
        	this.Validating += new System.ComponentModel.CancelEventHandler(this.PageMessageGroup_Validating);
        	( (System.ComponentModel.ISupportInitialize)( this.txtDescription.Properties)).EndInit();
        	( (System.ComponentModel.ISupportInitialize)( this.msgGroupBindingSource)).EndInit();
        	( (System.ComponentModel.ISupportInitialize)( this.lstUserRoles)).EndInit();
        	( (System.ComponentModel.ISupportInitialize)( this.itemCheckEdit)).EndInit();
        	this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private System.Windows.Forms.BindingSource msgGroupBindingSource;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstUserRoles;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit itemCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCheck;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
    }
}

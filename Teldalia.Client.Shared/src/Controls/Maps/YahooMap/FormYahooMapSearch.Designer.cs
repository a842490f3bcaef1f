namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
    partial class FormYahooMapSearch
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYahooMapSearch));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnEditSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.lstSearchResults = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchResults)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEditSearch
            // 
            resources.ApplyResources(this.btnEditSearch, "btnEditSearch");
            this.btnEditSearch.BackgroundImage = null;
            this.btnEditSearch.EditValue = null;
            this.btnEditSearch.Name = "btnEditSearch";
            this.btnEditSearch.Properties.AccessibleDescription = null;
            this.btnEditSearch.Properties.AccessibleName = null;
            this.btnEditSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditSearch.Properties.Appearance.Options.UseFont = true;
            this.btnEditSearch.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditSearch.Properties.AppearanceDisabled.Options.UseFont = true;
            this.btnEditSearch.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditSearch.Properties.AppearanceFocused.Options.UseFont = true;
            this.btnEditSearch.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnEditSearch.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.btnEditSearch.Properties.AutoHeight = ((bool)(resources.GetObject("btnEditSearch.Properties.AutoHeight")));
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F);
            serializableAppearanceObject1.Options.UseFont = true;
            this.btnEditSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("btnEditSearch.Properties.Buttons"))), resources.GetString("btnEditSearch.Properties.Buttons1"), ((int)(resources.GetObject("btnEditSearch.Properties.Buttons2"))), ((bool)(resources.GetObject("btnEditSearch.Properties.Buttons3"))), ((bool)(resources.GetObject("btnEditSearch.Properties.Buttons4"))), ((bool)(resources.GetObject("btnEditSearch.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("btnEditSearch.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.btnEditSearch.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("btnEditSearch.Properties.Mask.AutoComplete")));
            this.btnEditSearch.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("btnEditSearch.Properties.Mask.BeepOnError")));
            this.btnEditSearch.Properties.Mask.EditMask = resources.GetString("btnEditSearch.Properties.Mask.EditMask");
            this.btnEditSearch.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("btnEditSearch.Properties.Mask.IgnoreMaskBlank")));
            this.btnEditSearch.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("btnEditSearch.Properties.Mask.MaskType")));
            this.btnEditSearch.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("btnEditSearch.Properties.Mask.PlaceHolder")));
            this.btnEditSearch.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("btnEditSearch.Properties.Mask.SaveLiteral")));
            this.btnEditSearch.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("btnEditSearch.Properties.Mask.ShowPlaceHolders")));
            this.btnEditSearch.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("btnEditSearch.Properties.Mask.UseMaskAsDisplayFormat")));
            this.btnEditSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditSearch_ButtonClick);
            this.btnEditSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnEditSearch_KeyDown);
            // 
            // lstSearchResults
            // 
            this.lstSearchResults.AccessibleDescription = null;
            this.lstSearchResults.AccessibleName = null;
            this.lstSearchResults.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstSearchResults, "lstSearchResults");
            this.lstSearchResults.BackgroundImage = null;
            this.lstSearchResults.CheckboxColumn = null;
            this.lstSearchResults.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colDescription});
            this.lstSearchResults.Font = null;
            this.lstSearchResults.Name = "lstSearchResults";
            this.lstSearchResults.OptionsBehavior.Editable = false;
            this.lstSearchResults.OptionsBehavior.ResizeNodes = false;
            this.lstSearchResults.OptionsMenu.EnableColumnMenu = false;
            this.lstSearchResults.OptionsMenu.EnableFooterMenu = false;
            this.lstSearchResults.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSearchResults.OptionsView.ShowFocusedFrame = false;
            this.lstSearchResults.OptionsView.ShowIndicator = false;
            this.lstSearchResults.OptionsView.ShowRoot = false;
            this.lstSearchResults.PopupHandler = null;
            this.lstSearchResults.ReadOnly = false;
            this.lstSearchResults.UseCustomCellDrawing = false;
            this.lstSearchResults.UseDefaultImage = false;
            this.lstSearchResults.UsePreFocus = false;
            this.lstSearchResults.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSearchResults_FocusedNodeChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colName.AppearanceHeader.Options.UseFont = true;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.lstSearchResults);
            this.panel1.Controls.Add(this.btnEditSearch);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // FormYahooMapSearch
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormYahooMapSearch";
            ((System.ComponentModel.ISupportInitialize)(this.btnEditSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSearchResults)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit btnEditSearch;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSearchResults;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private System.Windows.Forms.Panel panel1;
    }
}

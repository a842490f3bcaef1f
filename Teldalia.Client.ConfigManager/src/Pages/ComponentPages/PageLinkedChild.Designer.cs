namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageLinkedChild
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstLinked = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lstLinked)).BeginInit();
            this.SuspendLayout();
            // 
            // lstLinked
            // 
            this.lstLinked.AllowCopyByDragDrop = false;
            this.lstLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLinked.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.lstLinked.Location = new System.Drawing.Point(0, 0);
            this.lstLinked.Name = "lstLinked";
            this.lstLinked.OptionsBehavior.Editable = false;
            this.lstLinked.OptionsBehavior.ResizeNodes = false;
            this.lstLinked.OptionsMenu.EnableColumnMenu = false;
            this.lstLinked.OptionsMenu.EnableFooterMenu = false;
            this.lstLinked.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstLinked.OptionsView.ShowFocusedFrame = false;
            this.lstLinked.OptionsView.ShowIndicator = false;
            this.lstLinked.OptionsView.ShowRoot = false;
            this.lstLinked.PopupHandler = null;
            this.lstLinked.ReadOnly = false;
            this.lstLinked.Size = new System.Drawing.Size(742, 595);
            this.lstLinked.TabIndex = 0;
            this.lstLinked.UseDefaultImage = true;
            this.lstLinked.UseDefaultSettings = false;
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            this.colDisplayText.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDisplayText.AppearanceHeader.Options.UseFont = true;
            this.colDisplayText.Caption = "Name";
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            this.colDisplayText.Width = 92;
            // 
            // PageLinkedChild
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lstLinked);
            this.Name = "PageLinkedChild";
            this.Size = new System.Drawing.Size(742, 595);
            ((System.ComponentModel.ISupportInitialize)(this.lstLinked)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstLinked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
    }
}

namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	partial class ReportMessageForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ReportMessageForm ) );
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.lstReportItems = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection( this.components );
			( ( System.ComponentModel.ISupportInitialize )( this.lstReportItems ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.imageCollection1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// pageButtons1
			// 
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pageButtons1.Location = new System.Drawing.Point( 0, 416 );
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.Padding = new System.Windows.Forms.Padding( 0, 3, 0, 0 );
			this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.Size = new System.Drawing.Size( 748, 37 );
			this.pageButtons1.TabIndex = 0;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler( this.pageButtons1_ButtonClick );
			// 
			// lstReportItems
			// 
			this.lstReportItems.AllowCopyByDragDrop = false;
			this.lstReportItems.CheckboxColumn = null;
			this.lstReportItems.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colName} );
			this.lstReportItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstReportItems.Location = new System.Drawing.Point( 0, 0 );
			this.lstReportItems.Name = "lstReportItems";
			this.lstReportItems.OptionsBehavior.Editable = false;
			this.lstReportItems.OptionsBehavior.ResizeNodes = false;
			this.lstReportItems.OptionsMenu.EnableColumnMenu = false;
			this.lstReportItems.OptionsMenu.EnableFooterMenu = false;
			this.lstReportItems.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstReportItems.OptionsSelection.MultiSelect = true;
			this.lstReportItems.OptionsView.ShowIndicator = false;
			this.lstReportItems.OptionsView.ShowRoot = false;
			this.lstReportItems.PopupHandler = null;
			this.lstReportItems.ReadOnly = false;
			this.lstReportItems.Size = new System.Drawing.Size( 748, 416 );
			this.lstReportItems.TabIndex = 1;
			this.lstReportItems.UseCustomCellDrawing = false;
			this.lstReportItems.UseDefaultImage = false;
			this.lstReportItems.UsePreFocus = false;
			this.lstReportItems.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler( this.lstReportItems_CustomDrawNodeCell );
			this.lstReportItems.CustomDrawNodeImages += new DevExpress.XtraTreeList.CustomDrawNodeImagesEventHandler( this.lstReportItems_CustomDrawNodeImages );
			this.lstReportItems.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler( this.lstReportItems_NodeDoubleClicked );
			this.lstReportItems.KeyDown += new System.Windows.Forms.KeyEventHandler( this.lstReportItems_KeyDown );
			// 
			// colName
			// 
			this.colName.AppearanceCell.Options.UseFont = true;
			this.colName.AppearanceHeader.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold );
			this.colName.AppearanceHeader.Options.UseFont = true;
			this.colName.AppearanceHeader.Options.UseTextOptions = true;
			this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colName.Caption = "Subject";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 606;
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ( ( DevExpress.Utils.ImageCollectionStreamer )( resources.GetObject( "imageCollection1.ImageStream" ) ) );
			// 
			// ReportMessageForm
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 748, 453 );
			this.Controls.Add( this.lstReportItems );
			this.Controls.Add( this.pageButtons1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportMessageForm";
			this.Text = "Results";
			this.Shown += new System.EventHandler( this.ReportMessageForm_Shown );
			( ( System.ComponentModel.ISupportInitialize )( this.lstReportItems ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.imageCollection1 ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion

		private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstReportItems;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
	}
}

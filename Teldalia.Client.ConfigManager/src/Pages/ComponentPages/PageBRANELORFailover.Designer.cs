namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	partial class PageBRANELORFailover
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
		protected override void Dispose(bool disposing)
		{
			BeforeDisposeComponents(disposing);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼

		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBRANELORFailover));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.cboGWMCSServer = new DevExpress.XtraEditors.LookUpEdit();
            this.pageButtons = new Teldalia.Client.Shared.Pages.PageButtons();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.btnEditUpDown = new DevExpress.XtraEditors.ButtonEdit();
            this.lstServers = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colPriority = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colServerName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.cboGWMCSServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditUpDown.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstServers)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboGWMCSServer
			// 
			resources.ApplyResources(this.cboGWMCSServer, "cboGWMCSServer");
			this.cboGWMCSServer.Name = "cboGWMCSServer";
			this.cboGWMCSServer.Properties.Appearance.Options.UseFont = true;
			this.cboGWMCSServer.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboGWMCSServer.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboGWMCSServer.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboGWMCSServer.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboGWMCSServer.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboGWMCSServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboGWMCSServer.Properties.Buttons")))),});
            this.cboGWMCSServer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboGWMCSServer.Properties.Columns"), resources.GetString("cboGWMCSServer.Properties.Columns1"))});
			this.cboGWMCSServer.Properties.DisplayMember = "DisplayText";
			this.cboGWMCSServer.Properties.NullText = resources.GetString("cboGWMCSServer.Properties.NullText");
			this.cboGWMCSServer.Properties.ShowHeader = false;
			this.cboGWMCSServer.EditValueChanged += new System.EventHandler(this.cboGWMCSServer_EditValueChanged);
			// 
			// pageButtons
			// 
            this.pageButtons.Appearance.Options.UseFont = true;
            this.pageButtons.AutoSizeToText = false;
            this.pageButtons.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			resources.ApplyResources(this.pageButtons, "pageButtons");
            this.pageButtons.Name = "pageButtons";
            this.pageButtons.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons.ShowHorzBar = true;
            this.pageButtons.UseKeyStroke = true;
            this.pageButtons.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons_ButtonClick);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Name = "labelControl1";
			// 
			// panelControl2
			// 
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Appearance.Options.UseFont = true;
			this.panelControl2.Controls.Add(this.labelControl3);
			this.panelControl2.Controls.Add(this.btnEditUpDown);
			this.panelControl2.Controls.Add(this.lstServers);
			this.panelControl2.Name = "panelControl2";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl3.Name = "labelControl3";
			// 
			// btnEditUpDown
			// 
			resources.ApplyResources(this.btnEditUpDown, "btnEditUpDown");
			this.btnEditUpDown.Name = "btnEditUpDown";
			this.btnEditUpDown.Properties.Appearance.Options.UseFont = true;
			this.btnEditUpDown.Properties.AppearanceDisabled.Options.UseFont = true;
			this.btnEditUpDown.Properties.AppearanceFocused.Options.UseFont = true;
			this.btnEditUpDown.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseFont = true;
            this.btnEditUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("btnEditUpDown.Properties.Buttons"))), resources.GetString("btnEditUpDown.Properties.Buttons1"), ((int)(resources.GetObject("btnEditUpDown.Properties.Buttons2"))), ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons3"))), ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons4"))), ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("btnEditUpDown.Properties.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U), serializableAppearanceObject1, resources.GetString("btnEditUpDown.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("btnEditUpDown.Properties.Buttons9"))), resources.GetString("btnEditUpDown.Properties.Buttons10"), ((int)(resources.GetObject("btnEditUpDown.Properties.Buttons11"))), ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons12"))), ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons13"))), ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("btnEditUpDown.Properties.Buttons15"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D), serializableAppearanceObject2, resources.GetString("btnEditUpDown.Properties.Buttons16"), null, null, ((bool)(resources.GetObject("btnEditUpDown.Properties.Buttons17"))))});
            this.btnEditUpDown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btnEditUpDown.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditUpDown_ButtonClick);
			// 
			// lstServers
			// 
			this.lstServers.AllowCopyByDragDrop = false;
			resources.ApplyResources(this.lstServers, "lstServers");
			this.lstServers.CheckboxColumn = null;
			this.lstServers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPriority,
            this.colServerName});
			this.lstServers.Name = "lstServers";
			this.lstServers.OptionsBehavior.Editable = false;
			this.lstServers.OptionsBehavior.ResizeNodes = false;
			this.lstServers.OptionsMenu.EnableColumnMenu = false;
			this.lstServers.OptionsMenu.EnableFooterMenu = false;
			this.lstServers.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstServers.OptionsView.ShowIndicator = false;
			this.lstServers.OptionsView.ShowRoot = false;
            this.lstServers.PopupHandler = null;
			this.lstServers.ReadOnly = false;
			this.lstServers.UseCustomCellDrawing = false;
			this.lstServers.UseDefaultImage = true;
			this.lstServers.UsePreFocus = false;
			this.lstServers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstServers_FocusedNodeChanged);
			// 
			// colPriority
			// 
			this.colPriority.AppearanceCell.Options.UseFont = true;
			this.colPriority.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPriority.AppearanceHeader.Font")));
			this.colPriority.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colPriority, "colPriority");
			this.colPriority.FieldName = "Priority";
			this.colPriority.Name = "colPriority";
			this.colPriority.OptionsColumn.AllowMove = false;
			this.colPriority.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colServerName
			// 
			this.colServerName.AppearanceCell.Options.UseFont = true;
			this.colServerName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colServerName.AppearanceHeader.Font")));
			this.colServerName.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colServerName, "colServerName");
			this.colServerName.FieldName = "DisplayText";
			this.colServerName.Name = "colServerName";
			this.colServerName.OptionsColumn.AllowMove = false;
			this.colServerName.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboGWMCSServer, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panelControl2, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// PageBRANELORFailover
			//
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.pageButtons);
			this.MinimumSize = new System.Drawing.Size(861, 674);
			this.Name = "PageBRANELORFailover";
			resources.ApplyResources(this, "$this");
			this.Validating += new System.ComponentModel.CancelEventHandler(this.PageBRANELORFailover_Validating);
			((System.ComponentModel.ISupportInitialize)(this.cboGWMCSServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnEditUpDown.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstServers)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.LookUpEdit cboGWMCSServer;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ButtonEdit btnEditUpDown;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstServers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPriority;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colServerName;
		private DevExpress.XtraEditors.LabelControl labelControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
	}
}

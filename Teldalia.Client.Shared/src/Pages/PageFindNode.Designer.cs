namespace Teldalia.Client.Shared.Pages
{
	partial class PageFindNode
	{
		private System.ComponentModel.IContainer components = null;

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageFindNode));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.cboNodeType = new DevExpress.XtraEditors.LookUpEdit();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.treeFoundNodes = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colNodeID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colHostName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colChannelNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colFirstName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colLastName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colMail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colTelephone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
			this.pageButtons1 = new PageButtons();
			this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
			((System.ComponentModel.ISupportInitialize)(this.cboNodeType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeFoundNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
			this.panelControl6.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboNodeType
			// 
			resources.ApplyResources(this.cboNodeType, "cboNodeType");
			this.cboNodeType.Name = "cboNodeType";
			this.cboNodeType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cboNodeType.Properties.Appearance.BackColor")));
			this.cboNodeType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboNodeType.Properties.Appearance.Font")));
			this.cboNodeType.Properties.Appearance.Options.UseBackColor = true;
			this.cboNodeType.Properties.Appearance.Options.UseFont = true;
			this.cboNodeType.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("cboNodeType.Properties.AppearanceDisabled.Font")));
			this.cboNodeType.Properties.AppearanceDisabled.Options.UseFont = true;
			this.cboNodeType.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cboNodeType.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.cboNodeType.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("cboNodeType.Properties.AppearanceFocused.Font")));
			this.cboNodeType.Properties.AppearanceFocused.Options.UseFont = true;
			this.cboNodeType.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.cboNodeType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.cboNodeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboNodeType.Properties.Buttons"))), resources.GetString("cboNodeType.Properties.Buttons1"), ((int)(resources.GetObject("cboNodeType.Properties.Buttons2"))), ((bool)(resources.GetObject("cboNodeType.Properties.Buttons3"))), ((bool)(resources.GetObject("cboNodeType.Properties.Buttons4"))), ((bool)(resources.GetObject("cboNodeType.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboNodeType.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("cboNodeType.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("cboNodeType.Properties.Buttons8"))))});
			this.cboNodeType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboNodeType.Properties.Columns"), resources.GetString("cboNodeType.Properties.Columns1"))});
			this.cboNodeType.Properties.DisplayMember = "DisplayText";
			this.cboNodeType.Properties.NullText = resources.GetString("cboNodeType.Properties.NullText");
			this.cboNodeType.Properties.ShowHeader = false;
			this.cboNodeType.Properties.ValueMember = "Tag";
			this.cboNodeType.EditValueChanged += new System.EventHandler(this.cboNodeType_EditValueChanged);
			// 
			// groupControl2
			// 
			this.groupControl2.Appearance.Options.UseFont = true;
			this.groupControl2.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl2.AppearanceCaption.Font")));
			this.groupControl2.AppearanceCaption.Options.UseFont = true;
			this.groupControl2.Controls.Add(this.treeFoundNodes);
			this.groupControl2.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.ShowCaption = false;
			// 
			// treeFoundNodes
			// 
			this.treeFoundNodes.AllowCopyByDragDrop = false;
			this.treeFoundNodes.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("treeFoundNodes.Appearance.HeaderPanel.Font")));
			this.treeFoundNodes.Appearance.HeaderPanel.Options.UseFont = true;
			this.treeFoundNodes.CheckboxColumn = null;
			this.treeFoundNodes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colNodeID,
			this.colDisplayText,
			this.colHostName,
			this.colIP,
			this.colPort,
			this.colChannelNo,
			this.colDescription,
			this.colFirstName,
			this.colLastName,
			this.colMail,
			this.colTelephone,
			this.colMobile});
			resources.ApplyResources(this.treeFoundNodes, "treeFoundNodes");
			this.treeFoundNodes.Name = "treeFoundNodes";
			this.treeFoundNodes.OptionsBehavior.DragNodes = true;
			this.treeFoundNodes.OptionsBehavior.Editable = false;
			this.treeFoundNodes.OptionsBehavior.ResizeNodes = false;
			this.treeFoundNodes.OptionsMenu.EnableColumnMenu = false;
			this.treeFoundNodes.OptionsMenu.EnableFooterMenu = false;
			this.treeFoundNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeFoundNodes.OptionsView.ShowFocusedFrame = false;
			this.treeFoundNodes.OptionsView.ShowHorzLines = false;
			this.treeFoundNodes.OptionsView.ShowIndicator = false;
			this.treeFoundNodes.OptionsView.ShowVertLines = false;
			this.treeFoundNodes.PopupHandler = null;
			this.treeFoundNodes.ReadOnly = false;
			this.treeFoundNodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1});
			this.treeFoundNodes.UseCustomCellDrawing = false;
			this.treeFoundNodes.UseDefaultImage = true;
			this.treeFoundNodes.UsePreFocus = false;
			this.treeFoundNodes.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.treeFoundNodes_VirtualTreeGetCustomChildData);
			this.treeFoundNodes.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.treeFoundNodes_TreeNodeDoubleClicked);
			this.treeFoundNodes.CheckedChanged += new System.EventHandler(this.treeFoundNodes_CheckedChanged);
			this.treeFoundNodes.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeFoundNodes_CustomDrawNodeCell);
			this.treeFoundNodes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeFoundNodes_FocusedNodeChanged);
			// 
			// colNodeID
			// 
			resources.ApplyResources(this.colNodeID, "colNodeID");
			this.colNodeID.FieldName = "ID";
			this.colNodeID.Name = "colNodeID";
			this.colNodeID.OptionsColumn.AllowMove = false;
			this.colNodeID.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colDisplayText
			// 
			resources.ApplyResources(this.colDisplayText, "colDisplayText");
			this.colDisplayText.FieldName = "DisplayText";
			this.colDisplayText.Name = "colDisplayText";
			this.colDisplayText.OptionsColumn.AllowMove = false;
			this.colDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colHostName
			// 
			resources.ApplyResources(this.colHostName, "colHostName");
			this.colHostName.FieldName = "HostName";
			this.colHostName.Name = "colHostName";
			this.colHostName.OptionsColumn.AllowMove = false;
			this.colHostName.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colIP
			// 
			resources.ApplyResources(this.colIP, "colIP");
			this.colIP.FieldName = "IP";
			this.colIP.Name = "colIP";
			this.colIP.OptionsColumn.AllowMove = false;
			this.colIP.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colPort
			// 
			resources.ApplyResources(this.colPort, "colPort");
			this.colPort.FieldName = "Port";
			this.colPort.Name = "colPort";
			this.colPort.OptionsColumn.AllowMove = false;
			this.colPort.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colChannelNo
			// 
			resources.ApplyResources(this.colChannelNo, "colChannelNo");
			this.colChannelNo.FieldName = "ChannelNo";
			this.colChannelNo.Name = "colChannelNo";
			this.colChannelNo.OptionsColumn.AllowMove = false;
			this.colChannelNo.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colDescription
			// 
			resources.ApplyResources(this.colDescription, "colDescription");
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.OptionsColumn.AllowMove = false;
			this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colFirstName
			// 
			resources.ApplyResources(this.colFirstName, "colFirstName");
			this.colFirstName.FieldName = "FirstName";
			this.colFirstName.Name = "colFirstName";
			this.colFirstName.OptionsColumn.AllowMove = false;
			this.colFirstName.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colLastName
			// 
			resources.ApplyResources(this.colLastName, "colLastName");
			this.colLastName.FieldName = "LastName";
			this.colLastName.Name = "colLastName";
			this.colLastName.OptionsColumn.AllowMove = false;
			this.colLastName.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colMail
			// 
			resources.ApplyResources(this.colMail, "colMail");
			this.colMail.FieldName = "Email";
			this.colMail.Name = "colMail";
			this.colMail.OptionsColumn.AllowMove = false;
			this.colMail.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colTelephone
			// 
			resources.ApplyResources(this.colTelephone, "colTelephone");
			this.colTelephone.FieldName = "Telephone";
			this.colTelephone.Name = "colTelephone";
			this.colTelephone.OptionsColumn.AllowMove = false;
			this.colTelephone.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colMobile
			// 
			resources.ApplyResources(this.colMobile, "colMobile");
			this.colMobile.FieldName = "Mobile";
			this.colMobile.Name = "colMobile";
			this.colMobile.OptionsColumn.AllowMove = false;
			this.colMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panelControl6, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.treeListControllerEx1, 2, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panelControl6
			// 
			resources.ApplyResources(this.panelControl6, "panelControl6");
			this.panelControl6.Appearance.Options.UseFont = true;
			this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl6.Controls.Add(this.cboNodeType);
			this.panelControl6.Name = "panelControl6";
			// 
			// pageButtons1
			// 
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			resources.ApplyResources(this.pageButtons1, "pageButtons1");
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.PageButtonsType = PageButtonsType.OK;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
			// 
			// treeListControllerEx1
			// 
			resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
			this.treeListControllerEx1.Name = "treeListControllerEx1";
			// 
			// PageFindNode
			// 
			this.Appearance.Options.UseFont = true;
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.pageButtons1);
			this.Name = "PageFindNode";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.PageFindNode_Load);
			((System.ComponentModel.ISupportInitialize)(this.cboNodeType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeFoundNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
			this.panelControl6.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LookUpEdit cboNodeType;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeFoundNodes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNodeID;
		private DevExpress.XtraEditors.PanelControl panelControl6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colHostName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colIP;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPort;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colChannelNo;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFirstName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colLastName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colMail;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colTelephone;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colMobile;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private PageButtons pageButtons1;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
	}
}

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
	partial class PageMapOrgGroupPopup
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.lstMapOrgGroups = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lnkAddNewMapOrgGroup = new System.Windows.Forms.LinkLabel();
			this.lnkDeleteOrgGroup = new System.Windows.Forms.LinkLabel();
			this.grpOrgGroupInfo = new DevExpress.XtraEditors.GroupControl();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.tabNormal = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.textEditMapType = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEditMap = new DevExpress.XtraEditors.TextEdit();
			this.tabMapOrgGroup = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.lstOrgGroup = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.lnkAddNewOrgGroup = new System.Windows.Forms.LinkLabel();
			this.pageMapOrgButtons = new Teldalia.Client.Shared.Pages.PageButtons();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
			this.tabOrgGroup = new DevExpress.XtraTab.XtraTabPage();
			this.pageOrgGroup1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup();
			this.pageButtonsClose = new Teldalia.Client.Shared.Pages.PageButtons();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMapOrgGroups)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpOrgGroupInfo)).BeginInit();
			this.grpOrgGroupInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.tabNormal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditMapType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMap.Properties)).BeginInit();
			this.tabMapOrgGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstOrgGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
			this.tabOrgGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.splitContainerControl1.Panel2.Controls.Add(this.grpOrgGroupInfo);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(676, 409);
			this.splitContainerControl1.SplitterPosition = 202;
			this.splitContainerControl1.TabIndex = 2;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// groupControl1
			// 
			this.groupControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.groupControl1.Appearance.Options.UseFont = true;
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.lstMapOrgGroups);
			this.groupControl1.Controls.Add(this.panel1);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(202, 409);
			this.groupControl1.TabIndex = 4;
			this.groupControl1.Text = "Current assigned map group";
			// 
			// lstMapOrgGroups
			// 
			this.lstMapOrgGroups.AllowCopyByDragDrop = false;
			this.lstMapOrgGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMapOrgGroups.Location = new System.Drawing.Point(2, 21);
			this.lstMapOrgGroups.Name = "lstMapOrgGroups";
			this.lstMapOrgGroups.OptionsBehavior.AllowExpandOnDblClick = false;
			this.lstMapOrgGroups.OptionsBehavior.Editable = false;
			this.lstMapOrgGroups.OptionsMenu.EnableColumnMenu = false;
			this.lstMapOrgGroups.OptionsMenu.EnableFooterMenu = false;
			this.lstMapOrgGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstMapOrgGroups.OptionsView.ShowColumns = false;
			this.lstMapOrgGroups.OptionsView.ShowHorzLines = false;
			this.lstMapOrgGroups.OptionsView.ShowIndicator = false;
			this.lstMapOrgGroups.PopupHandler = null;
			this.lstMapOrgGroups.ReadOnly = false;
			this.lstMapOrgGroups.Size = new System.Drawing.Size(198, 349);
			this.lstMapOrgGroups.TabIndex = 0;
			this.lstMapOrgGroups.UseDefaultImage = true;
			this.lstMapOrgGroups.UsePreFocus = false;
			this.lstMapOrgGroups.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstMapOrgGroups_FocusedNodeChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lnkAddNewMapOrgGroup);
			this.panel1.Controls.Add(this.lnkDeleteOrgGroup);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(2, 370);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(198, 37);
			this.panel1.TabIndex = 3;
			// 
			// lnkAddNewMapOrgGroup
			// 
			this.lnkAddNewMapOrgGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkAddNewMapOrgGroup.AutoSize = true;
			this.lnkAddNewMapOrgGroup.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lnkAddNewMapOrgGroup.Location = new System.Drawing.Point(3, 0);
			this.lnkAddNewMapOrgGroup.Name = "lnkAddNewMapOrgGroup";
			this.lnkAddNewMapOrgGroup.Size = new System.Drawing.Size(91, 15);
			this.lnkAddNewMapOrgGroup.TabIndex = 1;
			this.lnkAddNewMapOrgGroup.TabStop = true;
			this.lnkAddNewMapOrgGroup.Text = "Add Map Group";
			this.lnkAddNewMapOrgGroup.Click += new System.EventHandler(this.lnkAddNewMapOrgGroup_Click);
			// 
			// lnkDeleteOrgGroup
			// 
			this.lnkDeleteOrgGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkDeleteOrgGroup.AutoSize = true;
			this.lnkDeleteOrgGroup.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lnkDeleteOrgGroup.Location = new System.Drawing.Point(3, 19);
			this.lnkDeleteOrgGroup.Name = "lnkDeleteOrgGroup";
			this.lnkDeleteOrgGroup.Size = new System.Drawing.Size(106, 15);
			this.lnkDeleteOrgGroup.TabIndex = 2;
			this.lnkDeleteOrgGroup.TabStop = true;
			this.lnkDeleteOrgGroup.Text = "Delete Map Group";
			this.lnkDeleteOrgGroup.Click += new System.EventHandler(this.lnkDeleteOrgGroup_Click);
			// 
			// grpOrgGroupInfo
			// 
			this.grpOrgGroupInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.grpOrgGroupInfo.Appearance.Options.UseFont = true;
			this.grpOrgGroupInfo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
			this.grpOrgGroupInfo.AppearanceCaption.Options.UseFont = true;
			this.grpOrgGroupInfo.Controls.Add(this.xtraTabControl1);
			this.grpOrgGroupInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpOrgGroupInfo.Location = new System.Drawing.Point(0, 0);
			this.grpOrgGroupInfo.Name = "grpOrgGroupInfo";
			this.grpOrgGroupInfo.Size = new System.Drawing.Size(468, 409);
			this.grpOrgGroupInfo.TabIndex = 0;
			this.grpOrgGroupInfo.Text = "Information";
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(2, 21);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.PaintStyleName = "Flat";
			this.xtraTabControl1.SelectedTabPage = this.tabNormal;
			this.xtraTabControl1.Size = new System.Drawing.Size(464, 386);
			this.xtraTabControl1.TabIndex = 1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tabNormal,
			this.tabMapOrgGroup,
			this.tabOrgGroup});
			this.xtraTabControl1.TabStop = false;
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// tabNormal
			// 
			this.tabNormal.Controls.Add(this.panelControl1);
			this.tabNormal.Name = "tabNormal";
			this.tabNormal.Size = new System.Drawing.Size(464, 364);
			this.tabNormal.Text = "NoSelected";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.textEditMapType);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.textEditMap);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(464, 364);
			this.panelControl1.TabIndex = 0;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Appearance.Options.UseTextOptions = true;
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl3.Location = new System.Drawing.Point(19, 63);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(89, 15);
			this.labelControl3.TabIndex = 167;
			this.labelControl3.Text = "Map Type : ";
			// 
			// textEditMapType
			// 
			this.textEditMapType.Location = new System.Drawing.Point(114, 61);
			this.textEditMapType.Name = "textEditMapType";
			this.textEditMapType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMapType.Properties.Appearance.Options.UseFont = true;
			this.textEditMapType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMapType.Properties.AppearanceDisabled.Options.UseFont = true;
			this.textEditMapType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMapType.Properties.AppearanceFocused.Options.UseFont = true;
			this.textEditMapType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMapType.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.textEditMapType.Properties.MaxLength = 50;
			this.textEditMapType.Properties.ReadOnly = true;
			this.textEditMapType.Size = new System.Drawing.Size(238, 21);
			this.textEditMapType.TabIndex = 166;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Location = new System.Drawing.Point(19, 24);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(89, 15);
			this.labelControl1.TabIndex = 165;
			this.labelControl1.Text = "Current map : ";
			// 
			// textEditMap
			// 
			this.textEditMap.Location = new System.Drawing.Point(114, 22);
			this.textEditMap.Name = "textEditMap";
			this.textEditMap.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMap.Properties.Appearance.Options.UseFont = true;
			this.textEditMap.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMap.Properties.AppearanceDisabled.Options.UseFont = true;
			this.textEditMap.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMap.Properties.AppearanceFocused.Options.UseFont = true;
			this.textEditMap.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textEditMap.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.textEditMap.Properties.MaxLength = 50;
			this.textEditMap.Properties.ReadOnly = true;
			this.textEditMap.Size = new System.Drawing.Size(238, 21);
			this.textEditMap.TabIndex = 164;
			// 
			// tabMapOrgGroup
			// 
			this.tabMapOrgGroup.Controls.Add(this.panelControl2);
			this.tabMapOrgGroup.Name = "tabMapOrgGroup";
			this.tabMapOrgGroup.Size = new System.Drawing.Size(464, 364);
			this.tabMapOrgGroup.Text = "Map Group";
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.lstOrgGroup);
			this.panelControl2.Controls.Add(this.lnkAddNewOrgGroup);
			this.panelControl2.Controls.Add(this.pageMapOrgButtons);
			this.panelControl2.Controls.Add(this.labelControl2);
			this.panelControl2.Controls.Add(this.txtGroupName);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl2.Location = new System.Drawing.Point(0, 0);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(464, 364);
			this.panelControl2.TabIndex = 1;
			// 
			// lstOrgGroup
			// 
			this.lstOrgGroup.AllowCopyByDragDrop = false;
			this.lstOrgGroup.Dock = System.Windows.Forms.DockStyle.Left;
			this.lstOrgGroup.Location = new System.Drawing.Point(0, 0);
			this.lstOrgGroup.Name = "lstOrgGroup";
			this.lstOrgGroup.OptionsBehavior.AllowExpandOnDblClick = false;
			this.lstOrgGroup.OptionsBehavior.Editable = false;
			this.lstOrgGroup.OptionsMenu.EnableColumnMenu = false;
			this.lstOrgGroup.OptionsMenu.EnableFooterMenu = false;
			this.lstOrgGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstOrgGroup.OptionsView.ShowColumns = false;
			this.lstOrgGroup.OptionsView.ShowHorzLines = false;
			this.lstOrgGroup.OptionsView.ShowIndicator = false;
			this.lstOrgGroup.PopupHandler = null;
			this.lstOrgGroup.ReadOnly = false;
			this.lstOrgGroup.Size = new System.Drawing.Size(196, 327);
			this.lstOrgGroup.TabIndex = 167;
			this.lstOrgGroup.UseDefaultImage = true;
			this.lstOrgGroup.UsePreFocus = false;
			this.lstOrgGroup.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstOrgGroup_FocusedNodeChanged);
			// 
			// lnkAddNewOrgGroup
			// 
			this.lnkAddNewOrgGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkAddNewOrgGroup.AutoSize = true;
			this.lnkAddNewOrgGroup.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lnkAddNewOrgGroup.Location = new System.Drawing.Point(202, 310);
			this.lnkAddNewOrgGroup.Name = "lnkAddNewOrgGroup";
			this.lnkAddNewOrgGroup.Size = new System.Drawing.Size(137, 15);
			this.lnkAddNewOrgGroup.TabIndex = 166;
			this.lnkAddNewOrgGroup.TabStop = true;
			this.lnkAddNewOrgGroup.Text = "Add Custom Group";
			this.lnkAddNewOrgGroup.Visible = false;
			this.lnkAddNewOrgGroup.Click += new System.EventHandler(this.lnkAddNewOrgGroup_Click);
			// 
			// pageMapOrgButtons
			// 
			this.pageMapOrgButtons.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.pageMapOrgButtons.Appearance.Options.UseFont = true;
			this.pageMapOrgButtons.AutoSizeToText = false;
			this.pageMapOrgButtons.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.pageMapOrgButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pageMapOrgButtons.Location = new System.Drawing.Point(0, 327);
			this.pageMapOrgButtons.Name = "pageMapOrgButtons";
			this.pageMapOrgButtons.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
			this.pageMapOrgButtons.ShowHorzBar = false;
			this.pageMapOrgButtons.Size = new System.Drawing.Size(464, 37);
			this.pageMapOrgButtons.TabIndex = 165;
			this.pageMapOrgButtons.UseKeyStroke = true;
			this.pageMapOrgButtons.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageMapOrgButtons_ButtonClick);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl2.Location = new System.Drawing.Point(202, 18);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(89, 15);
			this.labelControl2.TabIndex = 163;
			this.labelControl2.Text = "Group Name : ";
			// 
			// txtGroupName
			// 
			this.txtGroupName.Location = new System.Drawing.Point(297, 16);
			this.txtGroupName.Name = "txtGroupName";
			this.txtGroupName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtGroupName.Properties.Appearance.Options.UseFont = true;
			this.txtGroupName.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtGroupName.Properties.AppearanceDisabled.Options.UseFont = true;
			this.txtGroupName.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtGroupName.Properties.AppearanceFocused.Options.UseFont = true;
			this.txtGroupName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtGroupName.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtGroupName.Properties.MaxLength = 50;
			this.txtGroupName.Properties.ReadOnly = true;
			this.txtGroupName.Size = new System.Drawing.Size(131, 21);
			this.txtGroupName.TabIndex = 162;
			// 
			// tabOrgGroup
			// 
			this.tabOrgGroup.Controls.Add(this.pageOrgGroup1);
			this.tabOrgGroup.Name = "tabOrgGroup";
			this.tabOrgGroup.Size = new System.Drawing.Size(464, 364);
			this.tabOrgGroup.Text = "Org Group";
			// 
			// pageOrgGroup1
			// 
			this.pageOrgGroup1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.pageOrgGroup1.Appearance.Options.UseFont = true;
			this.pageOrgGroup1.AutoScroll = true;
			this.pageOrgGroup1.AutoScrollMinSize = new System.Drawing.Size(450, 300);
			this.pageOrgGroup1.CheckValidation = false;
			this.pageOrgGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageOrgGroup1.Location = new System.Drawing.Point(0, 0);
			this.pageOrgGroup1.Name = "pageOrgGroup1";
			this.pageOrgGroup1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
			this.pageOrgGroup1.Size = new System.Drawing.Size(464, 364);
			this.pageOrgGroup1.TabIndex = 1;
			// 
			// pageButtonsClose
			// 
			this.pageButtonsClose.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.pageButtonsClose.Appearance.Options.UseFont = true;
			this.pageButtonsClose.AutoSizeToText = false;
			this.pageButtonsClose.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.pageButtonsClose.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pageButtonsClose.Location = new System.Drawing.Point(0, 409);
			this.pageButtonsClose.Name = "pageButtonsClose";
			this.pageButtonsClose.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
			this.pageButtonsClose.ShowHorzBar = true;
			this.pageButtonsClose.Size = new System.Drawing.Size(676, 37);
			this.pageButtonsClose.TabIndex = 3;
			this.pageButtonsClose.UseKeyStroke = true;
			this.pageButtonsClose.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtonsClose_ButtonClick);
			// 
			// PageMapOrgGroupPopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerControl1);
			this.Controls.Add(this.pageButtonsClose);
			this.Name = "PageMapOrgGroupPopup";
			this.Size = new System.Drawing.Size(676, 446);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstMapOrgGroups)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpOrgGroupInfo)).EndInit();
			this.grpOrgGroupInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.tabNormal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditMapType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMap.Properties)).EndInit();
			this.tabMapOrgGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstOrgGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
			this.tabOrgGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstMapOrgGroups;
		private System.Windows.Forms.LinkLabel lnkAddNewMapOrgGroup;
		private System.Windows.Forms.LinkLabel lnkDeleteOrgGroup;
		private DevExpress.XtraEditors.GroupControl grpOrgGroupInfo;
		private Teldalia.Client.Shared.Pages.PageButtons pageButtonsClose;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage tabNormal;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraTab.XtraTabPage tabMapOrgGroup;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit txtGroupName;
		private Teldalia.Client.Shared.Pages.PageButtons pageMapOrgButtons;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstOrgGroup;
		private System.Windows.Forms.LinkLabel lnkAddNewOrgGroup;
		private DevExpress.XtraTab.XtraTabPage tabOrgGroup;
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup pageOrgGroup1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEditMap;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit textEditMapType;
	}
}

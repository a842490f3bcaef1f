/*
 * Shows the message send groups from the data model in a list and shows the selected group's
 * details in a tab control whose headers are hidden. The tab control has three pages: a hint when
 * nothing is selected, the detail editor, and a hint when the list is empty. InitConfigPage must
 * run first: it stores the PmodConfigManager that every data property reads, binds the list, and
 * then either starts a new group or picks the right tab. Adding a group docks a second
 * PageMessageGroup over the shared detail page and locks the list, links and OK button. When that
 * page is disposed, its handler restores the shared page and reselects the saved group by ID.
 * Deleting asks for confirmation, deletes through the DataModel and then reselects a neighbouring
 * item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
	/// <summary>
	/// Summary description for PageMessageGroupPopup.
	/// </summary>
	public class PageMessageGroupPopup : Teldalia.Client.ConfigManager.ConfigPageBase, Teldalia.Client.ConfigManager.IConfigPage
	{
		/// <summary>
		/// The values are cast straight to SelectedTabPageIndex, so their order must match the
		/// order of the pages added to tabControlMsgGroup in InitializeComponent: tabNoSelected,
		/// tabMessageGroup, tabEmpty.
		/// </summary>
		private enum MsgGroupTabPages
		{
			NoSelected = 0,
			MessageGroup = 1,
			Empty = 2
		}

		// data fields
		PmodConfigManager				pmodConfigManager;
		
		// for new message group info
		Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMessageGroup pageMessageGroupForNew;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.LinkLabel lnkAddMsgGroup;
		private DevExpress.XtraEditors.ListBoxControl lstMsgGroups;
		private System.Windows.Forms.LinkLabel lnkDeleteMsgGroup;
		private DevExpress.XtraEditors.GroupControl grpMsgGroup;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.SimpleButton butOK;
		private DevExpress.XtraTab.XtraTabControl tabControlMsgGroup;
		private DevExpress.XtraTab.XtraTabPage tabNoSelected;
		private DevExpress.XtraTab.XtraTabPage tabMessageGroup;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
		private Teldalia.Client.Shared.Controls.MultiLineLabel lblTip;
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMessageGroup pageMessageGroup1;
		private DevExpress.XtraTab.XtraTabPage tabEmpty;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl2;
		private Teldalia.Client.Shared.Controls.MultiLineLabel object_2cc8d531_78ed_4c99_88a9_3378bc56742e;
		private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel1;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PageMessageGroupPopup()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
			// With the headers hidden, the user cannot switch pages; only SelectTabPage and
			// AddNewData change the page.
			tabControlMsgGroup.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			
			// This handler is attached here rather than in InitializeComponent, and
			// SelectMsgItemFromList detaches and reattaches it by this same method.
			lstMsgGroups.SelectedIndexChanged += new EventHandler(lstMsgGroups_SelectedIndexChanged);
		}

		public MessageSendGroup SelectedMessageGroup
		{
			get
			{
				// Returns null when nothing is selected.
				return (MessageSendGroup) lstMsgGroups.SelectedItem;
			}
		}
		
		protected PmodConfigManager ConfigManager
		{
			get
			{
				return pmodConfigManager;
			}
		}

		protected Teldalia.Client.Shared.DataModel DataModel
		{
			get
			{
				// pmodConfigManager is null until InitConfigPage runs, so this property and
				// everything built on it are only usable after that call.
				return pmodConfigManager.DataModel;
			}
		}
		
		protected Teldalia.Common.Generic.SortedBindingList<MessageSendGroup> MessageSendGroups
		{
			get
			{
				return DataModel.MessageSendGroups;
			}
		}
		
		#region Event handlers

		private void lnkAddMsgGroup_Click(object sender, System.EventArgs e)
		{
			AddNewData();
		}

		private void lnkDeleteMsgGroup_Click(object sender, System.EventArgs e)
		{
			if (lstMsgGroups.SelectedItem == null)
				return;

			DeleteMessageGroup(lstMsgGroups.SelectedItem as MessageSendGroup);
		}
		
		private void lstMsgGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ControlDisposing reflects the flag set in BeforeDisposeComponents, so selection
			// changes raised during teardown or while the page is hidden do not load any data.
			if (ControlDisposing || !this.Visible)
				return;
				
			SelectTabPage();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
		}
		
		private void pageMessageGroupForNew_Disposed(object sender, System.EventArgs e)
		{
			if (ControlDisposing)
				return;
				
			// The new page's group is read before the reference is dropped, and it is looked up by
			// ID so that the list's own instance is selected.
			MessageSendGroup selGroup = null;
			if (pageMessageGroupForNew.SelectedMessageGroup != null)
				selGroup = MessageSendGroups.FindByID(pageMessageGroupForNew.SelectedMessageGroup.ID);

			grpMsgGroup.Text = Resources.SelectedMessageGroupInformation;
			
			pageMessageGroup1.Visible = true;
			// SelectedTabPage is still tabMessageGroup here, because AddNewData selected it and
			// disabled the list.
			this.tabControlMsgGroup.SelectedTabPage.Controls.Remove(pageMessageGroupForNew);
			
            // The handler is detached before the field is cleared, so the instance keeps no link
            // back to this page.
            pageMessageGroupForNew.Disposed -= new EventHandler(pageMessageGroupForNew_Disposed);
			pageMessageGroupForNew = null;
			
			// If the group was not found or its ID is 0 or less, there is no saved group to
			// select. Because pageMessageGroupForNew is now null, SelectTabPage re-enables the
			// controls.
			if (selGroup == null || selGroup.ID <= 0)
			{
				SelectTabPage();
				return;
			}
			
			// select the new added member
			SelectMsgItemFromList(MessageSendGroups.IndexOf(selGroup));
		}

		private void lstMsgGroups_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (lstMsgGroups.SelectedItem == null)
				return;

			switch (e.KeyCode)
			{
				case Keys.Delete:
					DeleteMessageGroup(lstMsgGroups.SelectedItem as MessageSendGroup);
					break;					
			}
		}
		#endregion
		
		#region Overrides
		protected override void Dispose( bool disposing )
		{
			// The flag is set before any child is disposed, so handlers that fire during disposal,
			// such as pageMessageGroupForNew_Disposed, see it and return early.
			BeforeDisposeComponents(disposing);
			
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			
			base.Dispose(disposing);
		}

		#endregion
		
		#region Methods
		private void BeforeDisposeComponents(bool disposing)
		{
			controlDisposing = disposing;
		}
		
		private void InitDataBindingSource()
		{
			lstMsgGroups.DataSource = MessageSendGroups;
		}

		private void AddNewData()
		{
			// replace display entry page to message group page
			pageMessageGroupForNew = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMessageGroup();
			// The new page is loaded before it is shown. EnableEditControls runs after the field
			// is set, so it takes the locked branch.
			pageMessageGroupForNew.LoadNewData(pmodConfigManager);

			// enable edit controls
			EnableEditControls();
			
			grpMsgGroup.Text = Teldalia.Client.ConfigManager.Properties.Resources.NewMessageGroupInformation;
			
			// The tab is switched first, so the next line adds the new page to tabMessageGroup and
			// not to a hint page.
			tabControlMsgGroup.SelectedTabPageIndex = (int) MsgGroupTabPages.MessageGroup;
			tabControlMsgGroup.SelectedTabPage.Controls.Add(pageMessageGroupForNew);
			
			pageMessageGroupForNew.Dock = DockStyle.Fill;
			pageMessageGroupForNew.BringToFront();
			// The shared detail page is hidden so that only the new-group page shows on the tab.
			pageMessageGroup1.Visible = false;
			
			pageMessageGroupForNew.Disposed += new EventHandler(pageMessageGroupForNew_Disposed);
			
			pageMessageGroupForNew.Focus();
		}
		
		private void LoadMessageGroupData(MessageSendGroup msgGroup)
		{
            pageMessageGroup1.Visible = true;
            pageMessageGroup1.LoadData(pmodConfigManager, msgGroup);
		}

		private void EnableEditControls()
		{
		    // check if there is a new member info page
			if (pageMessageGroupForNew != null)
			{
				// disable selecting other list item
				lnkAddMsgGroup.Enabled = false;
				lnkDeleteMsgGroup.Enabled = false;
				lstMsgGroups.Enabled = false;
				
				// disable ok button
				butOK.Enabled = false;
				
				return;
			}
			
			// enable controls when there is no new member info page
			lnkAddMsgGroup.Enabled = true;
			// Delete is enabled only while a list item is selected.
			lnkDeleteMsgGroup.Enabled = CanDeleteMsgGroup();
			lstMsgGroups.Enabled = true;
			
			// enable ok button
			butOK.Enabled = true;
		}
		
		private bool CanDeleteMsgGroup()
		{
			if (lstMsgGroups.SelectedItem == null)
				return false;
						
			return true;
		}
		
		/// <summary>
		/// Chooses the page in this order: an empty list shows tabEmpty; otherwise no selection
		/// shows tabNoSelected; otherwise tabMessageGroup is shown and the selected group is
		/// loaded. Example: with 3 groups and SelectedItem null, index 0 is chosen.
		/// </summary>
		private void SelectTabPage()
		{
			EnableEditControls();
			
			if (MessageSendGroups.Count <= 0)
			{
				tabControlMsgGroup.SelectedTabPageIndex = (int) MsgGroupTabPages.Empty;
				return;
			}
			
			if (lstMsgGroups.SelectedItem == null)
			{
				tabControlMsgGroup.SelectedTabPageIndex = (int) MsgGroupTabPages.NoSelected;
				return;
			}
			
			tabControlMsgGroup.SelectedTabPageIndex = (int) MsgGroupTabPages.MessageGroup;
			MessageSendGroup selGroup = lstMsgGroups.SelectedItem as MessageSendGroup;
			LoadMessageGroupData(selGroup);
		}

		private void SelectMsgItemFromList(int index)
		{
			// Clearing to -1 while detached, then reattaching, means the final assignment raises
			// the handler even when index equals the old selection, so the detail page is
			// reloaded.
			lstMsgGroups.SelectedIndexChanged -= new EventHandler(lstMsgGroups_SelectedIndexChanged);	// avoid infinite loop
			lstMsgGroups.SelectedIndex = -1;	//clear items from last selection
			lstMsgGroups.SelectedIndexChanged += new EventHandler(lstMsgGroups_SelectedIndexChanged);
			lstMsgGroups.SelectedIndex = index;
		}
		
		/// <summary>
		/// Determines whether character handling is processed after pre-processing is done
		/// </summary>
		/// <param name="keyData">Key pressed</param>
		/// <returns>False if specific characters needs to be skipped</returns>
		protected override bool AfterProcessDialogKey(Keys keyData)
		{
			// While the new-group page holds unsaved changes, returning false for Return and
			// Escape skips them, so neither key acts on the popup.
			if (pageMessageGroupForNew != null && pageMessageGroupForNew.PresentationModel.IsUnsavedChanges)
			{
				switch (keyData)
				{
					case Keys.Return:
					case Keys.Escape:
						return false;
				}
			}
			
			return base.AfterProcessDialogKey(keyData);
		}

		private void DeleteMessageGroup(MessageSendGroup msgGroup)
		{
			if (msgGroup == null)
				return;
			
			// The index is taken before the delete, because afterwards the item is no longer in
			// the list.
			int selIdx = MessageSendGroups.IndexOf(msgGroup);
			
			try
			{
				// If the user answers anything other than Yes, the method returns and the
				// selection is unchanged.
				if (CustomMessageBox.Show(this, 
					string.Format("{0} ({1})", Resources.ConfirmRemoveItem, msgGroup.DisplayText),
					string.Empty,
					Resources.Delete, 
					PageButtonsType.YesNo, 
					MessageBoxIcon.Question) != CustomDialogResult.Yes)
				{
					return;
				}
				
				DataModel.DeleteEntity<MessageSendGroup>(msgGroup.ID);
			}
			catch (Exception ex)
			{
				// On failure the exception is logged and shown, and the selection is left
				// untouched.
				LogWriter.WriteLogEntry(ex);
				CustomMessageBox.Show(this, 
				                      "Can't delete message group.",
				                      ex.ToString(),
				                      "Error", 
				                      MessageBoxButtons.OK, 
				                      MessageBoxIcon.Error);
				return;
			}

			// This keeps the position but stays in range. Example: with 3 groups, deleting index 2
			// leaves Count 2, so index 1 is selected. Deleting the only group gives -1, which
			// clears the selection.
			if (selIdx >= MessageSendGroups.Count)
				selIdx--;
			
			SelectMsgItemFromList(selIdx);
		}
		#endregion
		
		#region Public interfaces
		public void InitConfigPage(PmodConfigManager model)
		{
			pmodConfigManager = model;
			// The list is bound before the count check, so the list shows the current groups
			// whichever branch runs.
			InitDataBindingSource();
			
			// select tab page
			if (MessageSendGroups.Count <= 0)
				AddNewData();
			else
				SelectTabPage();
		}
		
		public void LoadData(MessageSendGroup group)
		{
			// A group that is not in the list gives IndexOf -1, which clears the selection; a null
			// group leaves the selection as it is.
			if (group != null)
				lstMsgGroups.SelectedIndex = MessageSendGroups.IndexOf(group);
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMessageGroupPopup));
            this.lnkAddMsgGroup = new System.Windows.Forms.LinkLabel();
            this.lstMsgGroups = new DevExpress.XtraEditors.ListBoxControl();
            this.lnkDeleteMsgGroup = new System.Windows.Forms.LinkLabel();
            this.grpMsgGroup = new DevExpress.XtraEditors.GroupControl();
            this.tabControlMsgGroup = new DevExpress.XtraTab.XtraTabControl();
            this.tabNoSelected = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.lblTip = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.tabMessageGroup = new DevExpress.XtraTab.XtraTabPage();
            this.pageMessageGroup1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMessageGroup();
            this.tabEmpty = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl2 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstMsgGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMsgGroup)).BeginInit();
            this.grpMsgGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMsgGroup)).BeginInit();
            this.tabControlMsgGroup.SuspendLayout();
            this.tabNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tipLabelControl1.SuspendLayout();
            this.tabMessageGroup.SuspendLayout();
            this.tabEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tipLabelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkAddMsgGroup
            // 
            this.lnkAddMsgGroup.AutoEllipsis = true;
            resources.ApplyResources(this.lnkAddMsgGroup, "lnkAddMsgGroup");
            this.lnkAddMsgGroup.Name = "lnkAddMsgGroup";
            this.lnkAddMsgGroup.TabStop = true;
            this.lnkAddMsgGroup.Click += new System.EventHandler(this.lnkAddMsgGroup_Click);
            // 
            // lstMsgGroups
            // 
            this.lstMsgGroups.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lstMsgGroups.Appearance.Options.UseFont = true;
            this.lstMsgGroups.DisplayMember = "Description";
            resources.ApplyResources(this.lstMsgGroups, "lstMsgGroups");
            this.lstMsgGroups.Name = "lstMsgGroups";
            this.lstMsgGroups.ValueMember = "MessageSendGroupID";
            this.lstMsgGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstMsgGroups_KeyDown);
            // 
            // lnkDeleteMsgGroup
            // 
            this.lnkDeleteMsgGroup.AutoEllipsis = true;
            resources.ApplyResources(this.lnkDeleteMsgGroup, "lnkDeleteMsgGroup");
            this.lnkDeleteMsgGroup.Name = "lnkDeleteMsgGroup";
            this.lnkDeleteMsgGroup.TabStop = true;
            this.lnkDeleteMsgGroup.Click += new System.EventHandler(this.lnkDeleteMsgGroup_Click);
            // 
            // grpMsgGroup
            // 
            this.grpMsgGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grpMsgGroup.AppearanceCaption.Options.UseFont = true;
            this.grpMsgGroup.Controls.Add(this.tabControlMsgGroup);
            resources.ApplyResources(this.grpMsgGroup, "grpMsgGroup");
            this.grpMsgGroup.Name = "grpMsgGroup";
            // 
            // tabControlMsgGroup
            // 
            resources.ApplyResources(this.tabControlMsgGroup, "tabControlMsgGroup");
            this.tabControlMsgGroup.Name = "tabControlMsgGroup";
            this.tabControlMsgGroup.SelectedTabPage = this.tabNoSelected;
            this.tabControlMsgGroup.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabNoSelected,
            this.tabMessageGroup,
            this.tabEmpty});
            // 
            // tabNoSelected
            // 
            this.tabNoSelected.Controls.Add(this.panelControl1);
            this.tabNoSelected.Name = "tabNoSelected";
            resources.ApplyResources(this.tabNoSelected, "tabNoSelected");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tipLabelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.Controls.Add(this.lblTip);
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblTip.Appearance.Options.UseFont = true;
            this.lblTip.Appearance.Options.UseForeColor = true;
            this.lblTip.Appearance.Options.UseTextOptions = true;
            this.lblTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTip.Name = "lblTip";
            // 
            // tabMessageGroup
            // 
            this.tabMessageGroup.Controls.Add(this.pageMessageGroup1);
            this.tabMessageGroup.Name = "tabMessageGroup";
            resources.ApplyResources(this.tabMessageGroup, "tabMessageGroup");
            // 
            // pageMessageGroup1
            // 
            this.pageMessageGroup1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageMessageGroup1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageMessageGroup1, "pageMessageGroup1");
            this.pageMessageGroup1.Name = "pageMessageGroup1";
            // 
            // tabEmpty
            // 
            this.tabEmpty.Controls.Add(this.panelControl2);
            this.tabEmpty.Name = "tabEmpty";
            resources.ApplyResources(this.tabEmpty, "tabEmpty");
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.tipLabelControl2);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // tipLabelControl2
            // 
            this.tipLabelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl2.Appearance.Options.UseBackColor = true;
            this.tipLabelControl2.Appearance.Options.UseFont = true;
            this.tipLabelControl2.AutoMultiLine = false;
            this.tipLabelControl2.Controls.Add(this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e);
            this.tipLabelControl2.Controls.Add(this.multiLineLabel1);
            this.tipLabelControl2.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl2.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl2.LabelForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.tipLabelControl2, "tipLabelControl2");
            this.tipLabelControl2.Name = "tipLabelControl2";
            // 
            // object_2cc8d531_78ed_4c99_88a9_3378bc56742e
            // 
            resources.ApplyResources(this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e, "object_2cc8d531_78ed_4c99_88a9_3378bc56742e");
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Options.UseFont = true;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Options.UseForeColor = true;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Options.UseTextOptions = true;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Name = "object_2cc8d531_78ed_4c99_88a9_3378bc56742e";
            // 
            // multiLineLabel1
            // 
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.multiLineLabel1.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.multiLineLabel1.Appearance.Options.UseFont = true;
            this.multiLineLabel1.Appearance.Options.UseForeColor = true;
            this.multiLineLabel1.Appearance.Options.UseTextOptions = true;
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            // 
            // butOK
            // 
            this.butOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butOK.Appearance.Options.UseFont = true;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            // 
            // PageMessageGroupPopup
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grpMsgGroup);
            this.Controls.Add(this.lnkDeleteMsgGroup);
            this.Controls.Add(this.lstMsgGroups);
            this.Controls.Add(this.lnkAddMsgGroup);
            this.Name = "PageMessageGroupPopup";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.lstMsgGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMsgGroup)).EndInit();
            this.grpMsgGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMsgGroup)).EndInit();
            this.tabControlMsgGroup.ResumeLayout(false);
            this.tabNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tipLabelControl1.ResumeLayout(false);
            this.tabMessageGroup.ResumeLayout(false);
            this.tabEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.tipLabelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Hosts the recording archive settings page: a tree of storage volumes on the left and a tab
 * control on the right whose pages are rebuilt to match the kind of node focused. A
 * PmodRecordingArchive, created on the first LoadData call, supplies the volume tree and raises
 * events that rebind the tree, open or close a waiting dialog and mark network volumes that report
 * errors. Focusing a node calls OnSelectedTreeNode, which rebuilds the tabs only when the node
 * kind changes and then loads the selected tab's subpage. tabPageAll keeps every designed tab page
 * so pages can be removed and added again, and indexes into it by the StorageInfoTabPages values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageRecordingArchive : ConfigPageBase
	{
		#region Members
		/// <summary>
		/// Built lazily by Initialize; null before the first LoadData and again after Uninitialize,
		/// which is how LoadData knows to initialize.
		/// </summary>
		private PmodRecordingArchive pmodRecordingArchive;
		/// <summary>
		/// At most one waiting dialog is kept; the request handler reuses it while its handle
		/// exists and the receive handler closes it.
		/// </summary>
		private WaitingForm waitingForm;

		protected Teldalia.Client.PresentationModel.ConfigManager.PmodRecordingArchive PresentationModel
		{
			get { return pmodRecordingArchive; }
			set
			{
				this.pmodRecordingArchive = value;
			}
		}

		/// <summary>
		/// Raises RearrangedTabPages, declared in the designer part, when it has subscribers.
		/// </summary>
		void OnRearrangeTabPages()
		{
			if (RearrangedTabPages != null)
			{
				RearrangedTabPages(this, EventArgs.Empty);
			}
		}
		#endregion Members

		#region Constructor
		public PageRecordingArchive()
		{
			InitializeComponent();
			#region Remember the first tab pages that are deisgned.
			// Copies the pages in designer order (NoSelected, StorageInformation, RecordingSpace,
			// RecordingOptions), which matches the StorageInfoTabPages values used as indexes, so
			// reordering either one breaks the tab lookup.
			foreach (DevExpress.XtraTab.XtraTabPage tabPage in tabControlModify.TabPages)
			{
				tabPageAll.Add(tabPage);
			}
			#endregion Remember the first tab pages that are deisgned.
		}
		#endregion Constructor

		#region Methods

		#region Initialize / Uninitialize
		private void Initialize(PmodConfigManager model)
		{
			// The same setting both shows the add and delete network folder links and enables
			// network folder support in the model.
			panNetworkFolder.Visible = global::Teldalia.Client.ConfigManager.Properties.Settings.Default.GS_SupportNetworkMedias;
			this.PresentationModel = new PmodRecordingArchive(model);
			PresentationModel.SelectedServerChanged += new System.EventHandler(PresentationModel_SelectedServerChanged);
			PresentationModel.ReceivedStorageInformation += new System.EventHandler(PresentationModel_ReceivedStorageInformation);
			PresentationModel.RequestedStorageInformation += new System.EventHandler(PresentationModel_RequestedStorageInformation);
			PresentationModel.ChangedVolumeView += new System.EventHandler(PresentationModel_ChangedVolumeView);
			PresentationModel.NetworkStorageInformationChanged += new System.EventHandler<VolumeInformationEventArgs>(PresentationModel_NetworkStorageInformationChanged);
			PresentationModel.MessageRaised += new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
			PresentationModel.SupportNetworkFolder = global::Teldalia.Client.ConfigManager.Properties.Settings.Default.GS_SupportNetworkMedias;
			// Checkboxes are shown, but only NetworkDrive nodes accept a check, and group nodes
			// can never take focus.
			this.lstVolumes.ShowCheckBoxes = true;
			this.lstVolumes.DeniedFocusTypes.AddRange(new TeldaliaNodeType[] { TeldaliaNodeType.NormalMediaGroup, TeldaliaNodeType.NetworkMediaGroup, TeldaliaNodeType.GhostMediaGroup });
			this.lstVolumes.AllowedCheckNodeTypes.Add(TeldaliaNodeType.NetworkDrive);
		}
		void Uninitialize()
		{
			// The -= calls remove the handlers because delegates compare equal by target and
			// method, even when newly constructed.
			if (this.PresentationModel != null)
			{
				PresentationModel.SelectedServerChanged -= new System.EventHandler(PresentationModel_SelectedServerChanged);
				PresentationModel.ReceivedStorageInformation -= new System.EventHandler(PresentationModel_ReceivedStorageInformation);
				PresentationModel.RequestedStorageInformation -= new System.EventHandler(PresentationModel_RequestedStorageInformation);
				PresentationModel.ChangedVolumeView -= new System.EventHandler(PresentationModel_ChangedVolumeView);
				PresentationModel.NetworkStorageInformationChanged -= new System.EventHandler<VolumeInformationEventArgs>(PresentationModel_NetworkStorageInformationChanged);
				PresentationModel.MessageRaised -= new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
				PresentationModel.Dispose();
				PresentationModel = null;
			}
		}
		#endregion Initialize / Uninitialize

		#region Disposing
		protected override void Dispose(bool disposing)
		{
			// Runs first so ControlDisposing is set before child controls go away, which makes the
			// tree and tab handlers return early during teardown.
			this.BeforeDisposeComponents(disposing);

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void BeforeDisposeComponents(bool disposing)
		{
			this.ControlDisposing = disposing;
			if (disposing)
			{
				#region TabPages
				// Every stored page is disposed, including pages currently removed from the tab
				// control, which are no longer children and would not be disposed with it.
				foreach (DevExpress.XtraTab.XtraTabPage page in tabPageAll)
				{
					page.Dispose();
				}
				tabPageAll.Clear();
				#endregion TabPages
			}
			Uninitialize();
		}
		#endregion Disposing

		#region Data loader
		/// <summary>
		/// Rebinds the tree for a newly selected server and focuses the first entry of VolumeView
		/// when there is one.
		/// </summary>
		void InitDataBindingSource()
		{
			//Binding tree view
			RefreshVolumeTree(false);
			if (this.PresentationModel.VolumeView.Count > 0)
			{
				// Focus is cleared with the handler detached so that focusing the first item is a
				// real change and the reattached handler sees it.
				this.lstVolumes.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstVolumes_FocusedNodeChanged);
				this.lstVolumes.FocusedNode = null;
				this.lstVolumes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstVolumes_FocusedNodeChanged);
				lstVolumes.FocusNodeByData(this.PresentationModel.VolumeView[0]);
			}
		}
		/// <summary>
		/// The handler is detached while the data source is replaced so rebinding does not rebuild
		/// tabs repeatedly; keepStatus is passed straight to CustomRefreshDataSource.
		/// </summary>
		void RefreshVolumeTree(bool keepStatus)
		{
			this.lstVolumes.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstVolumes_FocusedNodeChanged);
			this.lstVolumes.TreeData = this.PresentationModel.VolumeView;
			this.lstVolumes.CustomRefreshDataSource(keepStatus);
			this.lstVolumes.ExpandAll();
			#region Net
			this.lstVolumes.DeniedFocusNodes.Clear();
			foreach (VolumeInformation volume in this.PresentationModel.NetworkMedias)
			{
				// A network media with a total size of zero or less cannot be focused; for example
				// a folder reporting 0 bytes stays in the tree but cannot be selected.
				if (volume.TotalSize <= 0)
				{
					lstVolumes.DeniedFocusNodes.Add(volume);
				}
			}
			#endregion Net
			lstVolumes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstVolumes_FocusedNodeChanged);
			// Resyncs the tabs with whatever node ended up focused after the rebind, without
			// forcing a rebuild.
			OnSelectedTreeNode((lstVolumes.FocusedDataRecord as ITeldaliaTreeNode), false);
		}
		#endregion Data loader

		#region Display Information
		/// <summary>
		/// The node last passed to OnSelectedTreeNode, compared with the next one to decide whether
		/// the tab set must change.
		/// </summary>
		ITeldaliaTreeNode selectedTreeNode;
		void OnSelectedTreeNode(ITeldaliaTreeNode treeNode, bool force)
		{
			if (!force)
			{
				// Because && binds tighter than ||, this is true when exactly one of the old and
				// new nodes is null, for example when focus moves from nothing to a drive.
				if ((this.selectedTreeNode != null) && (treeNode == null) ||
				(this.selectedTreeNode == null) && (treeNode != null))
				{
					RearrangeTabPages(treeNode);
				}
				else if ((this.selectedTreeNode != null) && (treeNode != null))
				{
					// Nodes of the same kind share the same tabs, so moving from one FixedDrive to
					// another keeps the current tabs and only reloads data.
					if (this.selectedTreeNode.GetNodeType() != treeNode.GetNodeType())
					{
						RearrangeTabPages(treeNode);
					}
				}
			}
			else
			{
				RearrangeTabPages(treeNode);
			}
			OnSelectedTabPage();
			this.selectedTreeNode = treeNode;
		}
		void OnSelectedTabPage()
		{
			// Selects the subpage by looking up the selected page's position in tabPageAll, not in
			// the tab control, whose page list changes.
			switch (this.tabPageAll.IndexOf(tabControlModify.SelectedTabPage))
			{
				case (int)StorageInfoTabPages.NoSelected:// No Selected
					break;
				case (int)StorageInfoTabPages.StorageInformation:// Storage Information
					pageVolumeInformation.LoadData((lstVolumes.FocusedDataRecord as VolumeInformation));
					break;
				case (int)StorageInfoTabPages.RecordingSpace:// Recoding Space
					ITeldaliaTreeNode node = (lstVolumes.FocusedDataRecord as ITeldaliaTreeNode);
					string volumeName = "";
					// Drive nodes supply their own Name; a ghost volume is a GroupNode whose Tag
					// holds the name; any other type leaves the name empty.
					switch (node.GetNodeType())
					{
						case TeldaliaNodeType.NetworkDrive:
						case TeldaliaNodeType.RemovableDrive:
						case TeldaliaNodeType.FixedDrive:
						case TeldaliaNodeType.UndefinedDrive:
						case TeldaliaNodeType.RamDrive:
							volumeName = (node as VolumeInformation).Name;
							break;
						case TeldaliaNodeType.GhostVolumeInformation:
							volumeName = (string)((node as GroupNode).Tag);
							break;
					}
					pageRecordingSpace1.LoadData(this.PresentationModel, volumeName, lstVolumes.FocusedDataRecord as VolumeInformation, this.PresentationModel.SelectedServer);
					break;
				case (int)StorageInfoTabPages.RecordingOptions:// Recoding Options
					pageRecordingOptions.LoadData(this.PresentationModel, this.PresentationModel.SelectedServer);
					break;
				default:
					break;
			}
		}
		#endregion Display Information

		#region Tab Pages
		void RearrangeTabPages(ITeldaliaTreeNode treeNode)
		{
			// Detached so that clearing and adding pages does not call OnSelectedTabPage while the
			// set is incomplete; callers load the page afterwards.
			this.tabControlModify.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlModify_SelectedPageChanged);
			this.tabControlModify.BeginUpdate();
			this.tabControlModify.TabPages.Clear();
			if (treeNode == null)
			{
				// With nothing focused only the NoSelected page is shown, with headers hidden and
				// a flat style so it reads as a plain panel.
				tabControlModify.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
				tabControlModify.PaintStyleName = "Flat";
				this.tabControlModify.TabPages.Add(this.tabPageAll[(int)StorageInfoTabPages.NoSelected]);
			}
			else
			{
				tabControlModify.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
				tabControlModify.PaintStyleName = "Default";
				switch (treeNode.GetNodeType())
				{
					case TeldaliaNodeType.AllMediaGroup:// Recording Options
						this.tabControlModify.TabPages.Add(this.tabPageAll[(int)StorageInfoTabPages.RecordingOptions]);
						break;
					case TeldaliaNodeType.NetworkDrive:
					case TeldaliaNodeType.RemovableDrive:
					case TeldaliaNodeType.FixedDrive:
					case TeldaliaNodeType.UndefinedDrive:
					case TeldaliaNodeType.RamDrive:
						this.tabControlModify.TabPages.Add(this.tabPageAll[(int)StorageInfoTabPages.StorageInformation]);
						// A drive always gets Storage Information and gets Recording Space only
						// when its total size is above zero; a drive reporting 0 bytes shows a
						// single tab.
						if ((treeNode as VolumeInformation).TotalSize > 0)
						{   // Network Media 처리
							this.tabControlModify.TabPages.Add(this.tabPageAll[(int)StorageInfoTabPages.RecordingSpace]);
						}
						break;
					case TeldaliaNodeType.GhostVolumeInformation:
						#region Volume
						this.tabControlModify.TabPages.Add(this.tabPageAll[(int)StorageInfoTabPages.RecordingSpace]);
						#endregion Volume
						break;
					// Node types not listed, such as the media groups that cannot take focus,
					// leave the tab control empty.
					default:
						break;
				}
			}
			this.tabControlModify.EndUpdate();
			this.tabControlModify.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlModify_SelectedPageChanged);
		}

		#endregion Tab Pages

		#region 1. public void LoadData(PmodConfigManager model,Server server)
		public void LoadData(PmodConfigManager model, Server server)
		{
			if (this.PresentationModel == null)
			{
				Initialize(model);
			}

			// Forces the empty NoSelected view before the model loads, so tabs from a previous
			// server are not shown meanwhile.
			OnSelectedTreeNode(null, true);
			this.PresentationModel.LoadData(server);
		}

		#endregion 1. public void LoadData(PmodConfigManager model,Server server)

		#region PresentationModel Events
		/// <summary>
		/// Marshals to the UI thread when raised elsewhere and shows only the first message in the
		/// event's list.
		/// </summary>
		void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised), sender, e);
				return;
			}
			e.Messages[0].ShowMessageBox(this);
		}
		/// <summary>
		/// Process the event after changing Selected server
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void PresentationModel_SelectedServerChanged(object sender, EventArgs e)
		{
			InitDataBindingSource();
		}

		void PresentationModel_ReceivedStorageInformation(object sender, EventArgs e)
		{
			// Data may arrive on a worker thread, so the handler re-invokes itself on the UI
			// thread before touching controls.
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_ReceivedStorageInformation), sender, e);
				return;
			}
			// If no waiting dialog is showing, the event is ignored and the current tab is not
			// reloaded.
			if ((this.waitingForm == null) || !this.waitingForm.IsHandleCreated)
			{
				return;
			}
			this.waitingForm.Close();
			OnSelectedTabPage();
		}
		void PresentationModel_RequestedStorageInformation(object sender, EventArgs e)
		{
			// A second request while the dialog is open reuses the existing one instead of
			// stacking dialogs.
			if ((this.waitingForm != null) && this.waitingForm.IsHandleCreated)
			{
				return;
			}
			this.waitingForm = new WaitingForm();
			// Clicking the dialog's button cancels the pending storage information request in the
			// model.
			this.waitingForm.ButtonClicked += new WaitingForm.ButtonClickedEventHandler(waitingForm_ButtonClicked);
			this.waitingForm.WaitingPeriod = 10;
			this.waitingForm.VisibleButtons = false;
			this.waitingForm.CaptionText = Teldalia.Client.ConfigManager.Properties.Resources.WaitingStorageInformationCaption;
			this.waitingForm.ContentsText = Teldalia.Client.ConfigManager.Properties.Resources.WaitingStorageInformationContent;
			this.waitingForm.DefaultResult = DialogResult.Cancel;
			this.waitingForm.ShowToCenter(this);
			this.waitingForm.Focus();

		}
		/// <summary>
		/// Keeps the tree's focus and expansion state when the model reports a changed volume view.
		/// </summary>
		void PresentationModel_ChangedVolumeView(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_ChangedVolumeView), sender, e);
				return;
			}
			RefreshVolumeTree(true);
		}
		void PresentationModel_NetworkStorageInformationChanged(object sender, VolumeInformationEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new System.EventHandler<VolumeInformationEventArgs>(PresentationModel_NetworkStorageInformationChanged), sender, e);
				return;
			}
			// The node is looked up before the list changes so the finally block can repaint it,
			// even on the early returns.
			DevExpress.XtraTreeList.Nodes.TreeListNode node = this.lstVolumes.FindNodeByData(e.VolumeInformation);
			try
			{
				// A volume with an error message becomes unfocusable, and one whose error clears
				// can be focused again; the Contains checks skip repeated reports that change
				// nothing.
				if (e.VolumeInformation.HaveErrorMessage)
				{
					if (lstVolumes.DeniedFocusNodes.Contains(e.VolumeInformation))
					{
						return;
					}
					lstVolumes.DeniedFocusNodes.Add(e.VolumeInformation);
				}
				else
				{
					if (!lstVolumes.DeniedFocusNodes.Contains(e.VolumeInformation))
					{
						return;
					}
					lstVolumes.DeniedFocusNodes.Remove(e.VolumeInformation);
				}
			}
			finally
			{
				if (node != null)
				{
					// Repainting lets QueryNodeSelectImage swap the node's icon to match the new
					// error state.
					lstVolumes.InvalidateNode(node);
				}
			}
		}


		#endregion PresentationModel Events

		#region Form Events
		void waitingForm_ButtonClicked(object sender, WaitingForm.ButtonClickedEventArgs e)
		{
			this.PresentationModel.CancelRefreshStorageInformation();
		}
		private void butRefreshInfo_Click(object sender, EventArgs e)
		{
			this.PresentationModel.RefreshStorageInformation();
		}
		private void lstVolumes_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			// Focus changes while hidden or disposing are ignored, so the tabs are not rebuilt for
			// a page that is not shown.
			if ((!this.Visible) || this.ControlDisposing)
			{
				return;
			}
			OnSelectedTreeNode(lstVolumes.FocusedDataRecord as ITeldaliaTreeNode, false);
		}
		private void lstVolumes_QueryNodeSelectImage(object sender, QueryNodeImageEventArgs e)
		{
			if ((!this.Visible) || this.ControlDisposing)
			{
				return;
			}
			VolumeInformation volume = this.lstVolumes.GetDataRecordByNode(e.Node) as VolumeInformation;
			// Nodes that are not volumes, or volumes without an error, keep their default image.
			if ((volume == null) || !volume.HaveErrorMessage)
			{
				return;
			}
			e.Image = imageCollection1.Images[0];
		}
		private void lnkNetworkFolder_Click(object sender, EventArgs e)
		{
			PopupForm popup = new PopupForm();
			PageNetworkFolder networkFolder = new PageNetworkFolder();
			networkFolder.LoadNewData(PresentationModel.ConfigManager, PresentationModel.SelectedServer);
			popup.Text = Teldalia.Client.ConfigManager.Properties.Resources.AddNewNetworkFolder;
			popup.LoadConfigPage(networkFolder);
			// Storage information is refreshed only when the dialog closes with OK, so the new
			// folder appears in the tree.
			if (popup.ShowDialog() == DialogResult.OK)
			{
				this.PresentationModel.RefreshStorageInformation();
			}
			popup.Dispose();
		}
		private void tabControlModify_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (this.ControlDisposing)
			{
				return;
			}
			OnSelectedTabPage();
		}

		private void lstVolumes_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.ControlDisposing)
			{
				return;
			}
			// Hit-tests the current mouse position, and shows the volume's error message as a
			// tooltip only while the pointer is over the cell of a volume that has one.
			DevExpress.XtraTreeList.TreeListHitInfo hitInfo = lstVolumes.CalcHitInfo(this.lstVolumes.PointToClient(MousePosition));
			VolumeInformation volume = this.lstVolumes.GetDataRecordByNode(hitInfo.Node) as VolumeInformation;
			if (hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell)
			{
				toolTipController1.HideHint();
				return;
			}
			if ((volume == null) || !volume.HaveErrorMessage)
			{
				toolTipController1.HideHint();
				return;
			}
			toolTipController1.ShowHint(volume.ErrorMessage, global::Teldalia.Client.ConfigManager.Properties.Resources.Media, MousePosition);
		}
		private void lnkDeleteNetworkFolder_Click(object sender, EventArgs e)
		{
			// With nothing checked the click does nothing; checked items that are not
			// VolumeInformation are skipped when the list is built.
			if (this.lstVolumes.CheckedItems.Count <= 0)
			{
				return;
			}
			List<NetworkDrive> networkFolders = new List<NetworkDrive>();
			StringBuilder infoMessage = new StringBuilder();
			foreach (ITeldaliaTreeNode treeNode in this.lstVolumes.CheckedItems)
			{
				if (treeNode is VolumeInformation)
				{
					if (infoMessage.Length > 0) infoMessage.Append("\r\n");
					infoMessage.Append(treeNode.DisplayText);
					networkFolders.Add((treeNode as VolumeInformation).NetworkDrive);
				}
			}
			// Two or more folders put the names, one per line, in the message details; a single
			// name, or none if no checked item was a volume, goes in parentheses after the prompt.
			if (networkFolders.Count > 1)
			{
				if (CustomMessageBox.Show(this, Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem, infoMessage.ToString(),
					Teldalia.Client.ConfigManager.Properties.Resources.Delete, PageButtonsType.YesNo, MessageBoxIcon.Question) != CustomDialogResult.Yes)
				{
					return;
				}
			}
			else
			{
				if (CustomMessageBox.Show(this, string.Format("{0} ({1})", Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem, infoMessage.ToString()),
					string.Empty, Teldalia.Client.ConfigManager.Properties.Resources.Delete, PageButtonsType.YesNo, MessageBoxIcon.Question) != CustomDialogResult.Yes)
				{
					return;
				}
			}
			this.PresentationModel.DeleteNetworkFolders(networkFolders);
		}
		private void lstVolumes_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ControlDisposing)
			{
				return;
			}
			// The delete link is enabled only while at least one item is checked.
			this.lnkDeleteNetworkFolder.Enabled = (this.lstVolumes.CheckedItems.Count > 0);
		}
		#endregion Form Events

		#endregion Methods
	}
}

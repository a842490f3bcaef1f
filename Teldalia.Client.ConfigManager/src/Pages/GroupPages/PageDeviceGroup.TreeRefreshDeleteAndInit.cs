/*
 * Drives the device-group page's tree. It switches between view types, reloads the active tree
 * list while keeping its expansion state, deletes or disables the selected nodes after the user
 * confirms, jumps to the view that shows a given node, and opens dialogs that add devices or show
 * server information. ChangeViewType records the new view in curViewType, sets the wizard page and
 * button captions, and then calls RefreshTreeList, which binds the list chosen by
 * GetActiveTreeDatas. SelectTreeNode may call ChangeViewType before it focuses a node, so the
 * focus lands on the refreshed tree. Initialize subscribes the presentation-model and
 * popup-handler events that Uninitialize removes again, and BeforeDisposeComponents runs
 * Uninitialize during teardown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
	/// <summary>
	/// Controls
	/// </summary>
	public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
	{
		#region Methods

		/// <summary>
		/// Rebinds ActiveTreeList to the data for curViewType. If the list already had data, its
		/// expansion state is restored afterwards; otherwise only the first level is expanded. It
		/// ends by calling OnTreeNodeSelected with the focused node, so the rest of the page
		/// matches the tree. Each Check call records a timing point in the surrounding
		/// PerformanceChecker.
		/// </summary>
		private void RefreshTreeList()
		{
			using (PerformanceChecker performanceChecker = new PerformanceChecker("RefreshTreeList"))
			{
				treeListControllerEx1.SetTreeList(ActiveTreeList, false);
				// Tree structure is preserved in every view except DeviceModelView and SystemView.
				treeListControllerEx1.PreserveTreeStructure =
					curViewType != TeldaliaViewType.DeviceModelView &&
					curViewType != TeldaliaViewType.SystemView;

				performanceChecker.Check();

				// save current expanded status if treelist has data
				TreeStatusData? treeStatusData = null;
				// Status is saved only when the tree already holds data. A null treeStatusData
				// later marks a first load, which expands level 0 instead of restoring a saved
				// state.
				if (ActiveTreeList.TreeData != null)
				{
					treeStatusData = ActiveTreeList.SaveTreeStatus();
				}

				// The focus handler is detached while TreeData is replaced and status is restored,
				// so those steps do not reach treeList_FocusedNodeChanged. It is attached again
				// before OnTreeNodeSelected is called explicitly once at the end.
				ActiveTreeList.FocusedNodeChanged -= treeList_FocusedNodeChanged;

				ActiveTreeList.TreeData = GetActiveTreeDatas();

				performanceChecker.Check();

				switch (curViewType)
				{
					case TeldaliaViewType.DeviceModelView:
						// On a first load in DeviceModelView, the top level is expanded only when
						// the product type is known; with Unknown the tree stays collapsed.
						if (treeStatusData == null && PresentationModel.DataModel.SystemSettings.General_ProductTypeEnum != ProductTypeEnum.Unknown)
						{
							ActiveTreeList.ExpandByLevel(0);
						}
						break;

					case TeldaliaViewType.SystemCustomGroupView:
						// The custom-group view also rebuilds the secondary tree
						// treeParentDevices, with its own saved and restored status. Its nodes are
						// the Server of each storage server, and a storage server whose Server is
						// null is skipped.
						TreeStatusData treeStatusDataServices = treeParentDevices.SaveTreeStatus();

						// The selection handler is off only while TreeData is swapped, and it is
						// attached again before RestoreTreeStatus runs on this tree.
						treeParentDevices.SelectionChanged -= treeParentDevices_SelectionChanged;

						List<ITeldaliaTreeNode> nodes = new List<ITeldaliaTreeNode>();

						foreach (StorageServer storageServer in DataModel.StorageServers)
						{
							if (storageServer.Server != null) nodes.Add(storageServer.Server);
						}

						treeParentDevices.TreeData = nodes;
						treeParentDevices.SelectionChanged += treeParentDevices_SelectionChanged;
						treeParentDevices.RestoreTreeStatus(treeStatusDataServices);

						if (treeStatusData == null)
						{
							ActiveTreeList.ExpandByLevel(0);
						}
						break;

					default:
						if (treeStatusData == null)
						{
							ActiveTreeList.ExpandByLevel(0);
						}
						break;
				}

				// restore saved expanded status of treelist
				if (treeStatusData != null)
				{
					// The restore runs after the view-specific setup above, so a saved state takes
					// the place of the default level-0 expansion.
					ActiveTreeList.RestoreTreeStatus(treeStatusData);
				}

				ActiveTreeList.FocusedNodeChanged += treeList_FocusedNodeChanged;

				performanceChecker.Check();

				// Offline devices are refreshed only in SystemView and DeviceModelView, the two
				// views that both bind DataModel.DeviceView.
				switch (curViewType)
				{
					case TeldaliaViewType.SystemView:
					case TeldaliaViewType.DeviceModelView:
						this.RefreshOfflineDevices(true);
						break;
				}

				// update form
				this.OnTreeNodeSelected(ActiveTreeList.FocusedNode);
			}
		}

		/// <summary>
		/// Maps curViewType to the list used as tree data. SystemView and DeviceModelView share
		/// DeviceView. DeviceNameView gets the devices sorted ascending by device name. DeviceView,
		/// UserRoleView, MacroAlarmView and None fall to the default and return null.
		/// </summary>
		private IList GetActiveTreeDatas()
		{
			switch (curViewType)
			{
				case TeldaliaViewType.SystemCustomGroupView:
					return DataModel.SystemCustomGroupView;

				case TeldaliaViewType.SystemView:
				case TeldaliaViewType.DeviceModelView:
					return DataModel.DeviceView;

				case TeldaliaViewType.ControlServerView:
					return DataModel.ControlServerView;

				case TeldaliaViewType.InteropServerView:
					return DataModel.InteropServerView;

				case TeldaliaViewType.SystemSiteView:
					return DataModel.SystemSiteView;

				case TeldaliaViewType.DeviceNameView:
					return DataModel.Devices.Sort(EntityField.Device_DeviceName, System.ComponentModel.ListSortDirection.Ascending);

				default:
					return null;
			}
		}

		/// <summary>
		/// Reads curViewType rather than the viewType parameter; ChangeViewType passes curViewType,
		/// so both hold the same value. Each lookup passes the button's current caption as the
		/// second argument. The edit button is always set to EditSite, while the control-server and
		/// interop-server views leave the add and delete captions as they were.
		/// </summary>
		private void UpdateButtonTexts(TeldaliaViewType viewType)
		{
			barButtonEditDevices.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("EditSite", barButtonEditDevices.Caption);
			switch (curViewType)
			{
				case TeldaliaViewType.SystemCustomGroupView:
					wizard1.PageIndex = (int)TabTreePages.PageOrgAll;
					barButtonAddItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("AddNewGroup", barButtonAddItem.Caption);
					barButtonDeleteItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("DeleteGroup", barButtonDeleteItem.Caption);
					break;

				case TeldaliaViewType.SystemView:
				case TeldaliaViewType.DeviceModelView:
					barButtonAddItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("AddNewSite", barButtonAddItem.Caption);
					barButtonDeleteItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("DeleteSite", barButtonDeleteItem.Caption);
					break;

				case TeldaliaViewType.ControlServerView:
					wizard1.PageIndex = (int)TabTreePages.PageControlServer;
					break;

				case TeldaliaViewType.InteropServerView:
					wizard1.PageIndex = (int)TabTreePages.PageInteropServer;
					break;

				case TeldaliaViewType.SystemSiteView:
					wizard1.PageIndex = (int)TabTreePages.PageLocations;
					barButtonAddItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("AddNewProfile", barButtonAddItem.Caption);
					barButtonDeleteItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("DeleteProfile", barButtonDeleteItem.Caption);
					break;

				case TeldaliaViewType.DeviceNameView:
					wizard1.PageIndex = (int)TabTreePages.PageDeviceNames;
					barButtonAddItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("AddNewSite", barButtonAddItem.Caption);
					barButtonDeleteItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("DeleteSite", barButtonDeleteItem.Caption);
					break;

				case TeldaliaViewType.DeviceView:
				case TeldaliaViewType.UserRoleView:
				case TeldaliaViewType.MacroAlarmView:
					break;
			}
			
		}

		/// <summary>
		/// Does nothing when the view is unchanged, so switching to the current view does not
		/// reload the tree. Any open customization form is destroyed while curViewType still holds
		/// the old view.
		/// </summary>
		private void ChangeViewType(TeldaliaViewType viewType)
		{
			if (this.curViewType == viewType) return;

			if (ActiveTreeList.CustomizationForm != null)
			{
				ActiveTreeList.DestroyCustomization();
			}

			this.curViewType = viewType;

			// The popup handler learns the new view before the tree is refreshed, so menus opened
			// afterwards match it.
			this.systemPopupHandler.RelatedViewType = viewType;

			switch (curViewType)
			{
				case TeldaliaViewType.SystemCustomGroupView:
					wizard1.PageIndex = (int)TabTreePages.PageOrgAll;
					this.barNodeManage.Visible = true;
					break;

				case TeldaliaViewType.SystemView:
				case TeldaliaViewType.DeviceModelView:
					wizard1.PageIndex = (int)TabTreePages.PageSystem;
					this.barNodeManage.Visible = true;
					break;

				case TeldaliaViewType.ControlServerView:
					wizard1.PageIndex = (int)TabTreePages.PageControlServer;
					// ControlServerView hides the node-management bar only for the package type;
					// otherwise the bar keeps its earlier visibility. DeviceView, UserRoleView and
					// MacroAlarmView change neither the page nor the bar.
					if (PresentationModel.DataModel.SystemSettings.General_IsPackageType == true)
					{
						this.barNodeManage.Visible = false;
					}
					break;

				case TeldaliaViewType.InteropServerView:
					wizard1.PageIndex = (int)TabTreePages.PageInteropServer;
					this.barNodeManage.Visible = true;
					break;

				case TeldaliaViewType.SystemSiteView:
					wizard1.PageIndex = (int)TabTreePages.PageLocations;
					this.barNodeManage.Visible = true;
					break;

				case TeldaliaViewType.DeviceView:
					break;

				case TeldaliaViewType.DeviceNameView:
					wizard1.PageIndex = (int)TabTreePages.PageDeviceNames;
					this.barNodeManage.Visible = true;
					break;

				case TeldaliaViewType.UserRoleView:
					break;

				case TeldaliaViewType.MacroAlarmView:
					break;
			}

			if (PresentationModel.DataModel.SystemSettings.Config_UseTextButtonInGroup)
			{
				UpdateButtonTexts(this.curViewType);
			}
			// The refresh always comes last, after the page index and captions are set for the new
			// view.
			this.RefreshTreeList();
		}

		private void ShowServerInfo()
		{
			// Only a focused storage server opens the information dialog; other node types do
			// nothing.
			List<TeldaliaBase> selectedItems = GetSelectedItems<TeldaliaBase>(ActiveTreeList);
			ITeldaliaTreeNode treeNode = ActiveTreeList.FocusedDataRecord as ITeldaliaTreeNode;
			// Builds the information from the storage server's StorageServerInfo string and adds
			// device counts from the data model. Any exception during these steps is logged with
			// its message, and no dialog is shown.
			if (treeNode.GetNodeType() == TeldaliaNodeType.StorageServer)
			{
				string strServerInfo;
				ServerLocalInformation localInformation = null;
				try
				{
					strServerInfo = ((Server)treeNode).StorageServer.StorageServerInfo;
					localInformation = ServerLocalInformation.GetServerInformation(strServerInfo);
					localInformation.SetDeviceCount(((Server)treeNode).StorageServer, PresentationModel.DataModel);
				}
				catch (Exception ex)
				{
					LogWriter.WriteLogEntry(ex.Message);
					return;
				}

				ServerInformationForm serverInfoForm = new ServerInformationForm();
				serverInfoForm.LoadData(localInformation);
				serverInfoForm.StartPosition = FormStartPosition.CenterScreen;
				// Shown modally and disposed once the user closes it.
				serverInfoForm.ShowDialog();
				serverInfoForm.Dispose();
			}
		}

		//计算机信息
		private void ShowAllServerInfo()
		{
			// Unlike ShowServerInfo, this form is modeless and TopMost and is not disposed here.
			// Each call creates a new form.
			AllServerInformationForm allServerInformation = new AllServerInformationForm();

			allServerInformation.LoadData(PresentationModel.DataModel);

			allServerInformation.StartPosition = FormStartPosition.CenterScreen;
			allServerInformation.TopMost = true;
			allServerInformation.Show();
		}
		/// <summary>
		/// Walks the selection backwards so that RemoveAt(i) never shifts items still to be
		/// visited. Undeletable items are removed from the list: a gateway interop server, a
		/// media-control or storage server with child devices, an LPR server under a bundle
		/// licence, and any node type not listed. Recordable devices are gathered in
		/// devicesForDisable so the user can choose to disable them instead of deleting them.
		/// </summary>
		private void DeleteSelectedNode()
		{
			List<TeldaliaBase> selectedItems = this.GetSelectedItems<TeldaliaBase>(ActiveTreeList);
			List<Device> devicesForDisable = new List<Device>();
			StringBuilder sbItems = new StringBuilder();

			for (int i = selectedItems.Count - 1; i >= 0; i--)
			{
				string deleteText = string.Empty;
				ITeldaliaTreeNode node = selectedItems[i] as ITeldaliaTreeNode;
				switch (node.GetNodeType())
				{
					case TeldaliaNodeType.InteropServer:
						if (!(node as Server).IsGatewayBRANELOR)
						{
							deleteText = node.DisplayText;
						}
						else
						{
							// A cannot-delete message is written only when the list holds at most
							// one item at that moment. For example, a lone gateway server gives
							// Count 1, so the text becomes "MsgCannotDelete (name)", the item is
							// removed, and the error box below shows that text.
							if (selectedItems.Count <= 1)
							{
								deleteText = string.Format("{0} ({1})", Teldalia.Client.ConfigManager.Properties.Resources.MsgCannotDelete, node.DisplayText);
							}
							selectedItems.RemoveAt(i);
						}
						break;

					case TeldaliaNodeType.MediaControlServer:
					case TeldaliaNodeType.StorageServer:
						if (!(((Server)node).StorageServer.HasChildDevices))
						{
							deleteText = node.DisplayText;
						}
						else
						{
							if (selectedItems.Count <= 1)
							{
								deleteText = string.Format("{0} ({1})", Teldalia.Client.ConfigManager.Properties.Resources.MsgCannotDelete, node.DisplayText);
							}
							selectedItems.RemoveAt(i);
						}
						break;

					case TeldaliaNodeType.LPRServer:
						if (!(DataModel.LicenseManager.IsBundle))
						{
							deleteText = node.DisplayText;
						}
						else
						{
							if (selectedItems.Count <= 1)
							{
								deleteText = string.Format("{0} ({1})", Teldalia.Client.ConfigManager.Properties.Resources.MsgCannotDelete, node.DisplayText);
							}
							selectedItems.RemoveAt(i);
						}
						break;

					case TeldaliaNodeType.IPCamera:
					case TeldaliaNodeType.VideoServer:
						Device device = node as Device;
						deleteText = node.DisplayText;
						// An IP camera or video server is a disable candidate only if it can be
						// recorded.
						if (device.CanItBeRecorded())
						{
							devicesForDisable.Add(device);
						}
						break;

					case TeldaliaNodeType.DVR:
					case TeldaliaNodeType.AVR:
						Device analog = node as Device;
						deleteText = node.DisplayText;
						// A DVR or AVR is added once, as the parent device, as soon as any child
						// camera's device can be recorded; the break stops duplicates.
						foreach (Camera camera in analog.ChildCameras)
						{
							if (camera.Device.CanItBeRecorded())
							{
								devicesForDisable.Add(analog);
								break;
							}
						}
						break;

					case TeldaliaNodeType.Undefined:
					case TeldaliaNodeType.CustomGroup:
					case TeldaliaNodeType.TopCustomGroup:
					case TeldaliaNodeType.Site:
					case TeldaliaNodeType.SiteGroup:
					case TeldaliaNodeType.TopSiteGroup:
					case TeldaliaNodeType.AnalogCamera:
					case TeldaliaNodeType.Relay:
					case TeldaliaNodeType.Sensor:
					case TeldaliaNodeType.AudioIn:
						deleteText = node.DisplayText;
						break;

					default:
						selectedItems.RemoveAt(i);
						deleteText = string.Empty;
						break;
				}

				// Because the loop runs backwards, each name is prepended with a CRLF, so the
				// final text lists the items in their original selection order.
				if (sbItems.Length <= 0)
				{
					sbItems.Append(deleteText);
				}
				else
				{
					sbItems.Insert(0, "\r\n");
					sbItems.Insert(0, deleteText);
				}
			}

			// if no items removed
			if (selectedItems.Count <= 0)
			{
				// When nothing is left to delete, the collected text is shown as an error only if
				// there is any, and the method returns without deleting.
				if (sbItems.Length > 0)
				{
					CustomMessageBox.Show(this, sbItems.ToString(), 
						string.Empty,
						Client.ConfigManager.Properties.Resources.Delete, 
						PageButtonsType.OK, 
						MessageBoxIcon.Error);
				}
				return;
			}

			// if having devices
			if (devicesForDisable.Count > 0)
			{
				// With recordable devices the prompt has three choices. Yes clears
				// devicesForDisable, so everything is deleted. No takes those devices out of the
				// deletion and disables them instead. Cancel aborts. For several items the names
				// go in the second argument; for one item the name is placed inline.
				CustomDialogResult doDelete = CustomDialogResult.Cancel;
				if (selectedItems.Count > 1)
				{
					doDelete = CustomMessageBox.Show(this,
						string.Format("{0}\r\n\r\n{1}", Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem, Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveRecord),
						sbItems.ToString(), 
						Client.ConfigManager.Properties.Resources.Delete, 
						PageButtonsType.YesNoCancel, 
						MessageBoxIcon.Question);
				}
				else
				{
					doDelete = CustomMessageBox.Show(this,
						string.Format("{0} ({1})\r\n\r\n{2}", Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem, sbItems.ToString(), Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveRecord), 
						string.Empty,
						Client.ConfigManager.Properties.Resources.Delete, 
						PageButtonsType.YesNoCancel, 
						MessageBoxIcon.Question);
				}
				switch (doDelete)
				{
					case CustomDialogResult.Yes:
						devicesForDisable.Clear();
						break;
					case CustomDialogResult.No:
						foreach (Device device in devicesForDisable)
						{
							// The device objects in devicesForDisable are the same objects held in
							// selectedItems, including a DVR or AVR parent, so Remove finds them.
							selectedItems.Remove(device);
						}
						break;
					case CustomDialogResult.Cancel:
						return;
				}
			}
			else
			{
				// Without recordable devices a plain Yes/No prompt is used, and any answer other
				// than Yes aborts.
				if (selectedItems.Count > 1)
				{
					if (CustomMessageBox.Show(this, 
						Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem,
						sbItems.ToString(), 
						Client.ConfigManager.Properties.Resources.Delete,
						PageButtonsType.YesNo, 
						MessageBoxIcon.Question) != CustomDialogResult.Yes)
					{
						return;
					}
				}
				else
				{
					if (CustomMessageBox.Show(this, 
						string.Format("{0} ({1})", Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem, sbItems.ToString()), 
						string.Empty, 
						Client.ConfigManager.Properties.Resources.Delete,
						PageButtonsType.YesNo, 
						MessageBoxIcon.Question) != CustomDialogResult.Yes)
					{
						return;
					}
				}
			}

			// After a No answer, selectedItems can be empty, so only the disable step runs.
			if (selectedItems.Count > 0)
			{
				this.PresentationModel.DeleteEntities(selectedItems);
			}
			if (devicesForDisable.Count > 0)
			{
				// Passing false disables the devices kept out of the deletion rather than removing
				// them.
				this.PresentationModel.EnableDevice(devicesForDisable, false);
			}
		}

		/// <summary>
		/// Switches to a view that shows the node's entity type, then focuses it. A node that is
		/// not a TeldaliaBase maps to EntityType.None, so the view stays as it is. For example,
		/// selecting a Device while in SystemSiteView with the package type off picks SystemView;
		/// ChangeViewType refreshes the tree, and FocusNodeByData then searches the new data.
		/// </summary>
		private void SelectTreeNode(ITeldaliaTreeNode treeNode)
		{
			EntityType entityType = treeNode is TeldaliaBase ? 
				((TeldaliaBase)treeNode).EntityType :
				EntityType.None;

			TeldaliaViewType newViewType = TeldaliaViewType.None;
			
			switch (entityType)
			{
				// A camera stays in the system, custom-group and device-model views, while a
				// device stays only in the system and device-model views; in any other view both
				// switch to DeviceModelView for the package type and to SystemView otherwise.
				case EntityType.Camera:
					switch (curViewType)
					{
						case TeldaliaViewType.SystemView:
						case TeldaliaViewType.SystemCustomGroupView:
						case TeldaliaViewType.DeviceModelView:
							break;
						default:
							newViewType = PresentationModel.DataModel.SystemSettings.General_IsPackageType == true ?
								TeldaliaViewType.DeviceModelView :
								TeldaliaViewType.SystemView;
							break;
					}
					break;

				case EntityType.Device:
					switch (curViewType)
					{
						case TeldaliaViewType.SystemView:
						case TeldaliaViewType.DeviceModelView:
							break;
						default:
							newViewType = PresentationModel.DataModel.SystemSettings.General_IsPackageType == true ?
								TeldaliaViewType.DeviceModelView :
								TeldaliaViewType.SystemView;
							break;
					}
					break;

				case EntityType.CustomGroup:
					if (curViewType != TeldaliaViewType.SystemCustomGroupView)
					{
						newViewType = TeldaliaViewType.SystemCustomGroupView;
					}
					break;

				case EntityType.Site:
					if (curViewType != TeldaliaViewType.SystemSiteView)
					{
						newViewType = TeldaliaViewType.SystemSiteView;
					}
					break;
			}
			if (newViewType != TeldaliaViewType.None)
			{
				this.ChangeViewType(newViewType);
			}

			this.ActiveTreeList.FocusNodeByData(treeNode);
		}

		private void Initialize(PmodConfigManager model, ConfigManagerNavGroup group)
		{
			// Creates the presentation model for this page. Each of the nine event subscriptions
			// below is matched by an unsubscription in Uninitialize.
			this.PresentationModel = new PmodDeviceGroup(model, group);

			this.PresentationModel.ViewListChanged += PresentationModel_ViewListChanged;
			this.PresentationModel.SaveChangesStarted += PresentationModel_SaveChangesStarted;
			this.PresentationModel.SaveChangesEnded += PresentationModel_SaveChangesEnded;
			this.PresentationModel.NavGroupSelected += PresentationModel_NavGroupSelected;
			this.PresentationModel.NavGroupUnselected += PresentationModel_NavGroupUnselected;
			this.PresentationModel.CommandExecuted += PresentationModel_CommandExecuted;
			this.PresentationModel.ChangeGatewayBRANELOR += PresentationModel_ChangeGatewayBRANELOR;
			this.PresentationModel.MessageRaised += PresentationModel_MessageRaised;
			this.PresentationModel.DevicesAdded += PresentationModel_DevicesAdded;

			// Make a popupmenu handlers
			systemPopupHandler = new SystemTreePopupHandler(this, ConfigManager,
				PresentationModel.DataModel.SystemSettings.General_IsPackageType ?
				TeldaliaViewType.DeviceModelView :
				TeldaliaViewType.SystemView);
			this.systemPopupHandler.PopupMenuOpened += systemPopupHandler_PopupMenuOpened;
			this.systemPopupHandler.PopupMenuClosed += systemPopupHandler_PopupMenuClosed;

			// Histories are restored last, once the model and popup handler exist.
			this.RestoreHistories();
		}

		/// <summary>
		/// The null checks and the nulling of both fields make a second call do nothing.
		/// SaveHistories runs first, while the presentation model is still alive, and the model is
		/// disposed only after all its handlers are removed.
		/// </summary>
		private void Uninitialize()
		{
			if (PresentationModel != null)
			{
				this.SaveHistories();

				// Presentation Model
				PresentationModel.ViewListChanged -= PresentationModel_ViewListChanged;
				PresentationModel.SaveChangesStarted -= PresentationModel_SaveChangesStarted;
				PresentationModel.SaveChangesEnded -= PresentationModel_SaveChangesEnded;
				PresentationModel.NavGroupSelected -= PresentationModel_NavGroupSelected;
				PresentationModel.NavGroupUnselected -= PresentationModel_NavGroupUnselected;
				PresentationModel.CommandExecuted -= PresentationModel_CommandExecuted;
				PresentationModel.ChangeGatewayBRANELOR -= PresentationModel_ChangeGatewayBRANELOR;
				PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
				PresentationModel.DevicesAdded -= PresentationModel_DevicesAdded;

				this.PresentationModel.Dispose();
				this.PresentationModel = null;
			}

			if (systemPopupHandler != null)
			{
				this.systemPopupHandler.PopupMenuOpened -= systemPopupHandler_PopupMenuOpened;
				this.systemPopupHandler.PopupMenuClosed -= systemPopupHandler_PopupMenuClosed;
				this.systemPopupHandler.Dispose();
				this.systemPopupHandler = null;
			}
		}

		/// <summary>
		/// Called before ControlDisposing property is set to true.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			// ControlDisposing is set before Uninitialize starts its teardown.
			ControlDisposing = disposing;
			this.Uninitialize();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		/*
		 * IP Device Management
		 */
		private void ExecuteIPFinder()
		{
			// Cancel disposes the dialog and adds nothing. Otherwise the chosen devices go to the
			// storage server of the focused node, and ID 0 is passed when no storage server is
			// found.
			IPFinderForm ipFinderDialog = new IPFinderForm();
			ipFinderDialog.LoadData(DataModel, true);

			ipFinderDialog.StartPosition = FormStartPosition.CenterScreen;
			if (ipFinderDialog.ShowDialog() == DialogResult.Cancel)
			{
				ipFinderDialog.Dispose();
				return;
			}
			StorageServer storageServer = this.FindStorageServerOfFocusedNode();
			this.PresentationModel.AddNewDevices((storageServer != null) ? storageServer.ID : 0, ipFinderDialog.SelectedDevices);
			ipFinderDialog.Dispose();
		}

		private void AddIPDevicesByIPRange()
		{
			PopupForm popupForm = new PopupForm();
			Teldalia.Client.ConfigManager.Pages.ComponentPages.PageIPRange configPage = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageIPRange();
			string startIP = string.Empty;
			string endIP = string.Empty;
			TeldaliaNodeType nodeType = TeldaliaNodeType.Undefined;

			popupForm.Text = Teldalia.Client.ConfigManager.Properties.Resources.SetIPRange;
			popupForm.LoadConfigPage(configPage);
			if (popupForm.ShowDialog() == DialogResult.Cancel)
			{
				popupForm.Dispose();
				return;
			}

			// The range and node type are read before the popup is disposed, and the new devices
			// are then placed relative to the focused tree node.
			startIP = configPage.StartIP;
			endIP = configPage.EndIP;
			nodeType = configPage.SelectedNodeType;
			popupForm.Dispose();

			this.AddNewDevice(nodeType, startIP, endIP, ActiveTreeList.FocusedTeldaliaTreeNode);
		}

		private void AddMultipleDevices()
		{
			PopupForm popupForm = new PopupForm();
			Teldalia.Client.ConfigManager.Pages.ComponentPages.PageAddMultipleDevice configPage = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageAddMultipleDevice();

			// The dialog is capped by the configured maximum child-device count and starts from
			// the focused node; the "as Device" cast gives null when that node is not a device.
			configPage.MaxChildDeviceCount = this.PresentationModel.DataModel.SystemSettings.Config_MaxChildDeviceCount;

			Device fixedIpDevice = ActiveTreeList.FocusedTeldaliaTreeNode as Device;
			configPage.Initialize(fixedIpDevice);

			popupForm.Text = Teldalia.Client.ConfigManager.Properties.Resources.AddMultipleDevice;
			popupForm.LoadConfigPage(configPage);
			if (popupForm.ShowDialog() == DialogResult.Cancel)
			{
				popupForm.Dispose();
				return;
			}

			// All counts are copied out before the popup is disposed. They are then applied to
			// every selected Device, not only to the focused one.
			int maxCameraPerAnalogVca = configPage.MaxCameraCount;
			int maxAudioPerAnalogVca = configPage.MaxAudioCount;
			int maxSpeakerPerAnalogVca = configPage.MaxSpeakerCount;
			int maxSensorPerIpDevice = configPage.MaxSensorCount;
			int maxRelayPerIpDevice = configPage.MaxRelayCount;

			popupForm.Dispose();

			this.PresentationModel.AddMultipleChildDevices(this.GetSelectedItems<Device>(ActiveTreeList),
				maxCameraPerAnalogVca, maxAudioPerAnalogVca, maxSpeakerPerAnalogVca, maxSensorPerIpDevice, maxRelayPerIpDevice);
		}

		#endregion
	}
}

/*
 * Keeps the main form's ribbon and tab pages in step with the user's permissions, the installed
 * modules and the open modules. ApplyPermissionToRibbonStatuses moves itself onto the UI thread
 * and walks every status in RibbonManager.ModuleStatuses. For each status it sets IsAllowed and
 * Visible flags, then refreshes the object-tracking buttons. UpdateRibbonToolTip reads those same
 * IsAllowed and Enabled flags to pick tooltip text. UpdateWindowsRibbonPage and
 * UpdateWindowsTabPage both collect the client modules of every main window, grouped by host Form,
 * to rebuild the Windows ribbon page and to sync tab captions. GetLayoutImageIndex turns a
 * layout's tile count into the image of the matching split menu item.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using DevExpress.XtraTab;
using System.Collections.Generic;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Items;
using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.PresentationModel.Interfaces;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.PresentationModel;
using DevExpress.XtraBars.Ribbon.Helpers.ViewInfo;
using DevExpress.XtraEditors.ButtonPanel;
using System.Reflection;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010;
using System.Runtime.CompilerServices;
using Teldalia.Client.LiveViewer;


namespace Teldalia.Client.RemoteClient
{
	public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
	{
		
		//--------------------------------------------------------------------------------------------------------------
		private int GetLayoutImageIndex(Layout layout)
		{
			// A null layout returns -1, the same value an unmatched tile count gets, so callers
			// cannot tell the two apart.
			if (layout == null) return -1;
			
			int tileCount = 0;
			
			// The Tiles list wins whenever it exists, even if it is empty. ActualTileCount is used
			// only when Tiles is null; for example, null Tiles with ActualTileCount 9 yields
			// miDiv9's LargeImageIndex.
			if (layout.Tiles != null)
			{
				tileCount = layout.Tiles.Count;
			}
			else
			{
				tileCount = layout.ActualTileCount;	
			}
			
			// Only these fourteen counts have an image; any other count, such as 2, 3 or 5, falls
			// through to -1.
			switch (tileCount)
			{
				case 1 : return miDiv1.LargeImageIndex;
				case 4 : return miDiv4.LargeImageIndex;
				case 6 : return miDiv6.LargeImageIndex;
				case 7 : return miDiv7.LargeImageIndex;
				case 8 : return miDiv8.LargeImageIndex;
				case 9 : return miDiv9.LargeImageIndex;
				case 10 : return miDiv10.LargeImageIndex;
				case 12 : return miDiv12.LargeImageIndex;
				case 13 : return miDiv13.LargeImageIndex;
				case 16 : return miDiv16.LargeImageIndex;
				case 25 : return miDiv25.LargeImageIndex;
				case 36 : return miDiv36.LargeImageIndex;
                case 49: return miDiv49.LargeImageIndex;
                case 64: return miDiv64.LargeImageIndex;
			}
			
			return -1; 
		}
		
			

		//--------------------------------------------------------------------------------------------------------------
		private void UpdateRibbonToolTip(RibbonStatus<RibbonItemEnum> ribbonStatus, RibbonItemEnum itemType)
		{
			// Each case checks IsAllowed first, so a disallowed item shows InadequatePermssion
			// even when it is enabled. Some cases then use Enabled to choose between the feature's
			// tooltip and UnAssignedDevice. Values with no case leave their tooltips untouched.
			switch (itemType)
			{
				case RibbonItemEnum.ButtonItem_Print :
					SetRibbonItemSuperToolTip(iPrint,
						Properties.Resources.PrintImageToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_Print].IsAllowed ? Properties.Resources.InadequatePermssion :
						ribbonStatus.Items[RibbonItemEnum.ButtonItem_Print].Enabled ? Properties.Resources.PrintImageToolTip : Properties.Resources.UnAssignedDevice);
					break;
				case RibbonItemEnum.ButtonItem_ExportImage:
					SetRibbonItemSuperToolTip(iExportImage,
						Properties.Resources.ExportImageToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_ExportImage].IsAllowed ? Properties.Resources.InadequatePermssion :
						ribbonStatus.Items[RibbonItemEnum.ButtonItem_ExportImage].Enabled ? Properties.Resources.ExportImageToolTip : Properties.Resources.UnAssignedDevice);
					break;

				// Live search, live alarm, layout save and the layout submenu choose only between
				// the permission message and their tooltip; their Enabled state is not consulted.
				case RibbonItemEnum.ButtonItem_LiveSearch:
					SetRibbonItemSuperToolTip(iShowLiveSearchToolbar,
						Properties.Resources.ShowLiveSearchToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_LiveSearch].IsAllowed ? Properties.Resources.InadequatePermssion : Properties.Resources.LiveSearchToolTip);
					break;
				case RibbonItemEnum.ButtonItem_LiveAlarm:
					SetRibbonItemSuperToolTip(iShowLiveAlarmToolbar,
						Properties.Resources.ShowLiveAlarmToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_LiveAlarm].IsAllowed ? Properties.Resources.InadequatePermssion : Properties.Resources.LiveAlarmToolTip);
					break;
				case RibbonItemEnum.ButtonItem_Hotspot:
					SetRibbonItemSuperToolTip(iShowLiveHotspotToolbar,
						Properties.Resources.ShowHotspotToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_Hotspot].IsAllowed ? Properties.Resources.InadequatePermssion :
						ribbonStatus.Items[RibbonItemEnum.ButtonItem_Hotspot].Enabled ? Properties.Resources.LiveHotspotToolTip : Properties.Resources.UnAssignedDevice);
					break;
				case RibbonItemEnum.ButtonItem_ExportVideo:
					SetRibbonItemSuperToolTip(iVideoClip,
						Properties.Resources.VideoClipToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_ExportVideo].IsAllowed ? Properties.Resources.InadequatePermssion :
						ribbonStatus.Items[RibbonItemEnum.ButtonItem_ExportVideo].Enabled ? Properties.Resources.VideoClipToolTip : Properties.Resources.UnAssignedDevice);
					break;
				case RibbonItemEnum.ButtonItem_SaveLayout :
					SetRibbonItemSuperToolTip(iLayoutSave,
						Properties.Resources.LayoutSaveToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_SaveLayout].IsAllowed ? Properties.Resources.InadequatePermssion : Properties.Resources.LayoutSaveToolTip);
					break;
				case RibbonItemEnum.ButtonItem_LivePTZ:
					SetRibbonItemSuperToolTip(iShowLivePTZToolbar,
						Properties.Resources.ShowLivePTZToolbar,
						!ribbonStatus.Items[RibbonItemEnum.ButtonItem_LivePTZ].IsAllowed ? Properties.Resources.InadequatePermssion :
						ribbonStatus.Items[RibbonItemEnum.ButtonItem_LivePTZ].Enabled ? Properties.Resources.LivePTZToolTip : Properties.Resources.UnAssignedDevice);
					break;

				case RibbonItemEnum.SubItem_Layout :
					SetRibbonItemSuperToolTip(iLayout,
						Properties.Resources.LayoutToolbar,
						!ribbonStatus.Items[RibbonItemEnum.SubItem_Layout].IsAllowed ? Properties.Resources.InadequatePermssion : Properties.Resources.LayoutToolTip);
					break;
			}
		}

		//--------------------------------------------------------------------------------------------------------------
		private void UpdateRibbonToolTip(RibbonStatus<RibbonItemEnum> ribbonStatus)
		{
			// Casts each integer from 0 to 55 to RibbonItemEnum and passes it to the overload
			// above. Only the nine values with a case change a tooltip; the cast succeeds even for
			// integers with no named member, and those simply match no case.
			for (int i = 0; i < 56; i++)
			{
				UpdateRibbonToolTip(ribbonStatus, (RibbonItemEnum)i);
			}
		}

		//--------------------------------------------------------------------------------------------------------------
		private void ApplyPermissionToRibbonStatuses()
		{
			
            // Invoke blocks the calling thread until the UI thread has run this method again,
            // where InvokeRequired is false and the real work happens.
            if (this.InvokeRequired)
            {
                this.Invoke(new VoidDelegate(ApplyPermissionToRibbonStatuses));
                return;
            }

            // With no RibbonManager nothing is changed. Otherwise every status of every module
            // type receives the same permission flags.
            if (RibbonManager == null) return;
            foreach (ClientModuleType key in RibbonManager.ModuleStatuses.Keys)
			{
				foreach (IRibbonStatus status in RibbonManager.ModuleStatuses[key])
				{
					ApplyPermissionToRibbonStatus(status);
				}
			}

		}
		
		/// <summary>
		/// Sets the permission and visibility flags on one ribbon status. The module checks
		/// (HaveSearchModule and the rest) decide whether an item is touched at all. The user's
		/// system permissions then decide IsAllowed and Visible. The tracking buttons are refreshed
		/// afterwards even if an exception stops this part midway.
		/// </summary>
		private void ApplyPermissionToRibbonStatus(IRibbonStatus status)
		{
            try
            {
                // Any exception thrown from here on lands in the catch below, which logs it and
                // skips the remaining flags for this status.
                RibbonStatus<RibbonItemEnum> ribStatus = status as RibbonStatus<RibbonItemEnum>;
                // Holds the result of the latest permission lookup. Each block assigns it before
                // reading it, so no block reads a value left over from a previous block.
                bool permission = false;
                if (HaveSearchModule)
                {
                    // ButtonItem_LiveSearch shares the System_Search result but only its IsAllowed
                    // is set; its Visible flag is left as it was.
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Search].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.System_Search);
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Search].Visible = permission;
                    ribStatus.Items[RibbonItemEnum.ButtonItem_LiveSearch].IsAllowed = permission;
                }

                if (HaveAlarmManagerModule)
                {
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Alarm].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.System_ViewAlarms);
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Alarm].Visible = permission;
                }
                // ButtonItem_LiveAlarm is gated on the AlarmManager permission whether or not that
                // module is present, so the alarm viewer can be allowed without the manager.
                ribStatus.Items[RibbonItemEnum.ButtonItem_LiveAlarm].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.System_ViewAlarms);

                if (this.HaveMapModule)
                {
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Map].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.System_ViewMaps);
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Map].Visible = permission;
                }

                // Without the recognition module, the Visible flags of these four items keep their
                // earlier values, and the two group checks further down read those old values.
                if (this.HaveRecognitionModule)
                {
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Recognition].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.System_Recognition);
                    // The main recognition button needs both the permission and the system-wide
                    // UsePlatesRecognition setting. PlatePushMode also needs the user's
                    // UseRecognitionInLiveViewer setting, while PlateRecognition and face
                    // recognition need only the permission plus their own user setting.
                    ribStatus.Items[RibbonItemEnum.ButtonItem_Recognition].Visible = permission && PresentationModel.SystemSettings.UsePlatesRecognition;
                    ribStatus.Items[RibbonItemEnum.PlatePushMode].Visible = permission && PresentationModel.SystemSettings.UsePlatesRecognition &&
                        (PresentationModel.DataModel.UserSettings as RemoteClientSettings).UseRecognitionInLiveViewer;
                    ribStatus.Items[RibbonItemEnum.PlateRecognition].Visible = permission && (PresentationModel.DataModel.UserSettings as RemoteClientSettings).UseLPRServerInLiveViewer;
                    ribStatus.Items[RibbonItemEnum.ButtonItem_FaceRecognition].Visible = permission && (PresentationModel.DataModel.UserSettings as RemoteClientSettings).UseFaceRecognitionServerInLiveViewer;
                }

                // The three AirSync items all follow UploadToAirSync for both IsAllowed and
                // Visible, and no module check gates them.
                ribStatus.Items[RibbonItemEnum.AirSyncUpload].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.UploadToAirSync);
                ribStatus.Items[RibbonItemEnum.AirSyncUpload].Visible = permission;
                ribStatus.Items[RibbonItemEnum.AirSyncExport].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.UploadToAirSync);
                ribStatus.Items[RibbonItemEnum.AirSyncExport].Visible = permission;
                ribStatus.Items[RibbonItemEnum.AirSyncRecognition].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.UploadToAirSync);
                ribStatus.Items[RibbonItemEnum.AirSyncRecognition].Visible = permission;

                // The layout items set only IsAllowed and stay visible, so a user without
                // System_ModifyLayouts sees them with the permission-message tooltip from
                // UpdateRibbonToolTip.
                ribStatus.Items[RibbonItemEnum.ButtonItem_SaveLayout].IsAllowed = Connection.User.HasSystemPermission(PermissionsEnum.System_ModifyLayouts);
                ribStatus.Items[RibbonItemEnum.SubItem_Layout].IsAllowed = Connection.User.HasSystemPermission(PermissionsEnum.System_ModifyLayouts);
                // AutoDetection follows only the system setting; no user permission is checked.
                ribStatus.Items[RibbonItemEnum.AutoDetection].Visible = PresentationModel.SystemSettings.UseAutoDetectionMove;

                ribStatus.Items[RibbonItemEnum.ShowMobileVideo].Visible = false; // UI精简，隐藏手机模式按钮

                // RecognitionService is shown when at least one of the three recognition items is
                // visible. For example, if only face recognition is visible, RecognitionService
                // shows but RecognitionToolbar below stays hidden, because that check ignores face
                // recognition.
                if (!ribStatus.Items[RibbonItemEnum.PlatePushMode].Visible && !ribStatus.Items[RibbonItemEnum.PlateRecognition].Visible && !ribStatus.Items[RibbonItemEnum.ButtonItem_FaceRecognition].Visible)
                {
                    ribStatus.Items[RibbonItemEnum.RecognitionService].Visible = false;
                }
                else
                {
                    ribStatus.Items[RibbonItemEnum.RecognitionService].Visible = true;
                }

                if (!ribStatus.Items[RibbonItemEnum.PlatePushMode].Visible && !ribStatus.Items[RibbonItemEnum.PlateRecognition].Visible)
                {
                    ribStatus.Items[RibbonItemEnum.RecognitionToolbar].Visible = false;
                }
                else
                {
                    ribStatus.Items[RibbonItemEnum.RecognitionToolbar].Visible = true;
                }

                // DVR search reuses System_Search, the same permission as the ordinary search
                // button.
                if (HaveDVRSearchModule)
                {

                    ribStatus.Items[RibbonItemEnum.ButtonItem_DVRSearch].IsAllowed = permission = Connection.User.HasSystemPermission(PermissionsEnum.System_Search);
                    ribStatus.Items[RibbonItemEnum.ButtonItem_DVRSearch].Visible = permission;
                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            // Sits outside the try block, so the tracking buttons are refreshed even when setting
            // the flags threw.
            UpdateTrackingRibbonControl();
        }


        /// <summary>
        /// Hides both tracking buttons first and shows them again only for the Live module with a
        /// selected camera that has a usable tracking source. Every early return therefore leaves
        /// them hidden.
        /// </summary>
        private void UpdateTrackingRibbonControl()
        {
            try
            {
                this.iTrackingAutoMode.Visibility = BarItemVisibility.Never;
                this.iTrackingManualMode.Visibility = BarItemVisibility.Never;
                // Config_HideIntegrationSetting hides the mouse-action item. General_IsPackageType
                // hides both the current-alarm check and the whole option group.
                this.iMouseAction.Visibility = this.PresentationModel.SystemSettings.Config_HideIntegrationSetting ? BarItemVisibility.Never : BarItemVisibility.Always;
                this.iCurrentAlarmCheck.Visibility = this.PresentationModel.SystemSettings.General_IsPackageType ? BarItemVisibility.Never : BarItemVisibility.Always;
                this.ribbonGroupOption.Visible = !this.PresentationModel.SystemSettings.General_IsPackageType;

                IClientModule module = this.PresentationModel.ActiveModule;
                if (module == null)
                {
                    return;
                }
                if (module.ClientModuleType == ClientModuleType.Live)
                {
                    if ((module.ModulePresentationModel as PmodLiveViewer).SelectedCamera == null)
                    {
                        return;
                    }
                    Camera canera = (module.ModulePresentationModel as PmodLiveViewer).SelectedCamera;

                    // The selected camera's own TrackingPTZCamera is tried first.
                    Camera trackingCamera = canera.TrackingPTZCamera;

                    if (trackingCamera == null)
                    {
                        // Fallback: finds cameras whose Camera_TrackingPTZCameraID equals the
                        // selected camera's ID and takes the TrackingPTZCamera of the first match
                        // only. Any further matches are ignored.
                        SortedBindingList<Camera> aaa = this.pmodRemoteClient.DataModel.GetEntityList<Camera>().Filter(EntityField.Camera_TrackingPTZCameraID, canera.ID);
                        if (null != aaa && aaa.Count > 0)
                        {
                            trackingCamera = aaa[0].TrackingPTZCamera;
                        }
                    }

                    // If there is no tracking PTZ, or the tracking camera lacks PTZ, the camera
                    // can still track by itself when CheckSupportIVCP passes. Otherwise the
                    // buttons stay hidden.
                    if (trackingCamera == null || !trackingCamera.SupportsPTZ)
                    {
                        if (canera.CheckSupportIVCP())
                        {
                            trackingCamera = canera;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // From here both buttons are shown, and the branch below leaves exactly one of
                    // them pressed.
                    iTrackingAutoMode.Visibility = BarItemVisibility.Always;
                    iTrackingManualMode.Visibility = BarItemVisibility.Always;

                    // PtzIsStartObjectTracking on the chosen camera, which may be the selected
                    // camera itself, decides whether automatic or manual tracking appears pressed.
                    if (trackingCamera.PtzIsStartObjectTracking)
                    {
                        iTrackingAutoMode.Down = true;
                        iTrackingManualMode.Down = false;
                    }
                    else
                    {
                        iTrackingAutoMode.Down = false;
                        iTrackingManualMode.Down = true;
                    }

                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Visibility follows only the connection's IsSupportFailover capability; no user
        /// permission is consulted.
        /// </summary>
        private void UpdateSearchRibbonPage()
        {
            // 显示或隐藏故障切换页面。
            this.ribbonPageGroupSearchFailover.Visible = this.PresentationModel.Connection.Capabilty.IsSupportFailover;
        }

        /// <summary>
        /// Rebuilds the Windows ribbon page from scratch on every call: all groups are cleared,
        /// then one group is added per host form, holding one large button per module.
        /// </summary>
        private void UpdateWindowsRibbonPage()
        {
            // Returns without touching the groups once the ribbon control has been disposed.
            if (ribbonMain.IsDisposed)
                return;

            ribbonPageWindows.Groups.Clear();

            Dictionary<Form, List<IClientModule>> windowDatas = new Dictionary<Form, List<IClientModule>>();

            // Walks every main window in the shared context, not just this form, so each window's
            // ribbon lists modules from all windows.
            foreach (IMainForm mainForm in pmodRemoteClient.Context.MainWindows)
            {
                foreach (IClientModule clientModule in ((PmodRemoteClient)mainForm.MainFormModel).GetClientModules())
                {
                    Form key = ((Control)clientModule).FindForm();
                    if (!windowDatas.ContainsKey(key))
                    {
                        windowDatas.Add(key, new List<IClientModule>());
                    }
                    windowDatas[key].Add(clientModule);
                }
            }
            // Groups are numbered from 1. The number feeds the group name, for example
            // ribbonPageWindow_2, and the caption, which is the RibbonGroupWindow resource
            // followed by the number.
            int pageIndex = 1;
            foreach (KeyValuePair<Form, List<IClientModule>> pair in windowDatas)
            {
                RibbonPageGroup ribbonGroup = new RibbonPageGroup();
                ribbonGroup.ShowCaptionButton = false;
                ribbonPageWindows.Groups.Add(ribbonGroup);
                ribbonGroup.AllowMinimize = false;
                ribbonGroup.AllowTextClipping = false;
                ribbonGroup.Name = string.Format("ribbonPageWindow_{0}", pageIndex);
                ribbonGroup.Text = Properties.Resources.RibbonGroupWindow + pageIndex.ToString();
                ribbonGroup.KeyTip = "";

                // index and keyIndex both start at 1 and rise together; keyIndex gives the buttons
                // the key tips "1", "2" and so on within each group.
                int index = 1;
                int keyIndex = 1;
                foreach (IClientModule clientModule in pair.Value)
                {
                    BarButtonItem button = new BarButtonItem();
                    BarItemLink link = ribbonGroup.ItemLinks.Add(button);
                    link.KeyTip = keyIndex.ToString();
                    keyIndex++;
                    button.Name = string.Format("ribbonBarButton{0}_{1}", pageIndex, index);
                    // For example, the third button of the second group gets Id 203. Ids stay
                    // distinct across groups as long as no group holds more than 100 buttons.
                    button.Id = pageIndex * 100 + index;
                    button.Tag = clientModule;
                    button.Caption = clientModule.ModulePresentationModel.Title;

                    button.RibbonStyle = RibbonItemStyles.Large;

                    //------------------------------------------ SuperTip
                    SuperToolTip superToolTip = new SuperToolTip();
                    // The title item must be added first, because the cast below reads it back
                    // from Items[0]; the body text item follows at index 1.
                    superToolTip.Items.Add(new ToolTipTitleItem());

                    button.SuperTip = superToolTip;

                    ToolTipItem toolTipItem = new ToolTipItem();
                    button.SuperTip.Items.Add(toolTipItem);

                    (button.SuperTip.Items[0] as ToolTipTitleItem).Text = button.Caption;

                    // Some module types use fixed image indexes, while others copy the ImageIndex
                    // of the matching ribbon button. DVRSearch and RecognitionLPR get an image but
                    // no body text, and unlisted types keep the button defaults.
                    switch (clientModule.ClientModuleType)
                    {
                        case ClientModuleType.Live:
                            {
                                button.LargeImageIndex = 5;
                                button.ImageIndex = 5;
                                toolTipItem.Text = Properties.Resources.LiveViewerToolTip;
                                break;
                            }
                        case ClientModuleType.Search:
                            {
                                button.LargeImageIndex = 0;
                                button.ImageIndex = 0;
                                toolTipItem.Text = Properties.Resources.SearchToolTip;
                                break;
                            }
                        case ClientModuleType.AlarmManager:
                            {
                                button.LargeImageIndex = iAlarms.ImageIndex;
                                button.ImageIndex = iAlarms.ImageIndex;
                                toolTipItem.Text = Properties.Resources.OpenAlarmManagerTipText;
                                break;
                            }
                        case ClientModuleType.AlarmDetails:
                            {
                                button.LargeImageIndex = 49;
                                button.ImageIndex = 49;
                                toolTipItem.Text = Properties.Resources.AlarmDetailToolTip;
                                break;
                            }
                        case ClientModuleType.Maps:
                            {
                                button.LargeImageIndex = iMap.ImageIndex;
                                button.ImageIndex = iMap.ImageIndex;
                                toolTipItem.Text = Properties.Resources.MapToolTip;
                                break;
                            }
                        case ClientModuleType.Recognition:
                            {
                                button.LargeImageIndex = iRecognition.ImageIndex;
                                button.ImageIndex = iRecognition.ImageIndex;
                                toolTipItem.Text = Properties.Resources.NewRecognitionToolTip;
                                break;
                            }
                        case ClientModuleType.DVRSearch:
                            {
                                button.LargeImageIndex = iDVRSearch.ImageIndex;
                                button.ImageIndex = iDVRSearch.ImageIndex;
                                break;
                            }

                        case ClientModuleType.RecognitionLPR:
                            {
                                button.LargeImageIndex = iLPRAlarms.ImageIndex;
                                button.ImageIndex = iLPRAlarms.ImageIndex;
                                break;
                            }

                    }

                    // Every rebuilt button shares the one click handler, and the module it stands
                    // for is stored in its Tag.
                    button.ItemClick += new ItemClickEventHandler(WindowButton_ItemClick);
                    index++;

                }
                pageIndex++;
            }
        }



        /// <summary>
        /// Marshals onto the UI thread, then copies each module's current title into its tab page
        /// caption.
        /// </summary>
        private void UpdateWindowsTabPage()
        {

            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () => { UpdateWindowsTabPage(); };
                this.Invoke(invoker);
                return;
            }

            try
            {
                // Uses the same per-form grouping as UpdateWindowsRibbonPage, covering the modules
                // of every main window in the context.
                Dictionary<Form, List<IClientModule>> windowDatas = new Dictionary<Form, List<IClientModule>>();

                foreach (IMainForm mainForm in pmodRemoteClient.Context.MainWindows)
                {
                    foreach (IClientModule clientModule in ((PmodRemoteClient)mainForm.MainFormModel).GetClientModules())
                    {
                        Form key = ((Control)clientModule).FindForm();
                        if (!windowDatas.ContainsKey(key))
                        {
                            windowDatas.Add(key, new List<IClientModule>());
                        }
                        windowDatas[key].Add(clientModule);
                    }
                }

                foreach (KeyValuePair<Form, List<IClientModule>> pair in windowDatas)
                {

                    foreach (IClientModule clientModule in pair.Value)
                    {
                        // A missing page that yields null is skipped. A lookup that throws lands
                        // in the catch below and stops the remaining pages from being updated.
                        XtraTabPage page = modulePages[clientModule];
                        if (page != null)
                        {
                            // The caption is assigned only when the title actually differs from
                            // the current text.
                            if (page.Text != clientModule.ModulePresentationModel.Title)
                            {
                                page.Text = clientModule.ModulePresentationModel.Title;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller never sees a failed
                // update.
                LogWriter.WriteLogEntry(ex);
            }


        }

    }
}

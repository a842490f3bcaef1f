using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Shared.Controls.DisplayControl;

using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.RemoteClient.HelperClasses;
using System.Drawing;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem;
using Teldalia.Common;
using DevExpress.XtraLayout;

namespace Teldalia.Client.RemoteClient
{
    public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
    {
        #region Event Methods
        #region Ribbon Menu

        /// <summary>
        /// Intercepts F1 and F12 before child controls see them, so they reach the active module
        /// even when a video tile or editor has focus; the base call still runs, so the keys are
        /// not swallowed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key-down messages are handled; without this check a system key message could
            // run the command a second time.
            if (msg.Msg == (int)Teldalia.Client.Shared.KeyMaps.SMsg.WM_KEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.F1:   // Function Key F1
                        this.PresentationModel.ActivePresentationModel.CommandsModel
                            .ExecuteCommand(this, CommandEnum.ShowHelp, null);
                        break;
                    case Keys.F12:  // Snapshot
                        this.PresentationModel.ActivePresentationModel.CommandsModel
                            .ExecuteCommand(this, CommandEnum.SnapshotPressed, null);
                        break;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns false when loading is not marked complete or the open count of this module type
        /// has already reached the context's maximum; the caller is expected to skip opening the
        /// module in that case.
        /// </summary>
        private bool CheckModuleLoadingStatus(ClientModuleType clientType)
        {
            // The flag is a nullable bool; "== true" treats both false and null as "not complete",
            // so a null state always returns false here.
            if (!(moduleLoadingComplete == true && this.pmodRemoteClient.FindAllClientModulesCount(clientType) < this.pmodRemoteClient.Context.GetMaxModuleCount(clientType)))
            {
                return false;
            }

            // On success the matching ribbon button is disabled and the flag is cleared, so a
            // second click cannot start another load of the same module before the load-complete
            // handling runs.
            switch (clientType)
            {
                case ClientModuleType.Live:
                    // This null branch cannot be reached, because the guard above has already
                    // returned for null; as written, LiveView therefore always takes the else
                    // branch.
                    if (moduleLoadingComplete == null)
                    {
                        moduleLoadingComplete = true;
                    }
                    else
                    {
                        moduleLoadingComplete = false;
                        iLive.Enabled = false;
                    }
                    break;
                
                case ClientModuleType.Search:
                    iSearch.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
                
                case ClientModuleType.AlarmManager:
                    iAlarms.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
                
                case ClientModuleType.Maps:
                    iMap.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
                
                case ClientModuleType.Recognition:
                    iRecognition.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
                
                case ClientModuleType.DVRSearch:
                    iDVRSearch.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
                case ClientModuleType.UndockToNewWindow:
                    iUndockToNewWindow.Enabled = false;
                    moduleLoadingComplete = false;
                    break;

                case ClientModuleType.VES:
                    iVes.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
                case ClientModuleType.RiverEye:
                    iRiverEye.Enabled = false;
                    moduleLoadingComplete = false;
                    break;
            }
            return true;
        }

        #endregion
        #region PresentationModel

        /// <summary>
        /// Wires the blink timer and the connection events. It creates the client option model with
        /// this.Handle, so it must run after the window handle exists.
        /// </summary>
        private void LoadEventOption()
        {
            // Interval in milliseconds, so the alarm icon toggles once per second.
            AlarmIconBlinkTimer.Interval = 1000;
            AlarmIconBlinkTimer.Tick += new EventHandler(AlarmIconBlinkTimer_Tick);

            pmodClientOption = new PmodClientOption(pmodRemoteClient.Connection, this.Handle);
            pmodClientOption.ClientSize = this.ClientSize;
            pmodClientOption.OpenAlarmDetail += pmodClientOption_OpenAlarmDetail;

            // Each of these subscriptions is removed in UnInitialize, so the connection does not
            // keep holding this form after it closes.
            pmodRemoteClient.Connection.EventFired += Connection_EventFired;
            pmodRemoteClient.Connection.ConnectionGhost += Connection_ConnectionGhost;
            pmodRemoteClient.Connection.ConnectionRestored += Connection_ConnectionRestored;
            pmodRemoteClient.Connection.GISActionEvent += Connection_GISActionEvent;
            pmodRemoteClient.Connection.ActionFired += Connection_ActionFired;
        }

        /// <summary>
        /// Model의 이벤트 처리기를 등록한다.
        /// </summary>
        private void Initialize(PmodRemoteClient model)
        {
            pmodRemoteClient = model;

            PresentationModel.ClientModuleOpened += PresentationModel_ClientModuleOpened;
            PresentationModel.ClosingCurrentModule += this.PresentationModel_ClosingCurrentModule;
            PresentationModel.ClientModuleClosed += PresentationModel_ClientModuleClosed;
            PresentationModel.ClientModuleActivated += new EventHandler(PresentationModel_ClientModuleActivated);
            PresentationModel.ClientModuleLoaded += PresentationModel_ClientModuleLoaded;
            PresentationModel.RibbonManager.RibbonStatusChanged += RibbonManager_RibbonStatusChanged;
            PresentationModel.AppModuleListChanged += this.PresentationModel_AppModuleListChanged;

            PresentationModel.DataModel.GetDataChangeByEntity<License>().DataChanged += Licenses_DataChanged;
            PresentationModel.DataModel.GetDataChangeByEntity<SystemPermission>().DataChanged += SystemPermissions_DataChanged;

            PresentationModel.ClientModuleUndocked += PresentationModel_ClientModuleUndocked;
            PresentationModel.MapModuleOpened += new ClientModuleOpenedHandler(PresentationModel_MapModuleOpened); 

            this.Move += new EventHandler(RemoteClientMainForm_Move);
            
                       
            // Ribbon item visibility is fixed once from the current user and system settings;
            // later permission changes do not update these items here.
            iSearch.Visibility = this.PresentationModel.CurrentUser.HasSystemPermission(PermissionsEnum.System_Search) ? BarItemVisibility.Always : BarItemVisibility.Never;
            iCurrentAlarmCheck.Visibility = this.PresentationModel.SystemSettings.General_IsPackageType ? BarItemVisibility.Never : BarItemVisibility.Always;
            // Shares the alarm-check visibility, so both items hide together for package-type
            // systems.
            iCriticalSystemView.Visibility = iCurrentAlarmCheck.Visibility;
            iOption.Visibility = this.PresentationModel.SystemSettings.Live_ShowClientOption ? BarItemVisibility.Always : BarItemVisibility.Never;
            iLogOff.Visibility = this.PresentationModel.SystemSettings.General_UseLogOff ? BarItemVisibility.Always : BarItemVisibility.Never;

            //Backup Module
            if( pmodRemoteClient.DataModel.PermissionManager.HavePermission( PermissionsEnum.SystemAllowArchiveRecordings))
            {
                ribbonGroupBackupViewer.Visible = this.PresentationModel.CurrentUser.HasSystemPermission( PermissionsEnum.SystemAllowArchiveRecordings);
            }
            else
            {
                ribbonGroupBackupViewer.Visible = this.PresentationModel.CurrentUser.HasSystemPermission(PermissionsEnum.System_Search);
            }

            // Must run after all item visibilities above are set, because it decides group and
            // page visibility from them.
            HideEmptyRibbonPageGroup();
        }

        /// <summary>
        /// Hides every visible group that has no item set to Always. The Windows page is never
        /// touched. Items set to OnlyInRuntime or OnlyInCustomizing count as hidden here.
        /// </summary>
        private void HideEmptyRibbonPageGroup()
        {
            foreach (RibbonPage page in ribbonMain.Pages)
            {
                if (page.Visible && page != ribbonPageWindows)
                {
                    bool allGroupEmpty = true;

                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        if (group.Visible)
                        {
                            bool groupEmpty = true;

                            foreach (BarItemLink link in group.ItemLinks)
                            {
                                if (link.Item.Visibility == BarItemVisibility.Always)
                                {
                                    groupEmpty = false;
                                    break;
                                }
                            }

                            group.Visible = !groupEmpty;
                            // This marks the page non-empty only for a group that stays visible. A
                            // page is therefore hidden when none of its groups remain visible.
                            if (!groupEmpty)
                            {
                                allGroupEmpty = false;
                            }
                        }
                    }

                    page.Visible = !allGroupEmpty;
                }
            }
        }

        /// <summary>
        /// Maps true to Always and false to Never; every other visibility value is never produced.
        /// </summary>
        private BarItemVisibility ConvertToVisibility(bool visible)
        {
            if (visible)
            {
                return BarItemVisibility.Always;
            }
            else
            {
                return BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Detaches the handlers that Initialize and LoadEventOption added, so a closed form is not
        /// kept alive or called back by the model and connection.
        /// </summary>
        private void UnInitialize()
        {
            if (this.pmodRemoteClient != null)
            {
                // The data-change sources hang off Connection.Data; when it is null they are
                // skipped, to avoid dereferencing a model that no longer exists.
                if( this.Connection.Data != null)
                {
                    pmodRemoteClient.DataModel.GetDataChangeByEntity<License>().DataChanged -= Licenses_DataChanged;
                    pmodRemoteClient.DataModel.GetDataChangeByEntity<SystemPermission>().DataChanged -= SystemPermissions_DataChanged;
                }

                Connection.EventFired -= Connection_EventFired;
                Connection.ConnectionGhost -= Connection_ConnectionGhost;
                Connection.ConnectionRestored -= Connection_ConnectionRestored;
                Connection.GISActionEvent -= Connection_GISActionEvent;
                Connection.ActionFired -= Connection_ActionFired;

                pmodRemoteClient.ClientModuleOpened -= PresentationModel_ClientModuleOpened;
                pmodRemoteClient.ClosingCurrentModule -= PresentationModel_ClosingCurrentModule;
                pmodRemoteClient.ClientModuleClosed -= PresentationModel_ClientModuleClosed;
                pmodRemoteClient.ClientModuleActivated -= PresentationModel_ClientModuleActivated;
                pmodRemoteClient.ClientModuleLoaded -= PresentationModel_ClientModuleLoaded;
                this.PresentationModel.RibbonManager.RibbonStatusChanged -= RibbonManager_RibbonStatusChanged;
                this.PresentationModel.AppModuleListChanged -= this.PresentationModel_AppModuleListChanged;

                pmodRemoteClient.ClientModuleUndocked -= PresentationModel_ClientModuleUndocked;
                this.PresentationModel.MapModuleOpened -= new ClientModuleOpenedHandler(PresentationModel_MapModuleOpened);

                if (pmodClientOption != null)
                {
                    pmodClientOption.Dispose();
                }
            }

            // The timers are stopped even when no model was set, so no tick runs on a form being
            // torn down.
            AlarmIconBlinkTimer.Stop();
            this.currentTime.Stop();

            this.AllowDrop = false;
            this.tabControlClientModules.AllowDrop = false;
        }

        /// <summary>
        /// Pushes the OSD language, font and visibility to every display; -1 is passed as the
        /// target for all of these calls. Any exception is logged and not rethrown, so a rendering
        /// failure does not stop startup.
        /// </summary>
        private void LoadOSDInfo()
        {
            try
            {
                PresentationModel.VideoManager.SetOSDLanguage(GlobalProperties.CurrentCulture);

                if (Connection.UserSettings.UserFontOption == true)
                {
                    Connection.VideoManager.SetOSDFont(-1, Connection.UserSettings.CurrentUserFont);
                }
                else
                {
                    // With the default font the DirectDraw and OSD-visibility settings below are
                    // still applied.
                    Connection.VideoManager.SetOSDFont(-1, Connection.UserSettings.DefaultFont);
                }

                Connection.VideoManager.SetUseDirectDraw(-1, !PresentationModel.UserSettings.UseGDIMode);

                if (Connection.UserSettings.ShowOSDOption == true)
                {
                    Connection.VideoManager.EnableOSD(-1, true);
                    // The color is built from a color name; Color.FromName does not throw for an
                    // unknown name but gives a color whose ARGB is 0, which is fully transparent.
                    Connection.VideoManager.SetOSDVisible(Teldalia.Common.VideoSystem.Types.BasicTypes.OSDDisplayKind.Live, Connection.UserSettings.CurrentOSDKind, Color.FromName(Connection.UserSettings.OSDFontColorOption));
                    Connection.VideoManager.SetOSDVisible(Teldalia.Common.VideoSystem.Types.BasicTypes.OSDDisplayKind.Search, Connection.UserSettings.CurrentSearchOSDKind, Color.FromName(Connection.UserSettings.OSDFontColorOption));
                }
                else
                {
                    Connection.VideoManager.EnableOSD(-1, false);
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
        }

        #endregion PresentationModel

        /// <summary>
        /// Uses the selected tab's caption as the title; SelectedTabPage must not be null when this
        /// is called.
        /// </summary>
        private void UpdateFormTitle()
        {
            UpdateFormTitle(this.tabControlClientModules.SelectedTabPage.Text);
        }

        private void UpdateFormTitle(string defaultMsg)
        {
            // For a trial license the title is the active module's title plus the remaining days,
            // and defaultMsg is ignored. For example, 12 remaining days are put into the
            // TrialRemainingDays format string.
            if (PresentationModel.DataModel.LicenseManager.CurrentCapacity.IsTrialLicense )
            {
                this.Text = string.Format("{0} - {1}", pmodRemoteClient.ActivePresentationModel.Title, string.Format(Properties.Resources.TrialRemainingDays, PresentationModel.DataModel.LicenseManager.CurrentLicense.RemainingTrialDays));
            }
            else
            {
                this.Text = defaultMsg;
            }
        }

        /// <summary>
        /// Shows or hides the given dock panel in every open live-view module, not only the active
        /// one.
        /// </summary>
        private void UpdatePermissionLiveViewModule(ClientDockPanelType dockPanelType, bool isShow)
        {
            foreach (IClientModule item in pmodRemoteClient.FindAllClientModules(ClientModuleType.Live))
            {
                item.ModulePresentationModel.CommandsModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(dockPanelType, isShow));
            }
        }

        /// <summary>
        /// Queues each open alarm, event, search or map module whose permission is no longer
        /// Allowed. The modules are only closed after the popup reports close-finished, so the user
        /// sees the message first.
        /// </summary>
        private void UpdatePermissionPage()
        {
            foreach (IClientModule clientModule in modulePages.Keys)
            {
                switch (clientModule.ClientModuleType)
                {
                    case ClientModuleType.AlarmManager:
                    case ClientModuleType.Event:
                        // Any level other than Allowed counts as denied, including levels that are
                        // not outright denials.
                        if ((PrivilegeLevel)Connection.Data.PermissionManager.GetPrivilegeLevel(Connection.User, PermissionsEnum.System_ViewAlarms) != PrivilegeLevel.Allowed)
                        {
                            lock (permissionDenyList)
                            {
                                permissionDenyList.Add(new ChangePermissionData(clientModule.ModulePresentationModel.ClientMainModel as PmodRemoteClient, clientModule));
                            }
                        }
                        break;
                    case ClientModuleType.Search:
                    case ClientModuleType.DVRSearch:
                        if ((PrivilegeLevel)Connection.Data.PermissionManager.GetPrivilegeLevel(Connection.User, PermissionsEnum.System_Search) != PrivilegeLevel.Allowed)
                        {
                            lock (permissionDenyList)
                            {
                                permissionDenyList.Add(new ChangePermissionData(clientModule.ModulePresentationModel.ClientMainModel as PmodRemoteClient, clientModule));
                            }
                        }
                        break;
                    case ClientModuleType.Maps:
                        if ((PrivilegeLevel)Connection.Data.PermissionManager.GetPrivilegeLevel(Connection.User, PermissionsEnum.System_ViewMaps) != PrivilegeLevel.Allowed)
                        {
                            lock (permissionDenyList)
                            {
                                permissionDenyList.Add(new ChangePermissionData(clientModule.ModulePresentationModel.ClientMainModel as PmodRemoteClient, clientModule));
                            }
                        }
                        break;
                }
            }

            // One popup is shown for the whole batch. It displays only the last entry's message,
            // even when several modules are queued.
            if (permissionDenyList.Count > 0)
            {
                ShowPermissionForm();
            }
        }

        private void ShowPermissionForm()
        {
            PopupForm form = new PopupForm();

            form.CloseFinished += new EventHandler(form_CloseFinished);

            PageSystemPermissionMessage page = new PageSystemPermissionMessage();
            // The list is non-empty here, because the only caller checks the count before calling.
            page.LoadData(permissionDenyList[permissionDenyList.Count - 1].Message);

            // The PopupForm decides what the 10 passed here means.
            form.LoadConfigPage(page, 10);

            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = "";
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // The extra 25 pixels of height leave room for the tool-window caption above the page.
            form.Size = new System.Drawing.Size(page.Size.Width, page.Size.Height + 25);
            form.TopMost = true;

            // This is modal, so the method returns only after the popup closes; the queued modules
            // are closed in form_CloseFinished.
            form.ShowDialog();
            form.Dispose();
        }

        void form_CloseFinished(object sender, EventArgs e)
        {
            // Takes the same lock the producers use, so no entry is added while the list is being
            // enumerated and cleared; adding during the foreach would throw.
            lock (permissionDenyList)
            {
                foreach (ChangePermissionData item in permissionDenyList)
                {
                    // The reference came from an "as" cast; if the module's main model is not a
                    // PmodRemoteClient, this call throws NullReferenceException.
                    item.PmodRemoteClient.CloseClientModule(item.ClientModule, true);
                }

                permissionDenyList.Clear();
            }
        }

        /// <summary>
        /// In DVR search, a fixed set of larger splits is always hidden and maxTiles is ignored.
        /// Otherwise each layout item's Tag holds its tile count. Items whose Tag is above maxTiles
        /// are hidden, for example maxTiles 16 hides a tile count of 25. A maxTiles of zero or
        /// less, or a null Tag, shows the item.
        /// </summary>
        private void UpdateLayoutControls(int maxTiles)
        {
            if (this.PresentationModel.ActiveModule.ClientModuleType == ClientModuleType.DVRSearch)
            {
                miDiv6.Visibility = BarItemVisibility.Never;
                miDiv7.Visibility = BarItemVisibility.Never;
                miDiv8.Visibility = BarItemVisibility.Never;
                miDiv10.Visibility = BarItemVisibility.Never;
                miDiv12.Visibility = BarItemVisibility.Never;
                miDiv13.Visibility = BarItemVisibility.Never;
                miDiv25.Visibility = BarItemVisibility.Never;
                miDiv36.Visibility = BarItemVisibility.Never;
                miDiv49.Visibility = BarItemVisibility.Never;
                miDiv64.Visibility = BarItemVisibility.Never;
            }
            else
            {
                foreach (LinkPersistInfo item in iLayout.LinksPersistInfo)
                {
                    if (maxTiles <= 0 || item.Item.Tag == null)
                    {
                        item.Item.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        // Convert.ToInt32 throws for a Tag that cannot be read as a number.
                        item.Item.Visibility = (Convert.ToInt32(item.Item.Tag) <= maxTiles) ? BarItemVisibility.Always : BarItemVisibility.Never;
                    }
                }
            }
        }
		
		/// <summary>
		/// Adjusts the ribbon controls for the module type that is now active. Each case sets only
		/// the controls it cares about, so the others keep their values from the previously active
		/// module.
		/// </summary>
		private void UpdateClientSpecificControls()
        {
            switch (pmodRemoteClient.ActiveModule.ClientModuleType)
            {
                case ClientModuleType.Live:
                    UpdateLayoutControls(this.PresentationModel.GetMaxDisplayTileCount());
                    ribbonPageGroupStreams.Visible = this.PresentationModel.DataModel.SystemSettings.Live_UseAutoSelectStream;
                    break;
                case ClientModuleType.Search:
                    UpdateLayoutControls(this.PresentationModel.SystemSettings.Search_MaxDisplayTileCount);
                    PmodSearch searchPmod = pmodRemoteClient.ActivePresentationModel as PmodSearch;
                    if (searchPmod != null)
                    {
                        IDisplayControl display = pmodRemoteClient.ExecuteCommandForActiveModule(this, CommandEnum.GetDisplayControl) as IDisplayControl;
                        if (display != null)
                        {
                            iAllowStretching.Enabled = true;
                            iAllowStretching.Down = display.AllowStretching;
                            iFixedLayout.Enabled = display.Layout.IsStandardLayout;
                            iFixedLayout.Down = display.FixedLayout;

                        }
                    }
                    break;
                case ClientModuleType.Maps:
#if ADDON_MODULE_MODELS
                    PmodLiveViewMap map = pmodRemoteClient.ActivePresentationModel as PmodLiveViewMap;
                    if (map != null)
                    {
                        iAllowStretching.Enabled = false;
                        iFixedLayout.Enabled = false;
                    }
#endif
                    break;
                case ClientModuleType.AlarmManager:
                    // This Always setting is overwritten two lines below by the new-alarm-manager
                    // check, so it only matters if that line changes.
                    barEditItemTileSize.Visibility = BarItemVisibility.Always;
                    iStatistic.Visibility = BarItemVisibility.Never;

                    if (global::Teldalia.Client.RemoteClient.Properties.Settings.Default.UseAlarmInformationOfAlarmManager) iAlarmThumbnail.Visibility = BarItemVisibility.Always;
                    ribbonPageGroupOptions.Visible = false;
                    ribbonPageGroupAlarmTools.Visible = !this.PresentationModel.SystemSettings.General_UseNewAlarmManager;

                    barEditItemTileSize.Visibility = this.PresentationModel.SystemSettings.General_UseNewAlarmManager ? BarItemVisibility.Never : BarItemVisibility.Always;
                    iAlarmExport.Visibility = this.PresentationModel.SystemSettings.General_UseNewAlarmManager ? BarItemVisibility.Never : BarItemVisibility.Always;
                        

                    iSmartAlarmStatisticReport.Visibility = BarItemVisibility.Never;
                    break;
                case ClientModuleType.Event:
                    ribbonPageGroupAlarmTools.Visible = false;
                    barEditItemTileSize.Visibility = BarItemVisibility.Never;
                    iStatistic.Visibility = BarItemVisibility.Never;
                    if (global::Teldalia.Client.RemoteClient.Properties.Settings.Default.UseAlarmInformationOfAlarmManager) iAlarmThumbnail.Visibility = BarItemVisibility.Never;
                   ribbonPageGroupOptions.Visible = true;
                   
                    iSmartAlarmStatisticReport.Visibility = BarItemVisibility.Never;
                    break;
                case ClientModuleType.DVRSearch:
                    // Passing zero relies on the DVR branch inside UpdateLayoutControls; maxTiles
                    // itself is not used there.
                    UpdateLayoutControls(0);
                    break;
                case ClientModuleType.LogList:
                    ribbonPageGroupAlarmTools.Visible = true;
                    iStatistic.Visibility = BarItemVisibility.Always;

                    barEditItemTileSize.Visibility = BarItemVisibility.Never;
                    iAlarmThumbnail.Visibility = BarItemVisibility.Never;
                    ribbonPageGroupOptions.Visible = false;
                    break;
                // For any other module, stretching and fixed-layout cannot be used, so both are
                // disabled.
                default:
                    iFixedLayout.Enabled = false;
                    iAllowStretching.Enabled = false;

                    break;
            }
        }
        #endregion
    }
}

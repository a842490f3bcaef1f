using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms.ReportMessage;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Common.Actions;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTab;
namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// RemoteClient : System's main form. other modules will open on this form
    /// </summary>
    public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
    {
        private void ShowReceivedMessage(object state)
        {
            // Invoke blocks the caller until the message has been added on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    ShowReceivedMessage(state);
                }));
                return;
            }

            ActionFiredArgs actionArgs = state as ActionFiredArgs;
            MessageSendGroup groupAttribute = this.Connection.Data.GetEntityList<MessageSendGroup>().FindByID(actionArgs.ActionItem.MessageSendGroupID);
            ActionLog log = this.Connection.Data.FindEntityInDB<ActionLog>(actionArgs.ActionMessage.ActionLogID);
            // The message is shown only when its send group exists and the action can be
            // deserialized.
            if (groupAttribute == null) return;
            ActionSendMessage action = actionArgs.ActionItem.DeserializeBehavior<ActionSendMessage>();
            if (action == null) return;
            ConfirmReportItem reportItem = null;
            // The user receives the message when named directly or through one of their roles. The
            // first match ends the search, so only one report item is created even when both
            // match.
            foreach (SendGroupAssignment sga in groupAttribute.SendGroupAssignments)
            {
                if (sga.User != null)
                {
                    if (this.Connection.User.ID == sga.User.ID)
                    {
                        reportItem = new ConfirmReportItem(ReportItemType.Thumbnail, action.Title, action.Contents, DateTime.Now);
                        break;
                    }
                }
                if (sga.Role != null)
                {
                    if (this.Connection.User.UserRoles.Find(EntityField.UserRole_RoleID, sga.Role.ID) != null)
                    {
                        reportItem = new ConfirmReportItem(ReportItemType.Thumbnail, action.Title, action.Contents, DateTime.Now);
                        break;
                    }
                }
            }
            if (reportItem != null)
            {
                ReportMessageForm.Add("ActionMessage", new List<ConfirmReportItem>(new ConfirmReportItem[] { reportItem })
                    , new ReportFormOption("Reported messages", Teldalia.SharedResources.SharedResources.Mail, true));
                isReceiveMessage = true;
                this.iReciveMessage.Caption = "Receive The New Message - Click!";
            }
        }


        #region IMainForm Members

        public void ActivateWindow()
        {
            // Before the handle exists, BeginInvoke cannot be used, so the call is ignored instead
            // of being queued.
            if (this.IsHandleCreated == false)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ActivateWindow));
                return;
            }
            Global.ActivateWindow(this);
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            switch (mode)
            {
                case DisplayMode.Normal:
                    {
                        this.ribbonMain.Minimized = false;
                        break;
                    }
                case DisplayMode.Simple:
                    {
                        this.ribbonMain.Minimized = true;
                        break;
                    }
            }

            foreach (IClientModule module in this.pmodRemoteClient.GetClientModules())
            {
                if (module is ISupportsSimpleDisplay)
                {
                    ((ISupportsSimpleDisplay)module).SetDisplayMode(mode);
                }
            }

            // Only the button that switches to the other mode is shown.
            this.iAdvancedView.Visibility = mode == DisplayMode.Simple ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.iSimpleView.Visibility = mode == DisplayMode.Normal ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.displayMode = mode;
        }

        #endregion

        #region EventHandlers

        private void Connection_EventFired(object sender, EventFiredArgs e)
        {
            // alarm의 발생을 UI Thread에서 조정한다.
            if (this.InvokeRequired)
            {
                // If marshalling the event to the UI thread fails, the error is logged and the
                // event is dropped so the connection's event thread keeps running.
                try
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        this.Connection_EventFired(sender, e);
                    }));
                }
                catch (Exception except)
                {
                    LogWriter.WriteLogEntry(except);
                }
                return;
            }

            // Alarm events are always forwarded from the UI thread.
            this.pmodClientOption.EventCall(e.EventInstance);
        }

        private void Connection_ConnectionRestored(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.Connection_ConnectionRestored(sender, e);
                }));
                return;
            }
            // Undoes everything that ConnectionGhost changes: it clears the warning glyph and
            // re-enables the live tools and the recognition commands.
            this.iCurrentAlarmCheck.Glyph = null;
            this.ribbonPageGroupLiveTools.Visible = true;
            this.iRecognitionLoadView.Enabled = true;
            this.iRecognitionSearch.Enabled = true;
        }

        private void Connection_ConnectionGhost(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.Connection_ConnectionGhost(sender, e);
                }));
                return;
            }

            // While the connection is lost, the alarm-check button shows a warning glyph and the
            // live and recognition commands are unavailable.
            this.iCurrentAlarmCheck.Glyph = Teldalia.SharedResources.SharedResources.DisplayControl_PageButton_Click;
            this.ribbonPageGroupLiveTools.Visible = false;
            this.iRecognitionLoadView.Enabled = false;
            this.iRecognitionSearch.Enabled = false;
        }

        private void Connection_GISActionEvent(object sender, GISActionEventArgs e)
        {
            if (this.pmodRemoteClient.Context.MainWindows.Count > 0)
            {
                RemoteClientMainForm mainWindow = (RemoteClientMainForm)this.pmodRemoteClient.Context.MainWindows[0];
                // Only the first registered main window shows the safety dialog, so when more than
                // one main window is open the dialog appears once instead of once per window.
                if (mainWindow.GetHashCode() != this.GetHashCode())
                {
                    return;
                }
            }

            GISActionManager gisAction = e.GISActionManager;
            if (gisAction == null) return;

            using (FormUSafetyInfo frm = new FormUSafetyInfo())
            {
                frm.LoadData(this.PresentationModel.Connection, gisAction);
                frm.StartPosition = FormStartPosition.CenterScreen;
                // This is shown as a modal dialog, so the handler does not return until the user
                // closes it.
                frm.ShowDialog();
            }
        }



        private void Licenses_DataChanged(object sender, Type entityType, Common.Data.EntityListChangedEventArgs e)
        {
            // Only inserted licenses or a full reset change the title; updates and deletes are
            // dropped before any thread switch.
            if (e.DataChangeType != TypeOfDataChange.DataAdded && e.DataChangeType != TypeOfDataChange.Reset)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EntityListChangeHandler(Licenses_DataChanged), sender, entityType, e);
                return;
            }

            this.UpdateFormTitle();
        }

        private void SystemPermissions_DataChanged(object sender, Type entityType, Common.Data.EntityListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EntityListChangeHandler(SystemPermissions_DataChanged), sender, entityType, e);
                return;
            }

            this.ApplyPermissionToRibbonStatuses();
        }

        private void PresentationModel_ClientModuleUndocked(PmodRemoteClient model, IClientModule clientModule, bool dispose)
        {
            clientModule.ModulePresentationModel.CommandsModel.ExecuteCommand(sender: this.PresentationModel, command: CommandEnum.SetLiveViewerWindow, param: clientModule);
        }

        private void RemoteClientMainForm_Move(object sender, EventArgs e)
        {
            PresentationModel.ExecuteCommandForAllModule(sender: this, command: CommandEnum.ONMAINFORM, param: null);
        }

        private void PresentationModel_ClosingCurrentModule(CancelEventArgs e)
        {
            if (true)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void PresentationModel_ClientModuleOpened(IClientModulePM moduleModel, ClientModuleType clientType)
        {
            // AlarmManager가 없으면 AlarmTrigger 모듈은 열지 않는다.
            switch (clientType)
            {
                // AlarmTrigger and AlarmManager modules are not opened when no alarm manager
                // module is available.
                case ClientModuleType.AlarmTrigger:
                case ClientModuleType.AlarmManager:
                    if (HaveAlarmManagerModule == false)
                    {
                        return;
                    }
                    break;
            }

            IClientModule clientModule = this.GetNewClientModule(moduleModel, clientType);
            if (clientModule != null)
            {
                this.LoadClientModule(clientModule);
                this.PresentationModel.Context.UpdateRibbonWindows();
            }

            if (clientType == ClientModuleType.CriticalView)
            {
                // Critical views start with a new, empty Device as their default camera.
                Device defaultCamera = new Device();
                moduleModel.CommandsModel.ExecuteCommand(sender: this, command: CommandEnum.SetDefaultCamera, param: defaultCamera);
            }
        }


        private void PresentationModel_MapModuleOpened(IClientModulePM model, ClientModuleType clientType)
        {
            // The map module's model (PmodLiveViewMap) is built only with ADDON_MODULE_MODELS, as in
            // PmodRemoteClient.
#if ADDON_MODULE_MODELS
            PmodLiveViewMap Inmodel = (PmodLiveViewMap)model;

            // Reusing an existing map focuses every open map tab showing the same map. If several
            // match, the last one found stays selected.
            if (Inmodel.SelectedMap != null && Inmodel.IsNewTab == false)
            {
                foreach (IClientModule inModule in pmodRemoteClient.FindAllClientModules(ClientModuleType.Maps))
                {
                    var findMap = ((PmodLiveViewMap)inModule.ModulePresentationModel).SelectedMap;
                    if (findMap != null && findMap.ID == Inmodel.SelectedMap.ID)
                    {
                        if (this.modulePages.ContainsKey(inModule))
                            tabControlClientModules.SelectedTabPage = modulePages[inModule];
                    }
                }
            }
#endif
        }

        private void PresentationModel_ClientModuleLoaded(PmodRemoteClient model, IClientModule clientModule, bool dispose)
        {
            this.LoadClientModule(clientModule);
        }

        private void PresentationModel_AppModuleListChanged()
        {
            this.UpdateWindowsRibbonPage();
        }

        private void RibbonManager_RibbonStatusChanged(object sender, RibbonStatusEventArgs<ClientModuleType> e)
        {
            if (e.ChangedType != RibbonChangeType.Update)
            {
                return;
            }

            // Status changes are applied only when they belong to the active module's type,
            // because the ribbon shows only that module's state.
            if (this.PresentationModel.ActiveModule == null || this.PresentationModel.ActiveModule.ClientModuleType != e.ModuleType)
            {
                return;
            }

            RibbonStatus<RibbonItemEnum> status = e.ChangedStatus as RibbonStatus<RibbonItemEnum>;
            RibbonItemStatus<RibbonItemEnum> itemStatus = status.Items[(RibbonItemEnum)e.ChangedItemKey];
            BarItem item = this.GetBarItemBy((RibbonItemEnum)e.ChangedItemKey);
            if (item == null)
            {
                return;
            }
            switch (e.ChangedPropertyName)
            {
                case "IsAllowed":
                    {
                        item.Enabled = itemStatus.Enabled;
                        item.Visibility = itemStatus.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                        break;
                    }
                case "Enabled":
                    {
                        item.Enabled = itemStatus.Enabled;
                        break;
                    }
                case "Visible":
                    {
                        item.Visibility = itemStatus.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                        break;
                    }
                // A Checked change assumes both that the bar item is a button and that its status
                // is a check status; otherwise the cast throws.
                case "Checked":
                    {
                        ((BarButtonItem)item).Down = ((CheckItemStatus<RibbonItemEnum>)itemStatus).Checked;
                        break;
                    }
                case "CurrentLayout":
                    {
                        item.LargeImageIndex = this.GetLayoutImageIndex(itemStatus["CurrentLayout"] as Layout);
                        // The small image uses the same index as the large one.
                        item.ImageIndex = item.LargeImageIndex;
                        break;
                    }
            }
            this.UpdateRibbonToolTip(status, (RibbonItemEnum)e.ChangedItemKey);
        }




        private void PresentationModel_ClientModuleClosed(PmodRemoteClient model, IClientModule clientModule, bool dispose)
        {
            // The last remaining tab is never removed, so the tab control always keeps at least
            // one page for the selection below.
            if (this.modulePages.Count <= 1)
            {
                return;
            }

            if (this.modulePages.ContainsKey(clientModule) == false)
            {
                return;
            }

            XtraTabPage modulePage = this.modulePages[clientModule];
            // While the tab is removed and a neighbour is selected, tab-selection handling is
            // suppressed so the removal does not change the active module. The flag is cleared
            // before the module itself is activated.
            this.ignoreTabSelection = true;
            this.modulePages.Remove(clientModule);
            int index = this.tabControlClientModules.TabPages.IndexOf(modulePage);
            this.tabControlClientModules.TabPages.Remove(modulePage);
            // Selects the tab to the left of the closed one, or the new first tab when the first
            // tab was closed. Because at least two pages existed, index 0 is still valid after the
            // removal.
            if (index > 0)
            {
                index--;
            }
            this.tabControlClientModules.SelectedTabPage = this.tabControlClientModules.TabPages[index];
            this.ignoreTabSelection = false;

            // The ribbon manager is told about the removal with the module's type and its
            // presentation model count before the module can be disposed below.
            this.RibbonManager.RemoveClient(clientModule.ClientModuleType, clientModule.ModulePresentationModel.Count);

            if (clientModule.ClientModuleType == ClientModuleType.LiveViewerDivision)
            {
                clientModule.ModulePresentationModel.CommandsModel.CommandExecuted -= new CommandEventHandler(this.CommandsModel_CommandExecuted);
            }
            else if (clientModule.ClientModuleType == ClientModuleType.RecognitionTool)
            {
                this.iRecognitionDivisionMode.Down = false;
            }
            else if(clientModule.ClientModuleType == ClientModuleType.CriticalView)
            {
                this.iFailoverSearch.Down = false;
            }
            else if (clientModule.ClientModuleType == ClientModuleType.BusSearch)
            {
                this.iVesData.Down = true;
                this.iWebPage.Down = false;
                this.iVesStatistics.Down = false;
            }
            else if (clientModule.ClientModuleType == ClientModuleType.AlarmManager)
            {
                this.iAlarmThumbnail.Down = false;
                this.barEditItemTileSize.Enabled = !this.iAlarmThumbnail.Down;
            } 
            // Disposal happens only after the page has left the tab control and the ribbon has
            // been updated, so nothing still refers to the disposed module.
            if (dispose)
            {
                clientModule.Dispose();
                clientModule = null;
                GC.Collect();
            }
            // The active module is taken from the tab selected above, not from the closed module.
            this.pmodRemoteClient.ActiveModule = ((XtraTabPage)this.tabControlClientModules.SelectedTabPage).Tag as IClientModule;
            this.PresentationModel.Context.UpdateRibbonWindows();
        }

        private void PresentationModel_ClientModuleActivated(object sender, EventArgs e)
        {
            // This assumes the active module always has a page in modulePages; the indexer throws
            // if it does not.
            XtraTabPage modulePage = this.modulePages[pmodRemoteClient.ActiveModule];
            this.tabControlClientModules.SelectedTabPage = modulePage;
            this.UpdateFormTitle();
            this.SelectActiveRibbonTab();
            this.UpdateClientSpecificControls();
            this.UpdateRibbonControls(this.PresentationModel.ActiveRibbonStatus);

            this.EnableModuleMenu();
        }

        private void WindowButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            IClientModule module = (IClientModule)e.Item.Tag;
            this.pmodRemoteClient.Context.ActivateModule(module);
        }

        #endregion EventHandlers

        #region Function


        // Tab 드래그 앤 드롭 설정
        private void SetupTabDragDrop()
        {
            this.AllowDrop = true;
            this.DragOver += new DragEventHandler(this.ClientModule_DragOver);
            this.DragLeave += new EventHandler(this.ClientModule_DragLeave);
            this.DragDrop += new DragEventHandler(this.ClientModule_DragDrop);
            this.tabControlClientModules.DragLeave += new EventHandler(this.ClientModule_DragLeave);
            this.tabControlClientModules.DragDrop += new DragEventHandler(this.tabControlClientModules_DragDrop);
            this.tabControlClientModules.DragOver += new DragEventHandler(this.tabControlClientModules_DragOver);
            // 드롭시 화면에 표시되는 틀
            this.moduleDragHighlight = new HighlightBorder(Color.Yellow, 4, this, this.tabControlClientModules);
        }

        private void tabControlClientModules_DragDrop(object sender, DragEventArgs e)
        {
            this.ClientModule_DragDrop(sender, e);
        }

        private void tabControlClientModules_DragLeave(object sender, EventArgs e)
        {
            this.ClientModule_DragLeave(sender, e);
        }

        private void ClientModule_DragDrop(object sender, DragEventArgs e)
        {
            this.moduleDragHighlight.Hide();

            if (e.Data.GetDataPresent(typeof(XtraTabPage)))
            {
                XtraTabPage dragTab = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                // 탭컨트롤이 변경된 경우에만.
                if (dragTab.TabControl.Equals(this.tabControlClientModules) == false)
                {
                    IClientModule module = dragTab.Controls[0] as IClientModule;
                    if (module != null)
                    {
                        this.pmodRemoteClient.ImportClientModule(module);
                    }
                }
            }
        }

        private void ClientModule_DragLeave(object sender, EventArgs e)
        {
            this.moduleDragHighlight.Hide();
        }

        private void ClientModule_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(XtraTabPage)))
            {
                XtraTabPage dragTab = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                // 탭컨트롤이 변경된 경우에만.
                if (dragTab.TabControl.Equals(this.tabControlClientModules) == false)
                {
                    e.Effect = DragDropEffects.Move;
                    this.moduleDragHighlight.Show();
                }
            }
        }

        private void ignoreTabDrag(object state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    ignoreNextDrag = false;
                }));
                return;
            }
        }

        private void tabControlClientModules_DragOver(object sender, DragEventArgs e)
        {
            this.ClientModule_DragOver(sender, e);

            XtraTabHitInfo info = null;
            XtraTabPage pageUnderCursor = null;
            XtraTabPage pageBeingDragged = null;
            XtraTabPage pageToSwap = null;
            XtraTabPage pageToSwapWith = null;
            int dragIndex = 0;
            int overIndex = 0;

            info = tabControlClientModules.CalcHitInfo(this.tabControlClientModules.PointToClient(new Point(e.X, e.Y)));

            if (info.Page != null)
            {
                pageUnderCursor = info.Page;

                if (e.Data.GetDataPresent(typeof(XtraTabPage)))
                {
                    e.Effect = DragDropEffects.Move;

                    pageBeingDragged = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                    dragIndex = this.FindIndex(pageBeingDragged);
                    // A dragged page that belongs to another tab control has no index here, so the
                    // drop is still allowed as a move and is handled later as an import in
                    // ClientModule_DragDrop.
                    if (dragIndex == -1)
                    {
                        e.Effect = DragDropEffects.Move;
                        return;
                    }
                    overIndex = this.FindIndex(pageUnderCursor);

                    // ignoreNextDrag lets at most one swap happen per pair of DragOver events, so
                    // the pages do not flip back and forth while the cursor stays over the page
                    // that has just moved. The next DragOver clears the flag through the else
                    // branch.
                    if (dragIndex != overIndex && ignoreNextDrag == false)
                    {
                        ignoreNextDrag = true;
                        pageToSwap = tabControlClientModules.TabPages[dragIndex];
                        pageToSwapWith = tabControlClientModules.TabPages[overIndex];

                        // Moving the dragged page to overIndex first and then the other page to
                        // the old dragIndex swaps the two tabs. For example, with dragIndex 1 and
                        // overIndex 3, the dragged page ends at 3 and the page that was at 3 ends
                        // at 1.
                        tabControlClientModules.TabPages.Move(overIndex, pageToSwap);
                        tabControlClientModules.TabPages.Move(dragIndex, pageToSwapWith);

                        tabControlClientModules.SelectedTabPage = pageToSwap;
                    }
                    else
                    {
                        ignoreNextDrag = false;
                    }
                }
            }
            else
            {
                // Past the tab headers, a drop is accepted only when the hit point is less than 50
                // pixels from the top of the control, which is roughly the header strip.
                if (info.HitPoint.Y < 50)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }


        }

        private void CalcRectDragBox(int x, int y)
        {
            Size DragSize = SystemInformation.DragSize;
            // The drag starts only after the mouse leaves a box of the system drag size centred on
            // the press point. For example, a 4x4 drag size at (100, 50) gives the box from (98,
            // 48) to (102, 52).
            this.rectDragBoxFromMouseDown = new Rectangle(new Point(x - DragSize.Width / 2, y - DragSize.Height / 2), DragSize);
        }

        private int FindIndex(XtraTabPage page)
        {
            for (int i = 0; i < tabControlClientModules.TabPages.Count; ++i)
            {
                if (tabControlClientModules.TabPages[i].Equals(page))
                {
                    return i;
                }
            }
            return -1;
        }

        private void tabControlClientModules_MouseDown(object sender, MouseEventArgs e)
        {
            CalcRectDragBox(e.X, e.Y);
        }

        private void tabControlClientModules_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                XtraTabHitInfo info = this.tabControlClientModules.CalcHitInfo(new Point(e.X, e.Y));
                this.iUndockTab.Enabled = false;
                this.iEditTabName.Enabled = false;
                // The edit-name command is offered only when the active module is a divided live
                // viewer.
                if (this.pmodRemoteClient.ActiveModule.ClientModuleType == ClientModuleType.LiveViewerDivision)
                {
                    this.iEditTabName.Enabled = true;
                }
                // Undocking is offered only when a tab header was right-clicked and more than one
                // tab is open, which matches the rule that the last tab is never removed.
                if (info.HitTest == XtraTabHitTest.PageHeader && this.modulePages.Count > 1)
                {
                    this.iUndockTab.Enabled = true;
                    this.popupMenuModuleTab.ShowPopup(Cursor.Position);
                }
            }
        }

        private void tabControlClientModules_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (rectDragBoxFromMouseDown.Equals(Rectangle.Empty) == false) &&
                (rectDragBoxFromMouseDown.Contains(e.X, e.Y) == false))
            {
                this.dragOffset = new Point(e.X, e.Y);
                this.Invalidate();

                // DoDragDrop blocks until the drop finishes. The box is then recentred on the last
                // mouse position so the next drag needs a fresh move past the threshold.
                this.DoDragDrop(tabControlClientModules.SelectedTabPage, DragDropEffects.Move);
                this.CalcRectDragBox(e.X, e.Y);
                this.dragOffset = Point.Empty;
                this.Invalidate();
            }
        }

        private void tabControlClientModules_CloseButtonClick(object sender, EventArgs e)
        {
            // When the alarm manager is closed, its ribbon button goes back to the caption and
            // tooltip for opening a new alarm manager.
            if (pmodRemoteClient.ActiveModule.ClientModuleType == ClientModuleType.AlarmManager)
            {
                this.iAlarms.Caption = Resources.NewAlarmManager;
                SuperToolTip tooltip = new SuperToolTip();
                ToolTipTitleItem item = new ToolTipTitleItem();
                item.Text = Resources.NewAlarmManagerTipText;
                tooltip.Items.Add(item);
                this.iAlarms.SuperTip = tooltip;
            }
            this.pmodRemoteClient.CloseCurrentModule();
        }

        private void iCurrentAlarmCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The critical view page is created once and reused on every later click.
            if (this.pageCriticalView == null)
            {
                pageCriticalView = new PageCriticalSystemView();
                pageCriticalView.EventCall += new EventHandler(this.pageCriticalView_EventCall);
                pageCriticalView.HideEvent += new EventHandler(pageCriticalView_HideEvent);
                pageCriticalView.LoadData(this.Connection);
                this.dockPanel1_Container.Controls.Add(pageCriticalView);
                pageCriticalView.Dock = DockStyle.Fill;
            }

            this.iCurrentAlarmCheck.Checked = false;

            if (this.dockPanelCriticalView.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                Rectangle rectFormRec = Screen.GetWorkingArea(dockPanelCriticalView);
                // A hidden panel floats centred for a 1000x600 size. For example, a 1920x1040 work
                // area gives the point (460, 220).
                dockPanelCriticalView.MakeFloat(new Point((rectFormRec.Width - 1000) / 2, (rectFormRec.Height - 600) / 2));

            }

            this.dockPanelCriticalView.Show();
            this.pageCriticalView.ShowWindow(true);
        }



        private void pmodClientOption_OpenAlarmDetail(object sender, EventArgs e)
        {
            if (sender as EventInstance != null)
            {
                if ((sender as EventInstance).AlarmCamera != null)
                {

                    if (this.PresentationModel.SystemSettings.General_UseNewAlarmManager)
                    {
                        // When no new alarm manager is opened, the existing alarm manager tab is
                        // selected instead.
                        if (pmodRemoteClient.OpenNewClientModule(ClientModuleType.AlarmManager, new List<EventInstance>() { sender as EventInstance }) == null)
                        {
                            foreach (var moduleinfo in modulePages.Keys)
                            {
                                if (modulePages.ContainsKey(moduleinfo))
                                    if (moduleinfo.ClientModuleType == ClientModuleType.AlarmManager)
                                        tabControlClientModules.SelectedTabPage = modulePages[moduleinfo];

                            }
                        }
                    }
                    else
                    {
                        this.pmodRemoteClient.OpenNewClientModule(ClientModuleType.AlarmTrigger, new List<EventInstance>() { sender as EventInstance });
                    }
                }
            }
        }
        #endregion Function
    }
}

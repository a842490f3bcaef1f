/*
 * Switches the live viewer between a simple display mode and its normal layout, and keeps the
 * viewing controls in step with events from the presentation model. In Simple mode the undocked
 * toolbars and the root dock panels are hidden, and the hidden panels are kept in hiddenPanels;
 * any other mode restores from that list. When the selected view layout changes, the display
 * control opens it and the page slider, system viewer, audio and ribbon controls are refreshed.
 * For view-list changes, the handler moves itself onto the UI thread. It then either repaints only
 * the changed nodes or reloads the tree data, and any exception is logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common;

namespace Teldalia.Client.LiveViewer
{
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, ISupportsSimpleDisplay, IFullScreenable
    {
        #region IFullScreenable Members
        /// <summary>
        /// Only DisplayMode.Simple takes the hiding path; every other mode value runs the restore
        /// branch.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            if (mode == DisplayMode.Simple)
            {
                this.HideUndockedToolbars();
                // The list is rebuilt on each Simple call, so a later restore shows only the
                // panels recorded by the most recent Simple call.
                this.hiddenPanels = new List<DevExpress.XtraBars.Docking.DockPanel>();
                // Walks from the last index down, so indices not yet visited stay valid even if
                // changing a panel's visibility drops it from RootPanels.
                for (int i = (dockManagerLive.RootPanels.Count - 1); i >= 0; i--)
                {
                    DevExpress.XtraBars.Docking.DockPanel panel = dockManagerLive.RootPanels[i];
                    panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;

                    this.hiddenPanels.Add(panel);
                }
            }
            else
            {
                this.ShowUndockedToolbars();

                // hiddenPanels is null until Simple mode has been set once, and then only the
                // toolbars are restored.
                if (this.hiddenPanels != null)
                {
                    // Every recorded panel becomes Visible, whatever state it had before Simple
                    // mode. The list is not cleared, so repeating the restore sets the same panels
                    // visible again.
                    foreach (DevExpress.XtraBars.Docking.DockPanel panel in this.hiddenPanels)
                    {
                        panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    }
                }
            }
        }
        #endregion

        private void PresentationModel_SelectedViewLayoutChanged(object sender, EventArgs e)
        {
            // A null selection leaves the previously opened layout on screen and skips every
            // refresh below.
            if(this.PresentationModel.SelectedViewLayout == null)
                return ;

            displayControl1.OpenViewLayout(this.PresentationModel.SelectedViewLayout);
            // TotalPage and CurrentPage are read after OpenViewLayout, so the slider's range and
            // checked button describe the layout just opened.
            horzButtonSliderControl1.MaximumValue = displayControl1.TotalPage;
            horzButtonSliderControl1.SetCheck(displayControl1.CurrentPage, true);
            systemViewer1.Refresh();
            UpdateAudioControl();
            UpdateRibbonControl();
        }

        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {            
            // Events that arrive while the control is being disposed are dropped instead of
            // touching its child controls.
            if (this.Disposing)
                return;
            try
            {
                if (this.InvokeRequired)
                {
                    // Reposts the same handler with the same arguments through BeginInvoke, so the
                    // work below always runs on the UI thread and the Disposing check is repeated
                    // there.
                    this.BeginInvoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), sender, e);
                    return;
                }

                switch (e.ViewType)
                {
                    case TeldaliaViewType.ViewLayoutView:
                        // A status-only change repaints just the matching nodes of
                        // ActiveServiceCodeList. The break skips the tree reload below.
                        if (e.IsChangedStatusData)
                        {
                            foreach (object item in e.ChangedItems)
                            {
                                this.ActiveServiceCodeList.InvalidateNode(this.ActiveServiceCodeList.FindNodeByData(item));
                            }
                            break;
                        }

                        //Refresh 3 xtratablist nodes. Initialize tree data                        
                        this.viewAllServiceTreeList.TreeData = this.PresentationModel.AllServiceLayoutView;
                        // Each of the three trees is given fresh data, fully expanded, and told to
                        // reload its data source.
                        this.viewAllServiceTreeList.ExpandAll();
                        this.viewAllServiceTreeList.CustomRefreshDataSource(true);

                        this.viewServiceTreeList.TreeData = this.PresentationModel.ServiceLayoutView;
                        this.viewServiceTreeList.ExpandAll();
                        this.viewServiceTreeList.CustomRefreshDataSource(true);

                        this.viewUserTreeList.TreeData = this.PresentationModel.UserLayoutView;
                        this.viewUserTreeList.ExpandAll();
                        this.viewUserTreeList.CustomRefreshDataSource(true);

                        // Only the tree on the selected tab gets the current layout focused. A tab
                        // index other than 0, 1 or 2 leaves focus untouched.
                        if (this.xtraTabControlServiceView.SelectedTabPageIndex == 0)
                        {
                            // The focus handler is detached while focus is set in code, so
                            // FocusNodeByData does not raise viewTreeList_FocusedNodeChanged. It
                            // is reattached straight after.
                            this.viewAllServiceTreeList.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
                            this.viewAllServiceTreeList.FocusNodeByData(this.PresentationModel.SelectedViewLayout);
                            this.viewAllServiceTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
                        }
                        else if (this.xtraTabControlServiceView.SelectedTabPageIndex == 1)
                        {
                            this.viewServiceTreeList.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
                            this.viewServiceTreeList.FocusNodeByData(this.PresentationModel.SelectedViewLayout);
                            this.viewServiceTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
                        }
                        else if (this.xtraTabControlServiceView.SelectedTabPageIndex == 2)
                        {
                            this.viewUserTreeList.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
                            this.viewUserTreeList.FocusNodeByData(this.PresentationModel.SelectedViewLayout);
                            this.viewUserTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
                        }
                        break;
                    case TeldaliaViewType.SystemView:
                        {
                            // Changes for the system view are ignored unless the viewer is
                            // currently showing that mode.
                            if (this.systemViewer1.ViewMode == SystemViewerMode.SystemView)
                            {
                                if (e.IsChangedStatusData)
                                {
                                    // Non-Device items and non-relay devices are repainted
                                    // directly. Changed relay devices are gathered by their
                                    // network device, without duplicates, and handled below.
                                    List<Device> relayDevices = new List<Device>();
                                    foreach (object item in e.ChangedItems)
                                    {
                                        Device device = item as Device;
                                        if (device == null || (!device.IsRelay))
                                        {
                                            this.systemViewer1.InvalidateNode(item);
                                        }
                                        else if (!relayDevices.Contains(device.GetNetworkDevice()))
                                        {
                                            relayDevices.Add(device.GetNetworkDevice());
                                        }
                                    }
                                    // For each collected network device, the device and every one
                                    // of its children are repainted. For example, two changed
                                    // relays under the same network device N add N only once, so N
                                    // and each child of N are invalidated once.
                                    foreach (Device device in relayDevices)
                                    {
                                        this.systemViewer1.InvalidateNode(device);
                                        foreach (Device child in device.Children)
                                        {
                                            this.systemViewer1.InvalidateNode(child);
                                        }
                                    }
                                }
                                else
                                {
                                    // A change that is not status data reloads the whole viewer
                                    // tree.
                                    this.systemViewer1.RefreshDataSource();
                                }
                            }
                        }
                        break;
                    case TeldaliaViewType.CustomGroupView:
                        {
                            // Runs the same relay grouping as the system view case, but only while
                            // the viewer shows the custom group view.
                            if (this.systemViewer1.ViewMode == SystemViewerMode.CustomGroupView)
                            {
                                if (e.IsChangedStatusData)
                                {
                                    List<Device> relayDevices = new List<Device>();
                                    foreach (object item in e.ChangedItems)
                                    {
                                        Device device = item as Device;
                                        if (device == null || (!device.IsRelay))
                                        {
                                            this.systemViewer1.InvalidateNode(item);
                                        }
                                        else if (!relayDevices.Contains(device.GetNetworkDevice()))
                                        {
                                            relayDevices.Add(device.GetNetworkDevice());
                                        }
                                    }
                                    foreach (Device device in relayDevices)
                                    {
                                        this.systemViewer1.InvalidateNode(device);
                                        foreach (Device child in device.Children)
                                        {
                                            this.systemViewer1.InvalidateNode(child);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reloading the tree comes first, so the recorded custom group
                                    // has a node to expand and focus.
                                    this.systemViewer1.RefreshDataSource();
                                    // A custom group recorded in addedCustomGroup is expanded and
                                    // focused only after a full data refresh, and it is then
                                    // cleared so this happens once.
                                    if(this.addedCustomGroup != null)
                                    {
                                        this.systemViewer1.ExpandNodeByTeldaliaTreeNode(this.addedCustomGroup);
                                        this.systemViewer1.SetFocusNodeByValueNode(this.addedCustomGroup);
                                        this.addedCustomGroup = null;
                                    }
                                }
                            }
                        }
                        break;
                    case TeldaliaViewType.SystemSiteView:
                        {
                            // Site view changes repaint each changed item directly, with no
                            // grouping of relay devices.
                            if (this.systemViewer1.ViewMode == SystemViewerMode.SystemSiteView)
                            {
                                if (e.IsChangedStatusData)
                                {
                                    foreach (object item in e.ChangedItems)
                                    {
                                        this.systemViewer1.InvalidateNode(item);
                                    }
                                }
                                else
                                {
                                    this.systemViewer1.RefreshDataSource();
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The handler runs from events and BeginInvoke, so a failure is logged and
                // swallowed here rather than passed to the caller.
                LogWriter.WriteLogEntry(ex);
            }
        }
    }
}

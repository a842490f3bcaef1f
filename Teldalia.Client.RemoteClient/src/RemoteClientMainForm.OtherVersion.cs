/*
 * Fills the remote client main form's client area. AddClientModules loads the resource view with
 * the session context and the saved colour settings, opens the default module, and asks for a
 * usage purpose when one is required. It may then open extra viewer modules that the user settings
 * choose and the user's permissions allow. Last, it sets module visibility and, when the program
 * arguments ask to start in the event viewer, runs the open-alarm command once with the given
 * devices and time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Principal;

using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.ResourceControl;
using Teldalia.Client.Shared.Controls.EventViewerControl;
using Teldalia.Client.Shared.Controls.LiveViewerControl;
using Teldalia.Client.Shared.Controls.DevicesTreeControl;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// 主頁面
    /// </summary>
    public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
    {
        #region Private enum

        /// <summary>
        ///  大圖示清單
        /// </summary>
        private enum LargImageIndex : int
        {
            /// <summary>
            /// The values are fixed positions rather than a running sequence; AlarmDetail is 49,
            /// not 7.
            /// </summary>
            Search = 0,
            Alarm = 1,             //警報
            CloseWindow = 2,
            ConfigManager = 3,     //設定檔
            ExitApp = 4,
            Live = 5,              //監看
            LogOff = 6,
            AlarmDetail = 49,      //警報詳細
        }

        #endregion Private enum

        private void AddClientModules()
        {
            panelClientArea.Visible = true;
            pageResourceView1.LoadData(pmodRemoteClient.Context);
            pageResourceView1.CpuNormalColor = PresentationModel.UserSettings.CPUNormalColor;
            pageResourceView1.CpuWarningColor = PresentationModel.UserSettings.CPUWarningColor;
            pageResourceView1.CpuCautionColor = PresentationModel.UserSettings.CPUCautionColor;
            pageResourceView1.MemNormalColor = PresentationModel.UserSettings.MemNormalColor;
            pageResourceView1.MemWarningColor = PresentationModel.UserSettings.MemWarningColor;
            pageResourceView1.NetNormalColor = PresentationModel.UserSettings.NetNormalColor;
            pageResourceView1.ColorSettingsChanged += new EventHandler(pageResourceView1_ColorSettingsChanged);
            // NONE means no default module was set, so nothing opens here.
            if (defaultClientType != ClientModuleType.NONE)
            {
                pmodRemoteClient.OpenNewClientModule(defaultClientType);
            }

            // The dialog is modal, so the selection is sent only after the user closes it. A
            // failure to store the selection is logged and does not stop the remaining modules
            // from opening.
            if (pmodRemoteClient.CheckUsagePurpose)
            {
                UsagePurposeForm frm = new UsagePurposeForm();
                frm.LoadData(pmodRemoteClient.DataModel, UsagePurposeCategory.RemoteClient);
                frm.ShowDialog(this);

                try
                {
                    pmodRemoteClient.Connection.SetUsagePurpose(frm.SelectedEntityID);
                }
                catch (Exception ex)
                {
                    LogWriter.ErrorWrite(GetType(), "Error raised when set usage purpose. the error is {0}", ex);
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                frm.Dispose();
            }

            // A second live viewer opens only when both the viewer setting and the
            // second-live-viewer setting are on.
            if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingSecondLiveViewer && (PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingViewer)
            {
                pmodRemoteClient.OpenNewClientModule(ClientModuleType.LiveViewer);
            }

            // The saved module type is a string compared against each enum name; an unmatched name
            // or a missing permission leaves NONE, and nothing opens. Record schedule and commands
            // need the management server permission, remote live view needs the live viewer
            // permission, and the VES event viewer needs an administrator on a non-package system.
            if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudle)
            {
                ClientModuleType newClientType = ClientModuleType.NONE;
                if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.LiveViewer.ToString())
                {
                    if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.MODULE_LIVE_VIEWER))
                        newClientType = ClientModuleType.LiveViewer;
                }
                else if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.EventViewer.ToString())
                {
                    if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.MODULE_EVENT_VIEWER))
                        newClientType = ClientModuleType.EventViewer;
                }
                else if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.MAP.ToString())
                {
                    if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.MODULE_MAP_VIEWER))
                        newClientType = ClientModuleType.MAP;
                }
                else if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.RECORD_SCHEDULE.ToString())
                {
                    if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.MODULE_MANAGEMENT_SERVER))
                        newClientType = ClientModuleType.RECORD_SCHEDULE;
                }
                else if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.REMOTE_LIVE_VIEWER.ToString())
                {
                    if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.MODULE_LIVE_VIEWER))
                        newClientType = ClientModuleType.REMOTE_LIVE_VIEWER;
                }
                else if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.COMMANDS.ToString())
                {
                    if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.MODULE_MANAGEMENT_SERVER))
                        newClientType = ClientModuleType.COMMANDS;
                }
                else if ((PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.VES_EVENT_VIEWER.ToString())
                {
                    if (pmodRemoteClient.Connection.User.IsAdministrator && !this.PresentationModel.DataModel.SystemSettings.General_IsPackageType)
                        newClientType = ClientModuleType.VES_EVENT_VIEWER;
                }

                if (newClientType != ClientModuleType.NONE)
                {
                    pmodRemoteClient.OpenNewClientModule(newClientType);
                }
            }

            InitVisibleAssemblyModule();

            // The start arguments are used once: only EventViewer triggers an action, and the
            // field is cleared either way so a later call does not repeat it.
            if (clientProgramArgs != null)
            {
                ClientModuleType startMoudle = clientProgramArgs.StartModuleType;

                if (startMoudle == ClientModuleType.EventViewer)
                {
                    // Passes the device list and then the time from the arguments to the active
                    // presentation model's command.
                    pmodRemoteClient.ActivePresentationModel.CommandsModel.ExecuteCommand(this, CommandEnum.COMMAND_OPEN_ALARM_WITH_DEVICES, new List<string>() { clientProgramArgs.SearchOpenDevices, clientProgramArgs.SearchOpenDevicesTime });
                }
                clientProgramArgs = null;
            }
        }
    }
}

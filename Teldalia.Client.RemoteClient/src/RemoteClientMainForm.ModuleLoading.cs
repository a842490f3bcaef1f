using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraTab;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;

using Teldalia.Client.LiveViewer;

using Teldalia.SharedResources;

namespace Teldalia.Client.RemoteClient
{
    public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.ribbonMain.Size = this.Size;
            this.ribbonStatusBar.Size = this.Size;

            InitRibbonControl();

            iShowResourse.VisibleWhenVertical = false;

            LoadOSDInfo();//初始化OSD 数据

            DevExpress.XtraBars.Localization.BarLocalizer.Active = new RibbonBarLocalizer();

            this.Resize += RemoteClientMainForm_Resize;

            // Deferred with BeginInvoke so that module startup, dialogs and argument handling run
            // after the load handler has finished and the form is shown, not inside OnLoad.
            this.BeginInvoke(new VoidDelegate(() =>
            {
                this.panelClientArea.Visible = true;
                pageResourceView1.LoadData(pmodRemoteClient.Context);
                
                //改变Debug颜色
                pageResourceView1.CpuNormalColor = this.PresentationModel.UserSettings.CPUNormalColor;
                pageResourceView1.CpuWarningColor = this.PresentationModel.UserSettings.CPUWarningColor;
                pageResourceView1.CpuCautionColor = this.PresentationModel.UserSettings.CPUCautionColor;
                pageResourceView1.MemNormalColor = this.PresentationModel.UserSettings.MemNormalColor;
                pageResourceView1.MemWarningColor = this.PresentationModel.UserSettings.MemWarningColor;
                pageResourceView1.NetNormalColor = this.PresentationModel.UserSettings.NetNormalColor;
                pageResourceView1.ColorSettingsChanged += pageResourceView1_ColorSettingsChanged;

                //20130821修改:在actice以后再进行相关模块的启动
                if (this.defaultClientType != ClientModuleType.None)
                {
                    pmodRemoteClient.OpenNewClientModule(this.defaultClientType);
                }

                //查询时指定使用部门
                if (pmodRemoteClient.CheckUsagePurpose)
                {
                    UsagePurposeForm selectForm = new UsagePurposeForm();
                    selectForm.LoadData(pmodRemoteClient.DataModel, UsagePurposeCategory.RemoteClientUsage);

                    // Modal and blocking. The selected ID is sent whatever way the dialog closes,
                    // and a failure to send it is only logged, so startup carries on.
                    selectForm.ShowDialog(this);

                    try
                    {
                        pmodRemoteClient.Connection.SetUsagePurpose(selectForm.SelectedEntityID);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.ErrorWrite(this.GetType(), "Error raised when set usage purpose. the error is {0}", ex);
                    }

                    selectForm.Dispose();
                }

                //如果上次退出的时候,有开启第二个viewer,则重新开启第二个viewer
                #region 启动上次保存的新beview
                if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingSecondLiveViewer
                 && (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingViewer)
                {
                    pmodRemoteClient.OpenNewClientModule(ClientModuleType.Live);
                }
                #endregion

                //设置开启第二个Moudle
                if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudle)
                {
                    ClientModuleType startClientModuleType = ClientModuleType.None;

                    // The saved module type is a string compared with the enum name, so renaming a
                    // ClientModuleType member stops that saved module from reopening. Each branch
                    // also checks the matching permission, and when it fails the type stays
                    // Invalid and nothing opens.
                    if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.Live.ToString())
                    {
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.ReadLiveVideo))
                        {
                            startClientModuleType = ClientModuleType.Live;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.Search.ToString())
                    {
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.System_Search))
                        {
                            startClientModuleType = ClientModuleType.Search;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.AlarmManager.ToString())
                    {
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.System_ViewAlarms))
                        {
                            startClientModuleType = ClientModuleType.AlarmManager;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.Maps.ToString())
                    {
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.System_ViewMaps))
                        {
                            startClientModuleType = ClientModuleType.Maps;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.Recognition.ToString())
                    {
                        // Recognition is gated by the alarm permission, not by a recognition
                        // permission of its own.
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.System_ViewAlarms))
                        {
                            startClientModuleType = ClientModuleType.Recognition;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.DVRSearch.ToString())
                    {
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.System_Search))
                        {
                            startClientModuleType = ClientModuleType.DVRSearch;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.RiverEye.ToString())
                    {
                        if (pmodRemoteClient.Connection.User.HasSystemPermission(PermissionsEnum.System_Search))
                        {
                            startClientModuleType = ClientModuleType.RiverEye;
                        }
                    }
                    else if ((this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SecondViewerMoudleType == ClientModuleType.VES.ToString())
                    {
                        // VES needs an administrator and a system that is not the package type; it
                        // has no permission flag.
                        if (pmodRemoteClient.Connection.User.IsAdministrator && !this.PresentationModel.DataModel.SystemSettings.General_IsPackageType)
                        {
                            startClientModuleType = ClientModuleType.VES;
                        }
                    }

                    if (startClientModuleType != ClientModuleType.None)
                    {
                        pmodRemoteClient.OpenNewClientModule(startClientModuleType);
                    }
                }

                // Runs after the startup modules are opened, so module menu items for assemblies
                // that are absent are hidden even though their modules may already be open.
                InitVisibleAssemblyModule();//显示或隐藏moudle

                //程序启动参数处理
                if (clientProgramArgs != null)//是否存在启动参数
                {
                    // Only Search reacts to startup arguments. It runs against the active module,
                    // which is the last module opened above, so it depends on that module being
                    // the search one.
                    ClientModuleType startClientModuleType = clientProgramArgs.StartModuleType;

                    switch (startClientModuleType)
                    {
                        case ClientModuleType.Search:
                            //如果为检索模块则在打开后搜索指定时间区间内，指定设备的事件信息，主要是结合NVR来搜索
                            pmodRemoteClient.ActivePresentationModel.CommandsModel.ExecuteCommand(this, CommandEnum.SearchAttachedResource, new List<string> { clientProgramArgs.SearchOpenDevices, clientProgramArgs.SearchOpenDevicesTime });
                            break;
                        default:
                            break;
                    }

                    // Cleared after one use so the startup arguments are applied only once, even
                    // if this block runs again.
                    clientProgramArgs = null;
                }
            }));
        }

        /// <summary>
        /// Each item keeps its current visibility when its module is present and is otherwise
        /// forced to Never. Items are only ever hidden here, never shown.
        /// </summary>
        private void InitVisibleAssemblyModule()
        {
            this.iAlarms.Visibility = this.HaveAlarmManagerModule ? iAlarms.Visibility : BarItemVisibility.Never;
            this.iSearch.Visibility = this.HaveSearchModule ? iSearch.Visibility : BarItemVisibility.Never;
            this.iMap.Visibility = this.HaveMapModule ? iMap.Visibility : BarItemVisibility.Never;
            this.iRecognition.Visibility = this.HaveRecognitionModule ? iRecognition.Visibility : BarItemVisibility.Never;
            this.iRecognitions.Visibility = this.HaveRecognitionModule ? iRecognitions.Visibility : BarItemVisibility.Never;
            this.iDVRSearch.Visibility = this.HaveDVRSearchModule ? iDVRSearch.Visibility : BarItemVisibility.Never;
            this.iVes.Visibility = this.HaveVesModule ? iVes.Visibility : BarItemVisibility.Never;

            // The recognition alarm item copies the visibility of iAlarms, not its own, when
            // alarms exist and the setting is on.
            this.iLPRAlarms.Visibility = ((this.HaveAlarmManagerModule) && (Teldalia.Client.RemoteClient.Properties.Settings.Default.UseAlarmRecognition)) ? iAlarms.Visibility : BarItemVisibility.Never;
            this.iRiverEye.Visibility = this.HaveRiverEyeModule ? iRiverEye.Visibility : BarItemVisibility.Never;

            // Key generation shows only when both export settings are on; the else branch leaves
            // the visibility unchanged.
            if (!this.PresentationModel.SystemSettings.Export_UseKeyGeneration || !this.PresentationModel.SystemSettings.Export_SupportArchiveFormat)
                this.iBVKeyGeneration.Visibility = BarItemVisibility.Never;
            else
                this.iBVKeyGeneration.Visibility = iBVKeyGeneration.Visibility;
        }

        /// <summary>
        /// Only items that are visible with Always are updated. Each is enabled only while
        /// CheckModuleCount allows another module of that type.
        /// </summary>
        private void EnableModuleMenu()
        {
            if (this.iLive.Visibility == BarItemVisibility.Always)
            {
                this.iLive.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.Live);
            }

            if (this.iSearch.Visibility == BarItemVisibility.Always)
            {
                this.iSearch.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.Search);
            }

            if (this.iAlarms.Visibility == BarItemVisibility.Always)
            {
                this.iAlarms.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.AlarmManager);
            }

            if (this.iMap.Visibility == BarItemVisibility.Always)
            {
                this.iMap.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.Maps);
            }

            if (this.iRecognition.Visibility == BarItemVisibility.Always)
            {
                this.iRecognition.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.Recognition);
            }

            if (this.iDVRSearch.Visibility == BarItemVisibility.Always)
            {
                this.iDVRSearch.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.DVRSearch);
            }

            if (this.iVes.Visibility == BarItemVisibility.Always)
            {
                this.iVes.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.VES);
            }

            if (this.iRiverEye.Visibility == BarItemVisibility.Always)
            {
                this.iRiverEye.Enabled = pmodRemoteClient.CheckModuleCount(ClientModuleType.RiverEye);
            }
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            // Only a Recognition module gets the KeyUp command; other modules get just the base
            // handling.
            if (pmodRemoteClient.ActiveModule != null && pmodRemoteClient.ActiveModule.ClientModuleType == ClientModuleType.Recognition)
            {
                //切换的时候recognition需要移除键盘事件
                pmodRemoteClient.ExecuteCommandForActiveModule(this, CommandEnum.FormKeyUp);
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Every module page is hidden first so that only the page for the active module stays
        /// visible. Types in the last group leave all of these pages hidden and the selection
        /// unchanged.
        /// </summary>
        private void SelectActiveRibbonTab()
        {
            ribbonPageLive.Visible = false;
            ribbonPageSearch.Visible = false;
            ribbonPageAlarms.Visible = false;
            ribbonPageMap.Visible = false;
            ribbonPageGroupMapToolbars.Visible = false;
            ribbonPageRecognition.Visible = false;
            ribbonPageDVRSearch.Visible = false;
            ribbonPageVES.Visible = false;
            ribbonPageRiverEye.Visible = false;

            // ActiveModule must not be null here, or this throws.
            switch (pmodRemoteClient.ActiveModule.ClientModuleType)
            {
                case ClientModuleType.Live:
                    ribbonPageLive.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageLive;
                    break;

                case ClientModuleType.Search:
                    ribbonPageSearch.Visible = true;

                    ribbonMain.SelectedPage = ribbonPageSearch;
                    break;

                case ClientModuleType.AlarmManager:
                case ClientModuleType.LPRAlarm:
                    ribbonPageAlarms.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageAlarms;
                    break;

                case ClientModuleType.Maps:
                    ribbonPageMap.Visible = true;
                    ribbonPageGroupMapToolbars.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageMap;
                    break;

                case ClientModuleType.Recognition:
                    ribbonPageRecognition.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageRecognition;
                    break;

                case ClientModuleType.DVRSearch:
                    ribbonPageDVRSearch.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageDVRSearch;
                    break;

                case ClientModuleType.VES:
                    ribbonPageVES.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageVES;
                    break;

                case ClientModuleType.RiverEye:
                    ribbonPageRiverEye.Visible = true;
                    ribbonMain.SelectedPage = ribbonPageRiverEye;
                    break;

                default:
                    break;
            }

            // Close buttons and the close item are offered only when more than one module page is
            // open, so the last page cannot be closed from here.
            tabControlClientModules.ClosePageButtonShowMode = (modulePages.Count > 1) ? ClosePageButtonShowMode.InActiveTabPageHeader : ClosePageButtonShowMode.Default;
            iClose.Enabled = modulePages.Count > 1;
        }

        /// <summary>
        /// The item type is taken from the enum member's name: a name containing "CheckItem" wins
        /// over "SubItem", and any other name is a ButtonItem.
        /// </summary>
        private RibbonItemType GetRibbonItemType(RibbonItemEnum item)
        {
            string itemString = item.ToString();

            if (itemString.Contains(RibbonItemType.CheckItem.ToString()))
            {
                return RibbonItemType.CheckItem;
            }
            else if (itemString.Contains(RibbonItemType.SubItem.ToString()))
            {
                return RibbonItemType.SubItem;
            }
            else
            {
                return RibbonItemType.ButtonItem;
            }
        }

        /// <summary>
        /// Returns null when loading or construction fails; every exception is logged and none is
        /// rethrown, so callers must check for null. The type is found ignoring case and is built
        /// with the constructor that takes the presentation model.
        /// </summary>
        private IClientModule CreateAssemblyModule(string modulePath, string typeName, IPresentationModel pmod)
        {
            IClientModule clientModule = null;

            try
            {
                // LoadFile loads this exact path each time it is called, with no probing by
                // assembly name.
                Assembly reflectedAssembly = Assembly.LoadFile(modulePath);
                clientModule = (IClientModule)reflectedAssembly.CreateInstance(typeName,
                        true,
                        BindingFlags.CreateInstance,
                        null,
                        new object[] { pmod },
                        null,
                        null);
            }
            catch (MissingMethodException mme)
            {
                String cause = "일치하는 생성자를 찾을 수 없는 경우 : ";
                LogWriter.WriteLogEntry(cause + mme.Message);
            }
            catch (NotSupportedException nse)
            {
                String cause = "비어 있지 않은 활성화 특성 배열이 MarshalByRefObject에서 상속하지 않는 형식에 전달된 경우 : ";
                LogWriter.WriteLogEntry(cause + nse.Message);
            }
            catch (FileNotFoundException fnfe)
            {
                String cause = "typeName에 찾을 수 없는 종속 어셈블리가 필요한 경우 : ";
                LogWriter.WriteLogEntry(cause + fnfe.Message);
            }
            catch (FileLoadException fle)
            {
                String cause = "typeName에 찾았지만 로드할 수 없는 종속 어셈블리가 필요한 경우 또는 " +
                     "현재 어셈블리를 리플렉션 전용 컨텍스트로 로드했으며 typeName에 미리 로드되지 않은 종속 어셈블리가 필요한 경우 : ";
                LogWriter.WriteLogEntry(cause + fle.Message);
            }
            catch (BadImageFormatException bife)
            {
                String cause = "typeName에 종속 어셈블리가 필요하지만 해당 파일이 올바른 어셈블리가 아닌 경우 또는 " +
                    "typeName에 현재 로드된 버전보다 높은 버전의 런타임용으로 컴파일된 종속 어셈블리가 필요한 경우 : ";
                LogWriter.WriteLogEntry(cause + bife.Message);
            }
            catch (Exception te)
            {
                LogWriter.WriteLogEntry(te.Message);
            }

            return clientModule;
        }

        /// <summary>
        /// Builds the module control for a module model that the presentation model has opened.
        /// The Live Viewer is referenced by this program and is created directly; every other
        /// module is loaded from the assembly and class that GlobalProperties pairs for its type.
        /// Types without a module, or whose assembly is absent, give null.
        /// </summary>
        private IClientModule GetNewClientModule(IClientModulePM moduleModel, ClientModuleType clientType)
        {
            IPresentationModel pmod = moduleModel as IPresentationModel;

            switch (clientType)
            {
                case ClientModuleType.Live:
#if LIVEVIEWER_MODULE
                    return new LiveViewerModule((PmodLiveViewer)moduleModel);
#else
                    return null;
#endif
                case ClientModuleType.Search:
                    return CreateAssemblyModule(GlobalProperties.SearchMoudlePath, GlobalProperties.SearchMoudleNameSpace, pmod);
                case ClientModuleType.AlarmManager:
                    if (this.PresentationModel.SystemSettings.General_UseNewAlarmManager)
                    {
                        return CreateAssemblyModule(GlobalProperties.NewAlarmManagerMoudlePath, GlobalProperties.NewAlarmManagerMoudleNameSpace, pmod);
                    }
                    return CreateAssemblyModule(GlobalProperties.AlarmManagerMoudlePath, GlobalProperties.AlarmManagerMoudleNameSpace, pmod);
                case ClientModuleType.LPRAlarm:
                    return CreateAssemblyModule(GlobalProperties.AlarmManagerMoudlePath, GlobalProperties.AlarmManagerMoudleNameSpace, pmod);
                case ClientModuleType.AlarmDetails:
                    return CreateAssemblyModule(GlobalProperties.AlarmManagerMoudlePath, GlobalProperties.AlarmDetailMoudleNameSpace, pmod);
                case ClientModuleType.Maps:
                    return CreateAssemblyModule(GlobalProperties.MapMoudlePath, GlobalProperties.MapMoudleNameSpace, pmod);
                case ClientModuleType.Recognition:
                    return CreateAssemblyModule(GlobalProperties.RecognitionMoudlePath, GlobalProperties.RecognitionMoudleNameSpace, pmod);
                case ClientModuleType.DVRSearch:
                    return CreateAssemblyModule(GlobalProperties.DVRSearchMoudlePath, GlobalProperties.DVRSearchMoudleNameSpace, pmod);
                case ClientModuleType.VES:
                    return CreateAssemblyModule(GlobalProperties.VesMoudlePath, GlobalProperties.VesMoudleNameSpace, pmod);
                case ClientModuleType.RiverEye:
                    return CreateAssemblyModule(GlobalProperties.RiverEyeMoudlePath, GlobalProperties.RiverEyeMoudleNameSpace, pmod);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The order matters. The tab page and the module map entry are added before the module
        /// becomes active, so handlers fired by ActivateClientModule can find the page.
        /// </summary>
        protected void LoadClientModule(IClientModule clientModule)
        {
            clientModule.ModulePresentationModel.CommandsModel.CommandExecuted += CommandsModel_CommandExecuted;
            // This cast throws if the module is not a Control.
            Control moduleControl = (Control)clientModule;

            clientModule.Size = new Size(this.tabControlClientModules.ClientSize.Width, this.tabControlClientModules.ClientSize.Height);
            clientModule.Dock = DockStyle.Fill;
            clientModule.CreateControl();

#if LIVEVIEWER_MODULE
            if (clientModule.ClientModuleType == ClientModuleType.Live)
            {
                ((clientModule as LiveViewerModule)).ChangedCustomViewEvent += RemoteClientMainForm_ChangedCustomViewEvent;
            }
#endif

            //20131022add:增加拖放处理事件,以实现支持一个moudle到另一个moduel的拖放操作
            clientModule.DragOver += new DragEventHandler(ClientModule_DragOver);
            clientModule.DragLeave += new EventHandler(ClientModule_DragLeave);
            clientModule.DragDrop += new DragEventHandler(ClientModule_DragDrop);

            DevExpress.XtraTab.XtraTabPage page = this.tabControlClientModules.TabPages.Add(clientModule.ModulePresentationModel.Title);
            page.Tag = clientModule;
            page.Controls.Add(clientModule as Control);

            modulePages.Add(clientModule, page);

            pmodRemoteClient.AddClientModule(clientModule);

            // Setting the active module most likely triggers the ribbon page switch, which needs
            // the page already in modulePages for the close button count.
            pmodRemoteClient.ActiveModule = clientModule;

            clientModule.ModulePresentationModel.CommandsModel.ExecuteCommand(this.PresentationModel, CommandEnum.ActivateClientModule, this);

            //20121005add:打开live的时候重置LockTile的按钮为可用
            if (clientModule.ClientModuleType == ClientModuleType.Live)
            {
                iLockTiles.Down = false;
            }

            // The module is in place: the module buttons of the ribbon open modules again.
            clientModule.ModulePresentationModel.CommandsModel.ExecuteCommand(this.PresentationModel, CommandEnum.MoudleLoadingComplete, null);
        }

        /// <summary>
        /// For each setting, an empty stored value is seeded from the combo's NullText. Otherwise
        /// the stored value becomes the NullText. Each setting has its own try block, so a failure
        /// in one still lets the other run.
        /// </summary>
        private void InitTileSizeSet()
        {
            try
            {
                var size = pmodRemoteClient.DataModel.UserSettings.GetSettingValue(UserSettingNames.LiveTileStyle);

                if (size == string.Empty)
                {
                    pmodRemoteClient.DataModel.UserSettings.SetSettingValue(UserSettingNames.LiveTileStyle, this.TileSizeItemComboBox.NullText);
                }
                else
                {
                    this.TileSizeItemComboBox.NullText = pmodRemoteClient.DataModel.UserSettings.GetSettingValue(UserSettingNames.LiveTileStyle);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            try
            {
                var size = pmodRemoteClient.DataModel.UserSettings.GetSettingValue(UserSettingNames.RecognitionChannelSize);

                if (size == string.Empty)
                {
                    pmodRemoteClient.DataModel.UserSettings.SetSettingValue(UserSettingNames.RecognitionChannelSize, this.RecognitionChannelSizeComboBox.NullText);
                }
                else
                {
                    this.RecognitionChannelSizeComboBox.NullText = pmodRemoteClient.DataModel.UserSettings.GetSettingValue(UserSettingNames.RecognitionChannelSize);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// The tracking items are disabled unless the active module is a live viewer. Both toggle
        /// states are cleared when no tracking camera can be found.
        /// </summary>
        private void StartTrackingMode(bool isStartTracking)
        {
            #region 处理，检查是否有PT或了全景设备。如果有则下
            IClientModule module = this.PresentationModel.ActiveModule;

            if (module == null)
            {
                this.iTrackingAutoMode.Enabled = false;
                this.iTrackingManualMode.Enabled = false;
                return;
            }

            PmodLiveViewer pmodLive = (module.ModulePresentationModel as PmodLiveViewer);

            if (pmodLive == null)
            {
                this.iTrackingAutoMode.Enabled = false;
                this.iTrackingManualMode.Enabled = false;
                return;
            }

            this.iTrackingAutoMode.Enabled = true;
            this.iTrackingManualMode.Enabled = true;

            // Assumes the live viewer always has a selected camera, or this throws.
            Camera trackingCamera = (module.ModulePresentationModel as PmodLiveViewer).SelectedCamera.TrackingPTZCamera;

            if (trackingCamera == null)
            {
                // When the selected camera has no linked PTZ, the first camera whose TrackingPTZCameraID equals
                // the selected camera's ID is looked up, and its tracking PTZ is used.
                SortedBindingList<Camera> list = pmodRemoteClient.DataModel.GetEntityList<Camera>().Filter(EntityField.Camera_TrackingPTZCameraID, (module.ModulePresentationModel as PmodLiveViewer).SelectedCamera.ID);

                if (list != null && list.Count > 0)
                {
                    trackingCamera = list[0].TrackingPTZCamera;
                }
            }

            // A camera that is itself PTZ-capable takes priority over any linked tracking camera.
            if ((module.ModulePresentationModel as PmodLiveViewer).SelectedCamera.PTZEnabled)
            {
                trackingCamera = (module.ModulePresentationModel as PmodLiveViewer).SelectedCamera;
            }

            if (trackingCamera == null)
            {
                this.iTrackingAutoMode.Down = false;
                this.iTrackingManualMode.Down = false;
                return;
            }
            #endregion

            // The auto and manual items act as a pair: exactly one is down after the command is
            // sent.
            if (isStartTracking)
            {
                pmodRemoteClient.VideoManager.ExecutePTZCommand(trackingCamera.DeviceID, PTZCommand.StartObjectTracking, new object[] { });
                this.iTrackingAutoMode.Down = true;
                this.iTrackingManualMode.Down = false;
            }
            else
            {
                pmodRemoteClient.VideoManager.ExecutePTZCommand(trackingCamera.DeviceID, PTZCommand.StopObjectTracking, new object[] { });
                this.iTrackingAutoMode.Down = false;
                this.iTrackingManualMode.Down = true;
            }
        }

        /// <summary>
        /// Finds the BRANELOR server whose host name or IP matches the current connection host. Only a
        /// match that is not a gateway BRANELOR counts as failover, which shows the failover message in
        /// the title and the glyph.
        /// </summary>
        private void ShowFailoverStatus()
        {
            Server failoverServer = null;
            foreach (Server server in Connection.Data.GetEntityList<Server>())
            {
                if (server.ServerType == ServerType.MediaControlServer)
                {
                    if (Connection.Host == (server.HostName) || Connection.Host == (server.IP))
                    {
                        failoverServer = server;
                        break;
                    }
                }
            }

            if (failoverServer == null)
            {
                // With no tab selected the title is left as it is, but the glyph is still cleared.
                if (this.tabControlClientModules.SelectedTabPage != null)
                    UpdateFormTitle(this.tabControlClientModules.SelectedTabPage.Text);
                this.iCurrentAlarmCheck.Glyph = null;
            }
            else
            {
                if (failoverServer.IsGatewayBRANELOR)
                {
                    if (this.tabControlClientModules.SelectedTabPage != null)
                        UpdateFormTitle(this.tabControlClientModules.SelectedTabPage.Text);
                    this.iCurrentAlarmCheck.Glyph = null;
                }
                else
                {
                    UpdateFormTitle(Teldalia.Client.RemoteClient.Properties.Resources.FailoverConnectMessage);
                    this.iCurrentAlarmCheck.Glyph = Teldalia.SharedResources.SharedResources.DisplayControl_PageButton_Click;
                }
            }
        }
    }
}

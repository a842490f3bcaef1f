/*
 * Connects a device status presentation model to this DevExpress page and keeps the page's trees,
 * labels, ribbon buttons and docking panels in step with it. Initialize must run first: it stores
 * the model that every handler reads, copies settings into it, subscribes to its events and to
 * module open/close events, and builds the master password helper. Most model handlers hand off to
 * the UI thread with BeginInvoke, and several first drop the event while the control is disposing
 * or has no window handle. They then rebuild or repaint the device tree or the failure trees, or
 * run a ribbon command. Failures picked in treeFailures are collected by GetSelectedFailures and
 * confirmed or closed in one batch by ChangeFailureStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.PresentationModel.SystemEventMonitor.Events;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Pages;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.SystemEventMonitor
{
    public partial class DeviceStatusModule : TeldaliaPageBase, IClientModuleEx, IFullScreenable
    {
        #region 상태 변경

        /// <summary>
        /// Applies one action to a batch of failures, chosen by the first item. With no
        /// CheckStatus, each failure is confirmed. Otherwise a FailureCheckForm asks for a status
        /// and a comment, and CloseFailure applies them to every item. The failure tree is
        /// refreshed afterwards in both cases. A uniform batch is what GetSelectedFailures returns
        /// when given a comparison failure.
        /// </summary>
        private void ChangeFailureStatus(List<Failure> failures)
        {
            try
            {
                // The first item decides the branch for the whole list. An empty list makes this
                // index throw, and the catch below logs it and shows the error box.
                if (failures[0].CheckStatus == null)
                {
                    foreach (Failure f in failures)
                    {
                        pmodDeviceStatus.ConfirmFailure(f);
                    }

                    RefreshFailures();
                }
                else
                {
                    // The using block disposes the dialog on every path, including the early
                    // return when the dialog is not confirmed.
                    using (FailureCheckForm formLog = new FailureCheckForm())
                    {
                        formLog.LoadData(pmodDeviceStatus.DataModel);

                        // Any result other than OK, such as closing the dialog, leaves every
                        // failure unchanged and skips the refresh.
                        if (formLog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        foreach (Failure f in failures)
                        {
                            // The status and comment from the single dialog are applied unchanged
                            // to each failure.
                            pmodDeviceStatus.CloseFailure(f, formLog.SelectedStatusEnum, formLog.Comment);
                        }

                        RefreshFailures();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from confirming, closing or refreshing ends here. Failures handled
                // before the throw keep their new state, and later ones stay as they were.
                LogWriter.ErrorWrite(GetType(), "Error raised when add failure check entity. the error is {0}", ex);
                CustomMessageBox.Show(Resources.MsgFailureReportError, "Failure Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region util

        /// <summary>
        /// Maps a flag onto two bar item visibility values: false gives Never and true gives
        /// Always.
        /// </summary>
        private BarItemVisibility ConvertVisibility(bool visible)
        {
            if (visible == false)
            {
                return BarItemVisibility.Never;
            }
            else
            {
                return BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Collects the Failure objects behind the selected treeFailures nodes and skips nodes
        /// without extended data or custom data. With a null compare, every such node is taken.
        /// Otherwise a node is kept only when its CheckStatus is null exactly when compare's is.
        /// Example: compare has a CheckStatus and three nodes are selected, two with a status and
        /// one without; the result holds those two.
        /// </summary>
        private List<Failure> GetSelectedFailures(Failure compare)
        {
            List<Failure> failures = new List<Failure>();

			foreach (TreeListNode node in treeFailures.Selection)
			{
				TreeNodeExtendedData extendedData = node.Tag as TreeNodeExtendedData;

				if (extendedData == null || extendedData.CustomData == null)
				{
					continue;
				}

				Failure failure = extendedData.CustomData as Failure;

				if (compare != null)
				{
					// Keeps the node when both statuses are set or both are null, so the two
					// failures share the same checked or unchecked state.
					if ((compare.CheckStatus != null && failure.CheckStatus != null) ||
						(compare.CheckStatus == null && failure.CheckStatus == null))
					{
						failures.Add(extendedData.CustomData as Failure);
					}
				}
				else
				{
					failures.Add(extendedData.CustomData as Failure);
				}
			}

			return failures;
        }
        #endregion
        #region PresentationModel 초기화

        /// <summary>
        /// Stores the model that every handler in this class reads. It must be called before the
        /// model raises events, and calling it again subscribes the handlers a second time.
        /// </summary>
        public void Initialize(PmodDeviceStatusModule model)
        {
            pmodDeviceStatus = model;

            // The retention period and both intervals come from the user settings, so they are
            // copied into the model only at this point.
            pmodDeviceStatus.HealthRetentionPeriod = Settings.Default.HealthRetentionPeriod;
            pmodDeviceStatus.AllHealtDataInterval = Settings.Default.AllHealthDataInterval;
            pmodDeviceStatus.HealthDataInterval = Settings.Default.HealthDataInterval;

            #region 이벤트핸들러
            /// <summary>
            /// Device 관리 화면의 View를 변경 했을때 발생
            /// </summary>
            pmodDeviceStatus.DeviceViewChanged += PresentationModel_DeviceViewChanged;

            /// <summary>
            /// Device Group 관리 화면의 View를 변경 했을때 발생
            /// </summary>
            pmodDeviceStatus.DeviceGroupViewChanged += PresentationModel_DeviceGroupViewChanged;

            /// <summary>
            /// 장비의 Status 변경
            /// </summary>
            pmodDeviceStatus.DeviceStateChanged += PresentationModel_DeviceStateChanged;

            /// <summary>
            /// 모듈이 활성화 상태가 변경 되었을 때 발생
            /// </summary>
            pmodDeviceStatus.ActivationChanged += PresentationModel_ActivationChanged;

            /// <summary>
            /// 클라이언트 모듈에서 메세지가 도착 했을때 발생
            /// </summary>
            pmodDeviceStatus.MessageRaised += PresentationModel_MessageRaised;

            /// <summary>
            /// 명령이 실행되었을때 발생
            /// </summary>
            pmodDeviceStatus.CommandExecuted += PresentationModel_CommandExecuted;
            // Fires when a server restart ends. Its handler closes and disposes waitingForm, so
            // that form must exist by then.
            pmodDeviceStatus.RestartProcessFinished += PresentationModel_RestartProcessFinished;

            /// <summary>
            /// 장비의 Health Data 업데이트가 완료 되었을 때 발생.
            /// </summary>
            pmodDeviceStatus.HealthDataUpdated += PresentationModel_HealthDataUpdated;

            /// <summary>
            /// 장비의 Health Data를 얻었을 때 발생.
            /// </summary>
            pmodDeviceStatus.SpecificHealthDataUpdated += PresentationModel_SpecificHealthDataUpdated;

            /// <summary>
            /// Conection, Recording 장애 정보 변경 되었을 때 발생
            /// </summary>
            pmodDeviceStatus.FailureDataUpdated += PresentationModel_FailureDataUpdated;
			// Fires on changes to the failure list itself and reloads treeFailures. It is separate
			// from FailureDataUpdated, which reloads the three per-type failure trees.
			pmodDeviceStatus.FailuresChanged += PresentationModel_FailuresChanged;

            // The log, health check and failure search buttons depend on which client modules are
            // open, so module open and close events re-evaluate them.
            pmodDeviceStatus.AppPresentationModel.ClientModuleOpened += AppPresentationModel_ClientModuleOpened;
            pmodDeviceStatus.AppPresentationModel.ClientModuleClosed += AppPresentationModel_ClientModuleClosed;
            #endregion

            // The helper is built on the model's connection, so the master password command works
            // only after this call.
            passwordMaker = new MasterPasswordMaker(pmodDeviceStatus.Connection);
        }

        #endregion

        #region Docking Toolbar

        /// <summary>
        /// Hides only panels that are floating and leaves docked panels alone. ShowUndockedToolbars
        /// shows the floating set again.
        /// </summary>
        public void HideUndockedToolbars()
        {
            foreach (DockPanel panel in dockManager1.Panels)
            {
                if (panel.Dock == DockingStyle.Float)
                {
                    panel.HideImmediately();
                }
            }
        }

        /// <summary>
        /// Shows every panel whose dock style is Float, which undoes HideUndockedToolbars.
        /// </summary>
        public void ShowUndockedToolbars()
        {
            foreach (DockPanel panel in dockManager1.Panels)
            {
                if (panel.Dock == DockingStyle.Float)
                {
                    panel.Show();
                }
            }
        }

        #endregion

        #region Presentation Event handler


        /// <summary>
        /// Device 관리 화면의 View를 변경 했을때 발생
        /// </summary>
        private void PresentationModel_DeviceViewChanged(object sender, EventArgs e)
        {
            // Model events can arrive while the control is being disposed or before its window
            // exists. BeginInvoke needs a handle, so such events are dropped.
            if (Disposing || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                // BeginInvoke queues the same handler on the UI thread without blocking the
                // model's thread. This call returns, and the queued call repeats the checks on the
                // UI thread.
                BeginInvoke(new EventHandler(PresentationModel_DeviceViewChanged), new object[] { sender, e });
                return;
            }

            //장비를 서비스 제공자별로 보여 주도록 수정
            if (curView != DeviceStatusViewType.Device)
            {
                // The device tree is rebuilt only while the device view is shown. In the group
                // view this event is ignored.
                return;
            }
			
            RefreshTreeView(true);
			// The network device count label is refreshed together with the tree.
			lblNetworkDevices.Text = pmodDeviceStatus.GetNetworkDeviceCount().ToString();
        }

        /// <summary>
        /// Failure가 변경되었을 때 발생
        /// </summary>
        private void PresentationModel_FailuresChanged(object sender, EventArgs e)
        {
            if (Disposing || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                // RefreshFailures touches controls, so it runs only after the handler has moved to
                // the UI thread.
                BeginInvoke(new EventHandler(PresentationModel_FailuresChanged), new object[] { sender, e });
                return;
            }
			
            RefreshFailures();
        }


        /// <summary>
        /// Device Group 관리 화면의 View를 변경 했을때 발생
        /// </summary>
        private void PresentationModel_DeviceGroupViewChanged(object sender, EventArgs e)
        {
            if (Disposing || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(PresentationModel_DeviceGroupViewChanged), new object[] { sender, e });
                return;
            }

            if (curView != DeviceStatusViewType.DeviceGroup)
            {
                // Only the group view reacts here. The device view has its own handler above.
                return;
            }

            RefreshTreeView(true);
        }

        /// <summary>
        /// 장비의 Status 변경
        /// </summary>
        private void PresentationModel_DeviceStateChanged(object sender, EntityStateChangedEventArgs e)
        {
            if (Disposing || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<EntityStateChangedEventArgs>(PresentationModel_DeviceStateChanged),
                            new object[] { sender, e });
                return;
            }

            // BeginUpdate and EndUpdate wrap the loop so that the cell changes for all entities
            // are painted once.
            treeDevice.BeginUpdate();

            foreach (TeldaliaBase teldaliaBase in e.Entities)
            {
                switch (teldaliaBase.EntityType)
                {
                    case EntityType.Device:
                        {
                            // Entities with no node in the current tree are skipped.
                            TreeListNode nodeDevice = treeDevice.FindNodeByData(teldaliaBase);
                            if (nodeDevice != null)
                            {
                                Device device = teldaliaBase as Device;
                                // DateTime.MinValue marks a device with no log file time. Its cell
                                // is cleared rather than showing the minimum date, and the shown
                                // time is LastLogLocalTime.
                                if (device.LastLogFileTime != DateTime.MinValue)
                                {
                                    nodeDevice.SetValue(colLogUpdatedTime, device.LastLogLocalTime.ToString());
                                }
                                else
                                {
                                    nodeDevice.SetValue(colLogUpdatedTime, string.Empty);
                                }

                                treeDevice.InvalidateCell(nodeDevice, colLogUpdatedTime);

                                // The resolution and codec columns are written only for cameras.
                                // The whole node is invalidated because two cells changed.
                                if (device.IsCamera)
                                {
                                    nodeDevice.SetValue(colRecordResolution, device.RecordResolution);
                                    nodeDevice.SetValue(colRecordCodec, device.RecordCodecName);

                                    treeDevice.InvalidateNode(nodeDevice);
                                }
                            }
                        }
                        break;

                    case EntityType.Server:
                        {
                            TreeListNode nodeNetworkDevice = treeDevice.FindNodeByData(teldaliaBase);
                            if (nodeNetworkDevice != null)
                            {
                                // A state change on a server found in the tree repaints all nodes,
                                // not only that server's node.
                                treeDevice.InvalidateNodes();
                            }
                        }
                        break;
                }
            }

            treeDevice.EndUpdate();
        }

        /// <summary>
        /// 클라이언트 모듈에서 메세지가 도착 했을때 발생
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Shows only the first message of the list, with this control as the owner.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// 모듈이 활성화 상태가 변경 되었을 때 발생
        /// </summary>
        private void PresentationModel_ActivationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 명령이 실행되었을때 발생
        /// </summary>
        private void PresentationModel_CommandExecuted(object sender, CommandEventArgsEx e)
        {
            // Commands are moved to the UI thread before any control or dialog is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CommandEventArgsEx>(PresentationModel_CommandExecuted),
                            new object[] { sender, e });
                return;
            }

            DeviceStatusCommandEnum? command = e.GetCommandAs<DeviceStatusCommandEnum>();
            // A command that does not convert to DeviceStatusCommandEnum gives null and is
            // ignored.
            if (!command.HasValue)
            {
                return;
            }

            switch (e.GetCommandAs<DeviceStatusCommandEnum>())
            {
                case DeviceStatusCommandEnum.FullScreen:
                    ShowFullScreen();
                    break;

                case DeviceStatusCommandEnum.ShowNormalView:
                    CurrentView = DeviceStatusViewType.Device;
                    break;

                case DeviceStatusCommandEnum.ShowGroupView:
                    CurrentView = DeviceStatusViewType.DeviceGroup;
                    break;

                case DeviceStatusCommandEnum.OpenLogSearch:
                    OpenLogSearch();
                    break;

                case DeviceStatusCommandEnum.OpenFailureLog:
                    OpenFailureLog();
                    break;

                case DeviceStatusCommandEnum.OpenHealthCheckLog:
                    OpenHealthCheckLog();
                    break;

                case DeviceStatusCommandEnum.ShowDetailInfo:
                    // The detail panel is shown first, then the health checker starts. The
                    // SpecificHealthDataUpdated handler later fills that panel's page.
                    dockToolManager1.ShowDockingTool(ClientDockPanelType.DetailInfo, DockingStyle.Right);

                    StartHealthChecker();
                    break;

                case DeviceStatusCommandEnum.ShowLiveEvent:
                    dockToolManager1.ShowDockingTool(ClientDockPanelType.LiveEvent, DockingStyle.Right);
                    break;

                case DeviceStatusCommandEnum.RunMasterPassword:
                    {
                        // Both device commands act on the focused record. A non-device or missing
                        // focus makes the command do nothing.
                        Device device = treeDevice.FocusedDataRecord as Device;
                        if (device == null)
                        {
                            return;
                        }

                        // The target is the device's network device, and the password type comes
                        // from the system health check settings.
                        passwordMaker.Start(device.GetNetworkDevice(), pmodDeviceStatus.DataModel.SystemSettings.HealthCheck_MasterPasswordType);
                    }
                    break;

                case DeviceStatusCommandEnum.ShowLiveVideo:
                    {
                        Device device = treeDevice.FocusedDataRecord as Device;
                        if (device == null)
                        {
                            return;
                        }
						
						// When the external CMS setting is on and the model accepts the device,
						// the external program is used instead. The built-in live video panel is
						// then not opened, even for a camera.
						if (Settings.Default.UseExternalCMS && pmodDeviceStatus.CanUseInCMS(device))
						{
							ExecuteCMS(device);
							return;
						}

                        // A device that is not a camera and is not handled by the CMS gets no live
                        // video.
                        if (device.IsCamera)
                        {
                            dockToolManager1.ShowDockingTool(ClientDockPanelType.LiveVideo, DockingStyle.Right);
                            StartLiveVideo();
                        }
                    }
                    break;

                case DeviceStatusCommandEnum.ShowSetting:
                    ShowSetting();
                    break;
                case DeviceStatusCommandEnum.Save:
                    SaveList();
                    break;
                case DeviceStatusCommandEnum.Refresh:
                    // Asks the model for fresh health data. The HealthDataUpdated handler shows
                    // the results when the model raises that event.
                    pmodDeviceStatus.UpdateHealthData();
                    break;
            }
        }

        /// <summary>
		/// Restart process 결과
		/// </summary>
		private void PresentationModel_RestartProcessFinished(object sender, CommandResultEventArgs e)
		{
			if (InvokeRequired)
			{
				// Unlike the other handlers this uses Invoke, so the raising thread waits until
				// the message box below is closed.
				Invoke(new EventHandler<CommandResultEventArgs>(PresentationModel_RestartProcessFinished),
							new object[] { sender, e });
				return;
			}

			// waitingForm must be set when this runs. It is closed, disposed and cleared before
			// the result is reported.
			waitingForm.Close();
			waitingForm.Dispose();
			waitingForm = null;

			// e.Result selects the success or failure text, and both use the same restart title.
			if (e.Result)
			{
				CustomMessageBox.Show(Resources.MsgRestartServerSucceed, Resources.RestartServer, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				CustomMessageBox.Show(Resources.MsgRestartServerFail, Resources.RestartServer, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        /// <summary>
        /// 장비의 Health Data 업데이트가 완료 되었을 때 발생.
        /// </summary>
        private void PresentationModel_HealthDataUpdated(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(PresentationModel_HealthDataUpdated), new object[] { sender, e });
                return;
            }

            //Icon 및 자식장비 Health
            UpdateCustomCellDatas();

            // The label shows the model's last update time in the default DateTime string format
            // of the current culture.
            lblLastUpdatedTime.Text = pmodDeviceStatus.LastHealthDataUpdated.ToString();
        }

        /// <summary>
        /// 장비의 Health Data를 얻었을 때 발생.
        /// </summary>
        private void PresentationModel_SpecificHealthDataUpdated(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(PresentationModel_SpecificHealthDataUpdated), new object[] { sender, e });
                return;
            }

            PageDeviceDetailInfo page = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageDeviceDetailInfo;
            // Nothing is updated when GetDockPage gives no PageDeviceDetailInfo.
            if (page == null)
            {
                return;
            }

            // The page's selected entity decides which health data it shows. The custom cells for
            // the model's health checker target are then refreshed in the tree.
            page.UpdateStatus(pmodDeviceStatus.GetSpecificHealthDatas(page.SelectedEntity));
            UpdateCustomCellDatas(pmodDeviceStatus.HealthCheckerTarget);
        }

        /// <summary>
        /// Conection, Recording 장애 정보 변경 되었을 때 발생
        /// </summary>
        private void PresentationModel_FailureDataUpdated(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(PresentationModel_FailureDataUpdated), new object[] { sender, e });
                return;
            }

            #region Connection Failure
            // The same save, replace and restore sequence runs for the connection, recording and
            // other failure trees. data is shared by the three blocks and reset in each one, so
            // one tree's saved state is never restored onto the next.
            TreeStatusData? data = null;
            // The focus handler is detached while the data source is replaced, so the reload does
            // not fire it. After it is reattached, it is called once by hand to match the restored
            // focus.
            treeConnectionFailures.FocusedNodeChanged -= treeConnectionFailures_FocusedNodeChanged;

            if (treeConnectionFailures.TreeData != null)
            {
                // Tree state is saved only when the tree already had data, so the first load has
                // nothing to restore.
                data = treeConnectionFailures.SaveTreeStatus();
            }

            treeConnectionFailures.TreeData = pmodDeviceStatus.GetFailureView(FailureType.ConnectionFail);
            treeConnectionFailures.RefreshDataSource();

            if (data != null)
            {
                treeConnectionFailures.RestoreTreeStatus(data, true, true);
            }

            treeConnectionFailures.FocusedNodeChanged += treeConnectionFailures_FocusedNodeChanged;
            OnConnectionFailureFocusedNodeChanged();

            #endregion

            #region Recording Failure

            treeRecordingFailures.FocusedNodeChanged -= treeRecordingFailures_FocusedNodeChanged;

            if (treeRecordingFailures.TreeData != null)
            {
                data = treeRecordingFailures.SaveTreeStatus();
            }
            else
            {
                data = null;
            }

            treeRecordingFailures.TreeData = pmodDeviceStatus.GetFailureView(FailureType.RecordingFail);

            treeRecordingFailures.RefreshDataSource();

            if (data != null)
            {
                treeRecordingFailures.RestoreTreeStatus(data, true, true);
            }

            treeRecordingFailures.FocusedNodeChanged += treeRecordingFailures_FocusedNodeChanged;
            OnRecordingFailureFocusedNodeChanged();

            #endregion

            #region ETC Failure

            treeEtcFailures.FocusedNodeChanged -= treeEtcFailures_FocusedNodeChanged;

            if (treeEtcFailures.TreeData != null)
            {
                data = treeEtcFailures.SaveTreeStatus();
            }
            else
            {
                data = null;
            }

            // GetAllFailureView receives the connection and recording types, which have their own
            // trees above.
            treeEtcFailures.TreeData = pmodDeviceStatus.GetAllFailureView(new List<FailureType>
			{
				FailureType.ConnectionFail,
				FailureType.RecordingFail
			});

            treeEtcFailures.RefreshDataSource();

            if (data != null)
            {
                treeEtcFailures.RestoreTreeStatus(data, true, true);
            }

            treeEtcFailures.FocusedNodeChanged += treeEtcFailures_FocusedNodeChanged;
            OnEtcFailureFocusedNodeChanged();

            #endregion

            // The failure counts are updated once, after all three trees have been reloaded.
            UpdateFailureCount();
        }
        #endregion

        #region AppPresentationModel Event handler
        /// <summary>
        /// Opening one of the three search modules re-evaluates only the matching ribbon button.
        /// Other module types are ignored.
        /// </summary>
        private void AppPresentationModel_ClientModuleOpened(object sender, ClientModuleEventArgs e)
        {
            //Device Log
            switch (e.ClientModuleType)
            {
                case ClientModuleType.DeviceLogSearch:
                    pmodDeviceStatus.RibbonDeviceLogSearch.Enabled = IsOpenableLogSearch();
                    break;

                case ClientModuleType.HealthCheckSearch:
                    pmodDeviceStatus.RibbonHealthCheck.Enabled = IsOpenableHealthCheck();
                    break;

                case ClientModuleType.FailureSearch:
                    pmodDeviceStatus.RibbonFailureLog.Enabled = IsOpenableFailureSearch();
                    break;
            }
        }

        /// <summary>
        /// Mirrors the open handler so each button's state follows its module both when it opens
        /// and when it closes.
        /// </summary>
        private void AppPresentationModel_ClientModuleClosed(object sender, ClientModuleEventArgs e)
        {
            switch (e.ClientModuleType)
            {
                case ClientModuleType.DeviceLogSearch:
                    pmodDeviceStatus.RibbonDeviceLogSearch.Enabled = IsOpenableLogSearch();
                    break;

                case ClientModuleType.HealthCheckSearch:
                    pmodDeviceStatus.RibbonHealthCheck.Enabled = IsOpenableHealthCheck();
                    break;

                case ClientModuleType.FailureSearch:
                    pmodDeviceStatus.RibbonFailureLog.Enabled = IsOpenableFailureSearch();
                    break;
            }
        }
        #endregion


        #region 이벤트 헨들 러
        /// <summary>
        /// Form이 꺼질 때 호출되는 메소드
        /// </summary>
        private void fullScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void navBarGroup2_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
        {
            // All three navigation bar groups take their client height from GetNavBarGroupHeight.
            e.Height = GetNavBarGroupHeight();
        }

        private void navBarGroup3_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
        {
            e.Height = GetNavBarGroupHeight();
        }

        private void navBarGroup4_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
        {
            e.Height = GetNavBarGroupHeight();
        }

        private void dockManager1_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            // Cancelling every docking start keeps panels from being docked by dragging.
            e.Cancel = true;
        }
        #endregion

        #region treeDevice event handler
        private void treeDevice_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only Disposing stops this handler; there is no InvokeRequired check because the tree
            // raises focus changes itself.
            if (Disposing)
            {
                return;
            }

            ITeldaliaTreeNode node = treeDevice.FocusedTeldaliaTreeNode;
            Device device = node as Device;

            //장비관련 Ribbon Group 활성 상태 체크
            pmodDeviceStatus.RibbonDeviceLogSearch.Enabled = IsOpenableLogSearch();
            pmodDeviceStatus.RibbonHealthCheck.Enabled = IsOpenableHealthCheck();
            pmodDeviceStatus.RibbonFailureLog.Enabled = IsOpenableFailureSearch();

            // Ribbon state follows the focused node: master password needs a Device, detail info
            // needs any node, and settings needs a device or a custom group.
            pmodDeviceStatus.RibbonLiveVideo.Enabled = (device != null);
            pmodDeviceStatus.RibbonDetailInfo.Enabled = (node != null);
            pmodDeviceStatus.RibbonMasterPassword.Enabled = (device != null);
            pmodDeviceStatus.RibbonSetting.Enabled = (node != null && (device != null || node.GetNodeType() == TeldaliaNodeType.CustomGroup));

            // This last assignment sets the final live video state: enabled for a focused camera,
            // or whenever the model's CanUseInCMS accepts the focused record.
            pmodDeviceStatus.RibbonLiveVideo.Enabled = device != null && device.IsCamera || pmodDeviceStatus.CanUseInCMS(device);
            //Docking 관련 작업
            StartHealthChecker();

            // The health checker restarts on every focus change, while live video starts only for
            // cameras.
            if (device != null && device.IsCamera)
            {
                StartLiveVideo();
            }
        }

        /// <summary>
        /// Supplies cell values for the virtual tree on demand. Columns that are null, nodes that
        /// are not ITeldaliaTreeNode and null results leave IsHandled unset, so the tree falls back
        /// to its own handling.
        /// </summary>
        private void treeDevice_VirtualTreeGetCustomCellValue(object sender, VirtualTreeGetCustomCellValueInfo e)
        {
            if (Disposing || e.Column == null)
            {
                return;
            }

			ITeldaliaTreeNode teldaliaNode = e.Node as ITeldaliaTreeNode;
			if (teldaliaNode == null)
			{
				return;
			}

            object data = GetTreeCellData(teldaliaNode, e.Column.FieldName);
			
            if (data == null)
            {
                return;
            }

            e.CellData = data;
            // IsHandled makes the tree use CellData instead of its own lookup.
            e.IsHandled = true;
        }
        #endregion


    }
}

using System;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.ResourceControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Forms.ReportMessage;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls;
using DevExpress.XtraBars;

namespace Teldalia.Client.RemoteClient
{
	public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
	{
		/// <summary>
		/// 闪烁图标事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AlarmIconBlinkTimer_Tick(object sender, EventArgs e)
		{
			if (iconBlinkCount >= 10)
			{
				AlarmIconBlinkTimer.Stop();
				iconBlinkCount = 0;
				this.iCurrentAlarmCheck.Glyph = null;
				return;
			}
			if (iconBlinkCount % 2 == 0)
			{
				this.iCurrentAlarmCheck.Glyph = null;
			}
			else
			{
				this.iCurrentAlarmCheck.Glyph = Teldalia.SharedResources.SharedResources.DisplayControl_PageButton_Click;
			}

			++iconBlinkCount;
		}

		/// <summary>
		/// 显示当前时间
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void currentTime_Tick(object sender, EventArgs e)
		{
			this.iTime.Caption = DateTime.Now.ToString();
			if (isReceiveMessage == false && !string.IsNullOrEmpty(iReciveMessage.Caption))
			{
				this.iReciveMessage.Caption = string.Empty;
			}
		}
		/// <summary>
		/// Alarm监视窗Event处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pageCriticalView_EventCall(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(pageCriticalView_EventCall), new object[] { sender, e });
				return;
			}
			if (this.AlarmIconBlinkTimer.Enabled == false)
			{                
				this.AlarmIconBlinkTimer.Start();
			}
		}
		/// <summary>
		/// Alarm监视窗Event处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pageCriticalView_HideEvent(object sender, EventArgs e)
		{
			this.dockPanelCriticalView.Hide();
			this.pageCriticalView.ShowWindow(false);
		}

		/// <summary>
		/// 设定
		/// 窗[设定]按钮事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void iShowResourse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.pageResourceView1.ShowWindow(this.iShowResourse.Down);
			this.pageResourceView1.Visible = this.iShowResourse.Down;
			this.iShowResourse.Glyph = (this.iShowResourse.Down ? Teldalia.SharedResources.SharedResources.Information_Clicked : Teldalia.SharedResources.SharedResources.Information_Normal);
		}

		/// <summary>
		/// 监视
		/// 窗[监视]按钮事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void iCriticalSystemView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (pageCriticalView == null)
			{
				pageCriticalView = new PageCriticalSystemView();
				pageCriticalView.EventCall += new EventHandler(pageCriticalView_EventCall);
				pageCriticalView.HideEvent += new EventHandler(pageCriticalView_HideEvent);
				pageCriticalView.LoadData(this.Connection);
				this.dockPanel1_Container.Controls.Add(pageCriticalView);
				pageCriticalView.Dock = System.Windows.Forms.DockStyle.Fill;
			}
			this.iCurrentAlarmCheck.Checked = false;
			this.dockPanelCriticalView.Show();
			pageCriticalView.ShowWindow(true);
		}

		/// <summary>
		/// Alarm窗口关闭Event处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dockPanelCriticalView_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
		{
			this.dockPanelCriticalView.Hide();
			this.pageCriticalView.ShowWindow(false);
		}
        
		private void ribbonMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DevExpress.XtraBars.Ribbon.Drawing.RibbonHitInfo info = this.ribbonMain.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
			if (info.HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.ApplicationButton)
			{
				this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon_Click");
			}
			else
			{
				this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon");
			}
		}

		private void ribbonMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (appMenuMain.Opened == true)
			{
				this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon_Click");
			}
			else
			{
				DevExpress.XtraBars.Ribbon.Drawing.RibbonHitInfo info = this.ribbonMain.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
				if (info.HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.ApplicationButton)
				{
					this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon_Hover");
				}
				else
				{
					this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon");
				}
			}
		}

		private void ribbonMain_MouseLeave(object sender, System.EventArgs e)
		{
			if (appMenuMain.Opened == true)
			{
				this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon_Click");
			}
			else
			{
				this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon");
			}
		}
        
		private void appMenuMain_CloseUp(object sender, System.EventArgs e)
		{
			this.ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon");
		}

		private void appMenuMain_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.PresentationModel.CurrentUser.UserKind == Common.Entities.UserKindEnum.Temporary)
			{
				e.Cancel = true;
				BeginInvoke(new MethodInvoker(() =>
				{
					LoginForm loginForm = new LoginForm() { ShowServerList = false };
					var connection = loginForm.LoginToBRANELOR(
						 this.PresentationModel.Context.ClientApplication.ApplicationType,
                        this.PresentationModel.Context.ClientApplication.ClientSettings.Login_BranelorServers,
                        this.PresentationModel.Context.ClientApplication.ClientSettings.Login_LastUserName,
                        this.PresentationModel.Context.ClientApplication.ClientSettings.Login_LastPort,
                        this.PresentationModel.Context.ClientApplication.ClientSettings.Login_LastBRANELOR);
					loginForm.Dispose();
					if (connection != null)
					{
						pmodRemoteClient.LogOff(connection);
					}
				}));
			}
		}

		private void appMenuMain_Popup(object sender, System.EventArgs e)
		{
			ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon_Click");
			EnableModuleMenu();
			this.iConfigManager.Visibility = pmodRemoteClient.CanExecuteConfigManager() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			this.iAdminTool.Visibility = pmodRemoteClient.CanExecuteAdminTool() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			this.iExportMonitor.Visibility = pmodRemoteClient.CanExecuteMonitor() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			this.iGISClient.Visibility = pmodRemoteClient.CanExecuteGISClient() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			this.iSystemEventMonitor.Visibility = pmodRemoteClient.CanExecuteSystemEventMonitor() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
		}

		private void CommandsModel_CommandExecuted(object sender, CommandEventArgs e)
		{
			switch (e.Command)
			{
				case CommandEnum.ShowHelp:
				e.Result = true;
				HelpForm.Show(GlobalProperties.GetHelpFilePath(ClientApplicationType.RemoteClient));
				break;
				case CommandEnum.MoudleLoadingComplete:
				EnableModuleMenu();
				moduleLoadingComplete = true;
				WaitingFormCreater.Close(waitForm);
				waitForm = null;
				break;
				case CommandEnum.UpdateWindowsStaus:
				UpdateWindowsRibbonPage();
				UpdateWindowsTabPage();
				break;
				case CommandEnum.ChangeDisplayLockTiles:
#if LIVEVIEWER_MODULE
				if (e.Value is LiveViewer.LiveViewerModule)
				{
					this.iLockTiles.Down = false;
				}
#endif
				break;
				case CommandEnum.SyncViews:
				if((bool)e.Value)
				{
					this.iTrackingAutoMode.Down = true;
					this.iTrackingManualMode.Down = false;
				}
				else
				{
					this.iTrackingAutoMode.Down = false;
					this.iTrackingManualMode.Down = true;
				}
				break;
				case CommandEnum.SetRibbonAutoRecognition:
				ribbonPageGroupAutoRecognition.Visible =(bool) e.Value;
				break;
			}
		}

		private void RemoteClientMainForm_Resize(object sender, EventArgs e)
		{
			if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
			{
				if (this.WindowState != beforeWindowsState)
				{
					beforeWindowsState = this.WindowState;
					this.PresentationModel.ExecuteCommandForAllModule(this, CommandEnum.FormWindowStateMinimized, null);
				}
			}
			else
			{
				if (this.beforeWindowsState == System.Windows.Forms.FormWindowState.Minimized)
				{
					beforeWindowsState = this.WindowState;
					this.PresentationModel.ExecuteCommandForAllModule(this, CommandEnum.FormWindowStateNormal, null);
				}
			}
		}
		private void pageResourceView1_ColorSettingsChanged(object sender, EventArgs e)
		{
			PresentationModel.UserSettings.CPUNormalColor = this.pageResourceView1.CpuNormalColor;
			PresentationModel.UserSettings.CPUWarningColor = this.pageResourceView1.CpuWarningColor;
			PresentationModel.UserSettings.CPUCautionColor = this.pageResourceView1.CpuCautionColor;
			PresentationModel.UserSettings.MemNormalColor = this.pageResourceView1.MemNormalColor;
			PresentationModel.UserSettings.MemWarningColor = this.pageResourceView1.MemWarningColor;
			PresentationModel.UserSettings.NetNormalColor = this.pageResourceView1.NetNormalColor;
			PresentationModel.UserSettings.SaveLocalSettings();
		}
		/// <summary>
		/// 切换Tiles单画面时触发此事件。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RemoteClientMainForm_ChangedCustomViewEvent(object sender, LiveViewer.ChangedCustomViewEventArgs e)
		{
			try
			{
				UpdateTrackingRibbonControl();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex, LogType.Error);
			}
		}

		private void RemoteClientMainForm_Shown(object sender, EventArgs e)
		{
			passwordExpiredCheck = new Timer();
			passwordExpiredCheck.Interval = 5000;
			passwordExpiredCheck.Tick += new EventHandler(PasswordExpiredCheck_Tick);
			passwordExpiredCheck.Start();
		}

		private void PasswordExpiredCheck_Tick(object sender, EventArgs e)
		{
			if (IsDisposed || pmodRemoteClient.IsLogOff)
			{
				passwordExpiredCheck.Stop();
				return;
			}
			if (pmodRemoteClient.CurrentUser.IsPasswordExpired)
			{
				passwordExpiredCheck.Interval = 1000 * 60 * 60;
				return;
			}
			var rule = pmodRemoteClient.CurrentUser.FindExpirationRuleForMessge();
			String message = String.Empty;
			if (rule == null)
			{
				passwordExpiredCheck.Interval = 1000 * 60 * 60;
				return;
			}
			switch ((ExpirationMethodType)rule.ExpirationMethod)
			{
				case ExpirationMethodType.ValidDate:
					if (!TeldaliaSchema.IsColumnSupported(EntityField.PasswordRule_LastUpdated))
					{
						return;
					} DateTime lastUpated = rule.LastUpdated;
					if (lastUpated.AddDays(rule.ExpirationDuration - rule.ExpirationMessageDay) <= DateTime.UtcNow)
					{
						message = String.Format(Properties.Resources.PasswordExpireInfo, rule.LastUpdated.AddDays(rule.ExpirationDuration));
					}
					else
					{
						return;
					}
					break;
				case ExpirationMethodType.ExpireDate:
					if (rule.ExpirationDate.AddDays(-rule.ExpirationMessageDay) <= DateTime.UtcNow)
					{
						message = String.Format(Properties.Resources.PasswordExpireInfo, rule.LocalExpirationDate);
					}
					else
					{
						return;
					}
					break;
				default:
					return;
			}
			if (passwordExpirationForm != null)
			{
				passwordExpirationForm.Close();
				passwordExpirationForm.Dispose();
			}
			passwordExpirationForm = new ErrorForm(Properties.Resources.PasswordExpireTitle, message);
			passwordExpirationForm.StartPosition = FormStartPosition.CenterScreen;
			passwordExpirationForm.TopMost = true;
			passwordExpirationForm.Show(this);
			passwordExpiredCheck.Interval = rule.ExpirationMessageInterval * 3600 * 1000;
		}

		/// <summary>
		/// 收到消息通知后，显示接收到的消息
		/// </summary>
		/// <param name="e">消息信息</param>
		private void Connection_ActionFired(object sender, ActionFiredArgs e)
		{
			switch (e.ActionItem.ActionTypeEnum)
			{
				case ActionTypeEnum.SendMessage:
				ShowReceivedMessage((object)e);
				break;
			}
		}
        /// <summary>
		/// 显示接收到的内容
		/// </summary>
		/// <param name="e"></param>
		private void ShowReceivedMessage(ActionFiredArgs e)
		{
			LogWriter.WriteLogEntry("ShowReceivedMessage" + "-" + e.ActionItem.ActionBehavior.DisplayText, LogType.Info);
			this.iReciveMessage.Caption = e.ActionItem.ActionBehavior.DisplayText;
			this.isReceiveMessage = true;
		}

		/// <summary>
		/// 查看接收到的信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void iReciveMessage_ItemClick(object sender, ItemClickEventArgs e)
		{
			ReportMessageForm.Show("ActionMessage");
			this.isReceiveMessage = false;
		}

		private void ribbonMain_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
		{
			e.ShowCustomizationMenu = false;
		}

		protected override void Dispose(bool disposing)
		{
			UnInitialize();
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

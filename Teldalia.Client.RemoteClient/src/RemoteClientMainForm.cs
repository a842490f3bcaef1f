/*
 * Handles clicks on the main window's ribbon and application menu items by passing each one to the
 * remote client presentation model in pmodRemoteClient. Module buttons first call
 * CheckModuleLoadingStatus for their module type and stop when it returns false. Most of them then
 * call Utilities.Delay(500) and open a new client module, but the two alarm buttons reactivate the
 * first open module of their type instead of opening another. Toolbar buttons send a ShowDockPanel
 * command with the panel type to the active module. The utility buttons launch external tools or
 * show modal dialogs, which the handler disposes after they close.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Controls.ResourceControl;
using Teldalia.Client.Shared.Controls.ResourceProvider;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.Shared;

using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Client.RemoteClient
{
	public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
	{
		#region Fields


		/// <summary>
		/// Presentation model that every handler below calls. No handler checks it for null, so it
		/// must be assigned before any ribbon item can be clicked; otherwise a click throws
		/// NullReferenceException.
		/// </summary>
		PmodRemoteClient pmodRemoteClient;

		private bool ignoreTabSelection = false;

		private PmodClientOption pmodClientOption;

		private PageCriticalSystemView pageCriticalView;

		private System.Windows.Forms.Form waitForm;

		System.Windows.Forms.Timer passwordExpiredCheck;

		private ErrorForm passwordExpirationForm;

		private RemoteClientArgs clientProgramArgs;

		private bool isReceiveMessage;

		private HighlightBorder moduleDragHighlight;

		private bool ignoreNextDrag;

		private Rectangle rectDragBoxFromMouseDown;

		private int iconBlinkCount;

        /// <summary>
        /// The DevExpress ribbon, bar item, page, group and repository item fields from here to the
        /// end of the region hold the form's controls. Of these, the handlers in this file read
        /// only appMenuMain, which btnAbout_Click hides, and iFailoverSearch, whose Down state is
        /// sent as the failover search mode.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonMain;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.Utils.ImageCollection largeImageCollection;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenuMain;
        private DevExpress.XtraBars.BarButtonItem iExitApp;
        private DevExpress.XtraBars.BarButtonItem iLogOff;
        private DevExpress.XtraBars.BarButtonItem iOpenNew;
        private DevExpress.XtraBars.BarButtonItem iLive;
        private DevExpress.XtraBars.BarButtonItem iSearch;
        private DevExpress.XtraBars.BarButtonItem iAlarms;
        private DevExpress.XtraBars.BarButtonItem iClose;
        private DevExpress.XtraBars.BarButtonItem iConfigManager;
        private DevExpress.XtraBars.BarStaticItem iCurrentUser;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSearch;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAlarms;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageWindows;
        private DevExpress.XtraBars.BarButtonItem iShowLivePTZToolbar;
        private DevExpress.XtraBars.BarButtonItem iShowLiveHotspotToolbar;
        private DevExpress.XtraBars.BarButtonItem iShowLiveSearchToolbar;
        private DevExpress.XtraBars.BarButtonItem iShowLiveAlarmToolbar;
        private DevExpress.XtraBars.BarButtonItem iShowSearchBookmarkToolbar;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.BarButtonItem iShowLiveMetadataToolbar;

		private PanelControl panelClientArea;
        private DevExpress.XtraTab.XtraTabControl tabControlClientModules;
		private System.Windows.Forms.BindingSource bindILayout;

		private DevExpress.XtraBars.BarButtonItem iMap;
        private DevExpress.XtraBars.BarButtonItem iShowMapYahooToolbar;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMap;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMapToolbars;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarButtonItem iClearAll;
        private DevExpress.XtraBars.BarButtonItem iFullScreen;
		private DevExpress.XtraBars.RibbonGalleryBarItem rgViewLayout;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOpenNewTab;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLiveDisplay;

		private DevExpress.XtraBars.BarSubItem iLayout;
		private DevExpress.XtraBars.BarButtonItem miDiv9;
		private DevExpress.XtraBars.BarButtonItem miDiv4;
		private DevExpress.XtraBars.BarButtonItem miDiv6;
		private DevExpress.XtraBars.BarButtonItem miDiv7;
		private DevExpress.XtraBars.BarButtonItem miDiv8;
		private DevExpress.XtraBars.BarButtonItem miDiv10;
		private DevExpress.XtraBars.BarButtonItem miDiv13;
		private DevExpress.XtraBars.BarButtonItem miDiv16;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraBars.BarButtonItem iClearAll1;
        private DevExpress.XtraBars.BarButtonGroup iZoomButtons;
        private DevExpress.XtraBars.BarButtonItem iDigitalZoomIn;
        private DevExpress.XtraBars.BarButtonItem iDigitalZoomOut;
        private DevExpress.XtraBars.BarButtonItem iDigitalZoomUnDo;
        private DevExpress.XtraBars.BarButtonItem iPrint;
        private DevExpress.XtraBars.BarButtonItem iVideoClip;
        private DevExpress.XtraBars.BarButtonItem iExportImage;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageLive;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLiveTools;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSearchDisplay;
		private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
		private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
		private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar2;
		private DevExpress.XtraBars.BarButtonItem miDiv64;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem iShowMapImageToolbar;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraBars.BarButtonItem iSimpleView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupClean;
		private DevExpress.XtraBars.BarButtonItem iAdvancedView;
		private DevExpress.XtraBars.BarButtonItem iAllowStretching;
		private DevExpress.XtraBars.BarButtonItem iFixedLayout;
		private DevExpress.XtraBars.BarButtonItem iShowOSD;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDisplayOption;
		private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem1;
		private DevExpress.XtraBars.BarButtonItem iFullScreenAlarmsStatusToolbar;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarEditItem barEditItemTileSize;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TileSizeItemComboBox;
		private DevExpress.XtraBars.BarButtonItem iSaveAlarmToolbar;
		private DevExpress.XtraBars.BarButtonItem iReportAlarmToolbar;
		private DevExpress.XtraBars.BarButtonItem iSearchAlarmToolbar;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAlarmTools;
		private DevExpress.XtraBars.BarButtonItem iFilterAlarmToolbar;
		private DevExpress.XtraBars.BarButtonItem iSeachAlarm;
		private DevExpress.XtraEditors.SimpleButton btnAbout;
		private DevExpress.XtraBars.PopupControlContainer popupAppMenuButtons;
		private DevExpress.XtraBars.BarButtonItem iUndockTab;

		private DevExpress.XtraBars.PopupMenu popupMenuModuleTab;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSearchSpecific;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSearchExport;
		private DevExpress.XtraBars.BarButtonItem iUndockToNewWindow;
		private BarSubItem iSearchEffects;
		private RepositoryItemZoomTrackBar BrightnessTrackBar;
		private RepositoryItemZoomTrackBar ContrastTrackBar;
		private RepositoryItemZoomTrackBar HueTrackBar;
		private RepositoryItemTextEdit repositoryItemTextEdit1;
		private RepositoryItemTextEdit repositoryItemTextEdit2;
		private RepositoryItemTrackBar repositoryItemTrackBar2;
		private RepositoryItemZoomTrackBar SaturationTrackBar;
		private RepositoryItemTrackBar repositoryItemTrackBar3;
		private RepositoryItemTextEdit repositoryItemTextEdit3;
		private BarSubItem iMore;
		private BarEditItem barEditeffects;
        private RepositoryItemPopupContainerEdit popupContainerEdit;
		private BarButtonItem iOption;
		private RibbonPageGroup ribbonGroupOption;
		private DockManager dockManagerCritical;
		private DockPanel dockPanelCriticalView;
		private ControlContainer dockPanel1_Container;
		private BarCheckItem iCurrentAlarmCheck;
        private PageResourceView pageResourceView1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
		private RibbonPageGroup ribbonPageGroupOptions;
		private BarButtonItem iShowResourse;
		private RibbonPageGroup ribbonPageGroupLiveSnapshot;
		private RibbonPage ribbonPageApplication;
		private DevExpress.XtraBars.BarButtonItem iCriticalSystemView;
		private DevExpress.XtraBars.BarButtonItem iLockTiles;
		private DevExpress.XtraBars.BarButtonItem iAdminTool;

        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem miDiv25;
        private DevExpress.XtraBars.BarButtonItem miDiv36;

        private DevExpress.XtraBars.BarStaticItem iTime;
        private CustomBarAndDockingController customBarAndDockingController1;

        private ResourceProvider resourceProvider1;
        private DevExpress.XtraBars.BarButtonItem iYahooMapLock;

        private DevExpress.XtraBars.BarButtonItem iLayoutSave;
        private BarButtonItem miDiv1;
        private BarButtonItem iVideoDetection;

        private BarButtonItem iRecognition;
        private RibbonPage ribbonPageRecognition;
        private RibbonPageGroup ribbonPageGroupNormalOption;

        private BarButtonItem iMapDivisionViewer;
        private PopupMenu popupMenu2;
        private BarButtonItem miDiv49;
        private BarButtonItem iEditTabName;
        private BarButtonItem miDiv12;
        private BarButtonItem iRecognitionSearch;
        private RibbonPageGroup ribbonPageGroupRecognitionSnapshot;
        private BarEditItem barEditItemRecognitionSize;
        private RepositoryItemComboBox RecognitionChannelSizeComboBox;
        private BarButtonItem iRecognitionLoadView;
        private RepositoryItemRadioGroup RecognitionRadioGroupDivisionMode;
        private BarButtonItem iRecognitionDivisionMode;
        private BarButtonItem iLiveRecognition;
        private BarButtonItem iStatistic;
        private BarButtonItem iTrackingAutoMode;
        private BarButtonItem iTrackingManualMode;
        private BarButtonItem iLoadLastData;
        private PageBRANELORConnectionError panelConnectionError;

        private DevExpress.XtraBars.BarStaticItem iVersionInfo;
        private DevExpress.XtraBars.BarButtonItem iYahooMapSearch;
        private BarButtonItem iDVRSearch;
        private RibbonPage ribbonPageDVRSearch;
        private RibbonPageGroup ribbonPageGroupDVRSearchDisplay;
        private RibbonPageGroup ribbonPageGroupDVRSearchSpecific;
        private RibbonPageGroup ribbonPageDivisionViewToolbars;
        private BarButtonItem iFailoverSearch;
        private RibbonPageGroup ribbonPageGroupSearchFailover;
        private BarButtonItem iExportMonitor;
        private BarButtonItem iVes;
        private BarButtonItem iVesData;
        private RibbonPage ribbonPageVES;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem iWebPage;
        private BarButtonItem iVesStatistics;
        private BarButtonItem iLPRAlarms;
        private RibbonPageGroup ribbonGroupBackupViewer;
        private BarButtonItem iBVKeyGeneration;

        private BarButtonItem iRecognitionExternalProgram;
        private RibbonPageGroup ribbonPageGroupRecognitionInfomation;
        private BarButtonItem iRecognitionLogView;
        private BarButtonItem iAlarmThumbnail;
        private BarSubItem iMouseAction;
        private BarButtonItem miMoveChannel;
        private BarButtonItem miMoveClick;
        private BarSubItem iRecognitions;
        private BarButtonItem miDirectLPR;
        private BarButtonItem miLPRServer;
        private BarButtonItem miFaceRecognition;
        private BarButtonItem miLPRTarget;
        private BarStaticItem iReciveMessage;
        private BarButtonItem iGISClient;

        private BarButtonItem iSystemEventMonitor;
        private RibbonGalleryBarItem ribbonGalleryBarItem1;
		private BarButtonItem iScreenRecording;
        private BarButtonItem iAlarmExport;
        private BarButtonItem iAutoRecognitionSetting;
        private BarButtonItem iSmartAlarmStatisticReport;
        private BarButtonItem iStartAutoRecognition;
        private BarButtonItem iStopAutoRecognition;
        private RibbonPageGroup ribbonPageGroupAutoRecognition;
        private PopupMenu popupMenu3;
        private PopupMenu popupMenu4;
        private PopupMenu popupMenu5;
        private BarButtonItem iAutoRecognitionSchedule;
        private BarButtonItem iRiverEye;
        private RibbonPage ribbonPageRiverEye;
        private RibbonPageGroup ribbonPageGroupRiverEyeDisplay;
        private RibbonPageGroup ribbonPageGroupRiverEyeSnapshot;
        private BarButtonItem iExporViewImage;
        private BarButtonItem iSearchTimeLine;
        private BarButtonItem iSearchMotion;
        private BarButtonItem iZoomIn;
        private BarButtonItem iZoomOut;
        private RibbonPageGroup ribbonPageZoom;
        private BarButtonItem iFitTheMap;
        private BarButtonItem iSynchronization;
        private RibbonPageGroup ribbonPageGroupRiverEyeLiveTools;
        private RibbonPageGroup ribbonPageGroupSearchMethod;
        private BarButtonItem iSearchPreview;
        private BarButtonItem iSearchSmart;
        private BarButtonItem iRemoteSetup;
        private BarButtonItem iStream1;
        private BarButtonItem iDefaultStream;
        private RibbonPageGroup ribbonPageGroupStreams;
        private BarButtonItem iAllDefaultStream;
        private BarButtonItem iStream2;
        private RibbonPageGroup ribbonPageGroup3;
        private RibbonPageGroup ribbonPageGroupUtilities;

		#endregion Fields

		#region Module Buttons

		/// <summary>
		/// Passes the exit request on directly. This handler does no confirmation, status check or
		/// delay.
		/// </summary>
		protected void iExitApp_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExitApplication();
		}

		/// <summary>
		/// Logging off is passed on the same way, with no status check or delay in this handler.
		/// </summary>
		protected void iLogOff_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.LogOff();
		}

		/// <summary>
		/// The status check runs before the delay. A refused Live request therefore returns at
		/// once, without waiting on Utilities.Delay(500) and without calling OpenNewClientModule.
		/// Each click that passes opens another Live module; there is no lookup for Live modules
		/// already open.
		/// </summary>
		protected void iLive_ItemClick(object sender, ItemClickEventArgs e)
		{
			// When CheckModuleLoadingStatus returns false for this type, the click is dropped.
			// This handler queues nothing for a later retry.
			if (CheckModuleLoadingStatus(ClientModuleType.Live) == false)
			{
				return;
			}

			Utilities.Delay(500);
			pmodRemoteClient.OpenNewClientModule(ClientModuleType.Live);
		}

		/// <summary>
		/// Same check, delay and open sequence as iLive_ItemClick, but for the Search type.
		/// Repeated clicks open more Search modules.
		/// </summary>
		protected void iSearch_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.Search) == false)
			{
				return;
			}

			Utilities.Delay(500);
			pmodRemoteClient.OpenNewClientModule(ClientModuleType.Search);
		}

		/// <summary>
		/// Unlike Live and Search, the alarm manager is reused. FindAllClientModules returns the
		/// open AlarmManager modules. If the list holds any, the first one is activated and nothing
		/// new is opened. For example, with two alarm manager tabs open, a click brings up
		/// modules[0]; with none open, Count is 0 and a new module is opened.
		/// </summary>
		protected void iAlarms_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.AlarmManager) == false)
			{
				return;
			}

			// The delay sits after the status check but before the lookup, so it also applies when
			// an existing module is only being activated.
			Utilities.Delay(500);

			// modules[0] is read only after Count is checked to be above zero, so an empty list
			// never reaches the index.
			List<IClientModule> modules = pmodRemoteClient.FindAllClientModules(ClientModuleType.AlarmManager);
			if (modules.Count > 0)
			{
				pmodRemoteClient.Context.ActivateModule(modules[0]);
				return;
			}

			pmodRemoteClient.OpenNewClientModule(ClientModuleType.AlarmManager);
		}

		/// <summary>
		/// Same reuse rule as iAlarms_ItemClick, but for the LPRAlarm type. The two types are
		/// looked up separately, so an open alarm manager does not satisfy this button and an LPR
		/// alarm module is still opened or activated.
		/// </summary>
		private void iLPRAlarms_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.LPRAlarm) == false)
			{
				return;
			}

			Utilities.Delay(500);

			List<IClientModule> modules = pmodRemoteClient.FindAllClientModules(ClientModuleType.LPRAlarm);
			if (modules.Count > 0)
			{
				pmodRemoteClient.Context.ActivateModule(modules[0]);
				return;
			}

			pmodRemoteClient.OpenNewClientModule(ClientModuleType.LPRAlarm);
		}

		/// <summary>
		/// Maps follows the Live pattern: status check, then the 500 delay, then a new module on
		/// every accepted click.
		/// </summary>
		private void iMap_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.Maps) == false)
			{
				return;
			}

			Utilities.Delay(500);
			pmodRemoteClient.OpenNewClientModule(ClientModuleType.Maps);
		}

		/// <summary>
		/// Unlike Live, Search, Maps and the alarm buttons, Recognition opens its module straight
		/// after the status check, with no Utilities.Delay call. DVRSearch, VES and RiverEye below
		/// behave the same way.
		/// </summary>
		private void iRecognition_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.Recognition) == false)
			{
				return;
			}

			pmodRemoteClient.OpenNewClientModule(ClientModuleType.Recognition);
		}

		/// <summary>
		/// DVRSearch opens a new module on every accepted click, as Recognition does, with no delay
		/// and no search for an open one.
		/// </summary>
		private void iDVRSearch_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.DVRSearch) == false)
			{
				return;
			}

			pmodRemoteClient.OpenNewClientModule(ClientModuleType.DVRSearch);
		}

		/// <summary>
		/// Closes whichever module the presentation model treats as current. There is no
		/// CheckModuleLoadingStatus call here, only the delay before closing.
		/// </summary>
		protected void iClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			Utilities.Delay(500);
			pmodRemoteClient.CloseCurrentModule();
		}

		/// <summary>
		/// The ConfigManager, AdminTool, ExportMonitor, GISClient and SystemEventMonitor buttons
		/// each make one Run call on the presentation model, with no status check or delay.
		/// </summary>
		protected void iConfigManager_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.RunConfigManager();
		}

		private void iAdminTool_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.RunAdminTool();
		}

		private void iExportMonitor_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.RunExportMonitor();
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			// Hides the application menu popup first, so the menu is closed while the modal About
			// dialog is open.
			appMenuMain.HidePopup();

			// A form shown with ShowDialog is not disposed when it closes, so the handler disposes
			// it after ShowDialog returns. The title and description come from the project
			// resources, and LoadData receives GlobalProperties.RemoteClientPath.
			AboutForm aboutForm = new AboutForm();
			aboutForm.LoadData(GlobalProperties.RemoteClientPath, Properties.Resources.AboutForm_Description);
			aboutForm.Text = Properties.Resources.AboutForm_Title;
			aboutForm.StartPosition = FormStartPosition.CenterScreen;
			aboutForm.ShowDialog(this);
			aboutForm.Dispose();
		}

		/// <summary>
		/// VES, like Recognition, opens a new module right after a passing status check, with no
		/// delay.
		/// </summary>
		protected void iVES_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.VES) == false)
			{
				return;
			}

			pmodRemoteClient.OpenNewClientModule(ClientModuleType.VES);
		}

		/// <summary>
		/// RiverEye uses the same no-delay path as VES and Recognition.
		/// </summary>
		private void iRiverEye_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.RiverEye) == false)
			{
				return;
			}

			pmodRemoteClient.OpenNewClientModule(ClientModuleType.RiverEye);
		}

		private void iGISClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.RunGISClient();
		}

		private void iSystemEventMonitor_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.RunSystemEventMonitor();
		}

		/// <summary>
		/// Loads the stored screen recorder option and lets the user edit it in a modal dialog.
		/// Only on OK does it save that same option object, the one passed to LoadData, and start
		/// recording.
		/// </summary>
		private void iScreenRecording_ItemClick(object sender, ItemClickEventArgs e)
		{
			ScreenRecorderOption option = ScreenRecorderLauncher.LoadOption();
			ScreenRecorderOptionFrom optionForm = new ScreenRecorderOptionFrom();
			optionForm.LoadData(this, option);

			// ShowDialog is called here without an owner, while LoadData receives this form.
			DialogResult result = optionForm.ShowDialog();
			// The form is disposed before the result is checked. This is fine because the result
			// is already held in a local.
			optionForm.Dispose();
			// Any result other than OK returns before SaveOption and Start, so neither runs.
			if (result != DialogResult.OK)
			{
				return;
			}

			ScreenRecorderLauncher.SaveOption(option);
			ScreenRecorderLauncher.Start();
		}

		#endregion Module Buttons

		#region Dock Panel Toolbars

		/// <summary>
		/// Each dock panel button builds a ShowDockPanelEventArgs from its panel type and true,
		/// then sends it with the ShowDockPanel command to whichever module is active. These
		/// handlers do not check the active module's type before sending.
		/// </summary>
		protected void iShowLivePTZToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.PTZ, true));
		}

		protected void iShowLiveHotspotToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.Hotspot, true));
		}

		protected void iShowLiveSearchToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.Search, true));
		}

		protected void iShowLiveAlarmToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.Alarms, true));
		}

		protected void iShowLiveMetadataToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			Global.NotYetImplemented();

			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.Metadata, true));
		}

		/// <summary>
		/// Sends the Metadata panel type to the active module. These are the same command arguments
		/// the Live metadata button sends.
		/// </summary>
		protected void iShowSearchMetadataToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.Metadata, true));
		}

		protected void iShowSearchBookmarkToolbar_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.Bookmarks, true));
		}

		/// <summary>
		/// Unlike the dock panel buttons, this passes the button's current Down state as the
		/// command argument instead of a ShowDockPanelEventArgs. The active module receives true
		/// when the button is pressed and false when it is released.
		/// </summary>
		private void iFailoverSearch_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.FailoverSearchMode, iFailoverSearch.Down);
		}

		/// <summary>
		/// Requests the DetectionCamera panel through the same ShowDockPanel path as the other
		/// panel buttons.
		/// </summary>
		private void iVideoDetection_ItemClick(object sender, ItemClickEventArgs e)
		{
			pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowDockPanel
				, new ShowDockPanelEventArgs(ClientDockPanelType.DetectionCamera, true));
		}

		#endregion Dock Panel Toolbars

		#region Strip Tabs

		/// <summary>
		/// Undocking is gated by the status check for ClientModuleType.UndockedWindow, not by the
		/// type of the module being undocked. If the check passes, UndockClientModule is called
		/// with no argument, and the presentation model decides which module leaves the tab strip.
		/// </summary>
		private void iUndockToNewWindow_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CheckModuleLoadingStatus(ClientModuleType.UndockedWindow) == false)
			{
				return;
			}

			pmodRemoteClient.UndockClientModule();
		}

		#endregion Strip Tabs
    }
}

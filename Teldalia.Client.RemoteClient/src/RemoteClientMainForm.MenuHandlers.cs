/*
 * Handles clicks and value changes on the main form's ribbon and toolbar items. Most handlers
 * forward a CommandEnum value to pmodRemoteClient.ExecuteCommandForActiveModule. The argument they
 * pass is the clicked item, a toggle's Down state, a combo's text, or a fixed value such as a
 * stream index or a dock panel type. Some handlers also keep related bar items in step: they make
 * groups of toggles mutually exclusive, enable or hide dependent items, and refresh the form title
 * after layout changes. The options dialog, layout selection and tab switching do more than
 * forward a command: they restart the keyboard handler and reapply ribbon permissions, change the
 * live-view layout through the presentation model, and set the active module when a tab is chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress;
using DevExpress.Skins;
using Microsoft.Win32;

using Teldalia.Common.Entities;
using FileLimitWarningTimer = System.Threading.Timer;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.LiveViewer;
using Teldalia.Common.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Net.NetworkInformation;
using DevExpress.XtraTab;
using DevExpress.LookAndFeel;
using System.ServiceModel;

using Teldalia.Client.RemoteClient.HelperClasses;
using Teldalia.Client.RemoteClient.ClientOptions;

namespace Teldalia.Client.RemoteClient
{
    public partial class RemoteClientMainForm : CustomRibbonForm, IMainForm
    {
        #region Fields

        /// <summary>
        /// The client type to begin be displayed by default
        /// </summary>
        private ClientModuleType defaultClientType = ClientModuleType.ClientModuleType_All;

        /// <summary>
        /// Dictionary of all the created <see cref="IClientModule"/> along with their <see cref="XtraTabPage"/>
        /// </summary>
        private Dictionary<IClientModule, XtraTabPage> modulePages = new Dictionary<IClientModule, XtraTabPage>();

        /// <summary>
        /// The current mode the system is running under
        /// </summary>
        private DisplayMode displayMode = DisplayMode.Normal;

        /// <summary>
        /// The timer that could be used to blink the alarms in the alarm module
        /// </summary>
        private System.Windows.Forms.Timer AlarmIconBlinkTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// 현제시간 Time
        /// </summary>
        private System.Windows.Forms.Timer currentTime = new System.Windows.Forms.Timer();

        /// <summary>
        /// if any module is currently initialing
        /// </summary>
        private bool? moduleLoadingComplete = null;

        /// <summary>
        /// 접근 제한 항목 
        /// </summary>
        private List<ChangePermissionData> permissionDenyList = new List<ChangePermissionData>();
        #endregion fields

        #region Constructors

        /// <summary>
        /// Only calls InitializeComponent. Every other piece of state this form keeps starts from
        /// the field initializers above, for example displayMode starting as Normal and
        /// moduleLoadingComplete as null.
        /// </summary>
        public RemoteClientMainForm()
        {
            // The bar items read by the handlers below, such as iLockTiles and iLayoutSave, are
            // used after construction, so any change here must still run this call first.
            InitializeComponent();
        }

        #endregion Constructors

        #region Native drag and maximize windows code

        /// <summary>
        /// The drag offset
        /// </summary>
        private Point dragOffset = Point.Empty;

        /// <summary>
        /// The before windows state
        /// </summary>
        private FormWindowState beforeWindowsState = FormWindowState.Maximized;

        #endregion Native drag and maximize windows code

        #region Methods


        /// <summary>
        /// Opens the client options dialog with the current connection and the configured skin
        /// name. Only an OK result applies changes, and ribbon permissions are reapplied after the
        /// dialog closes whatever the result.
        /// </summary>
        private void iOption_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResultClientOptionForm result = ClientOptionForm.Execute(
                pmodRemoteClient.Connection,
                PresentationModel.Context.ClientApplication.ClientSettings.General_SkinName);

            // A cancelled dialog skips the keyboard restart and the per-tab work. It still reaches
            // ApplyPermissionToRibbonStatuses at the end of the method.
            if (result.Result == DialogResult.OK)
            {
                // 옵션 변경된 내용에 따라서 변경  
                RemoteClientContext context = (RemoteClientContext)PresentationModel.Context;

                // 옵션 변경에서 단축키 설정 사항 적용
                context.StopKeyboardHandler();
                // The keyboard handler is stopped and then started again, in that order, on every
                // OK, whether or not any tab was changed.
                context.StartKeyboardHandler();

                // Assigned only in the Display case. Every other tab leaves it null, and nothing
                // after the loop reads it.
                List<IClientModule> modules = null;

                // ChangeOptionsIndex holds integer tab indices that are cast straight to
                // OptionManager.TabType. An index listed twice runs its case twice. An index with
                // no matching enum member falls through to default and does nothing.
                foreach (int optionIndex in result.ChangeOptionsIndex)
                {
                    OptionManager.TabType option = (OptionManager.TabType)optionIndex;
                    // Of the named tabs, only Display triggers extra work here. The other cases
                    // end at break, so their changes are covered only by the keyboard restart and
                    // the permission refresh.
                    switch (option)
                    {
                        case OptionManager.TabType.Display:

                            // Each Live module receives ShowLPRLeftFrameMode and then
                            // ShowLPRControlFrame, with this form as the sender. Each such
                            // module's ModulePresentationModel must be a PmodLiveViewer: otherwise
                            // the as-cast yields null and the call throws a
                            // NullReferenceException.
                            modules = PresentationModel.FindAllClientModules(Shared.Interfaces.ClientModuleType.Live);
                            foreach (IClientModule module in modules)
                            {
                                (module.ModulePresentationModel as PmodLiveViewer).CommandsModel.ExecuteCommand(this, CommandEnum.ShowLPRLeftFrameMode, null);
                                (module.ModulePresentationModel as PmodLiveViewer).CommandsModel.ExecuteCommand(this, CommandEnum.ShowLPRControlFrame, null);
                            }

                            break;
                        case OptionManager.TabType.Alarm:
                            break;
                        case OptionManager.TabType.User:
                            break;
                        case OptionManager.TabType.Joystic:
                            break;
                        case OptionManager.TabType.Streaming:
                            break;
                        case OptionManager.TabType.Recognition:
                            break;
                        default:
                            break;
                    }
                }
            }
            // Runs after both the OK and the cancel paths, so ribbon item states always match the
            // current permissions when the options click finishes.
            ApplyPermissionToRibbonStatuses();
        }

        private void iYahooMapLock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes the toggle's Down state as the argument, not the clicked item, so the module
            // receives true while the lock button is pressed and false once it is released.
            pmodRemoteClient.ExecuteCommandForActiveModule(iYahooMapLock.Down, CommandEnum.YahooMapLock);
        }


        private void iMapDivisionViewer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Like the lock toggle above, this forwards iMapDivisionViewer.Down, so the command
            // carries the new on or off state.
            pmodRemoteClient.ExecuteCommandForActiveModule(iMapDivisionViewer.Down, CommandEnum.MapDivisionViewer);
        }

        private void iTrackingAutoMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // StartTrackingMode receives true for the automatic item and false for the manual
            // item, which is the only difference between the two handlers.
            StartTrackingMode(true);
        }

        private void iTrackingManualMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StartTrackingMode(false);
        }

        /// <summary>
        /// iVesData, iWebPage and iVesStatistics behave as one exclusive group. The command runs
        /// first, then pressing one item releases the other two. Releasing an item leaves the
        /// others as they are.
        /// </summary>
        private void iVesDataToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ViewVESData);
            if (iVesData.Down)
            {
                iWebPage.Down = false;
                iVesStatistics.Down = false;
            }
        }

        /// <summary>
        /// Like most handlers here, the clicked item itself is the command argument and no extra
        /// value is sent.
        /// </summary>
        private void iZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.MapZoomIn);
        }

        private void iZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.MapZoomOut);
        }

        private void iFitTheMap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.FittheMap);
        }

        private void iSynchronization_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.Synchronization);
        }

        /// <summary>
        /// Same exclusive group as the VES data item: when iWebPage is down, both VES items are
        /// released after the command has been sent.
        /// </summary>
        private void iWebPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.WebPage);
            if (iWebPage.Down)
            {
                iVesData.Down = false;
                iVesStatistics.Down = false;
            }
        }

        /// <summary>
        /// Third member of the exclusive group: pressing statistics releases iVesData and iWebPage.
        /// </summary>
        private void iVesStatistics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ViewVESStatistics);
            if (iVesStatistics.Down)
            {
                iVesData.Down = false;
                iWebPage.Down = false;
            }
        }

        /// <summary>
        /// The two mouse-mode sub-items act as a radio pair. The chosen one's image indices are
        /// copied to the parent iMouseAction button so it shows the current mode. The command
        /// argument is false for move-channel and true for move-click.
        /// </summary>
        private void miMoveChannel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            iMouseAction.LargeImageIndex = miMoveChannel.LargeImageIndex;
            iMouseAction.ImageIndex = miMoveChannel.ImageIndex;
            miMoveChannel.Down = true;
            miMoveClick.Down = false;
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.MouseModeChange, false);
        }

        /// <summary>
        /// Mirror of the move-channel handler: it sets iMouseAction's images from miMoveClick,
        /// marks only this item as down and sends true with MouseModeChange.
        /// </summary>
        private void miMoveClick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            iMouseAction.LargeImageIndex = miMoveClick.LargeImageIndex;
            iMouseAction.ImageIndex = miMoveClick.ImageIndex;
            miMoveClick.Down = true;
            miMoveChannel.Down = false;
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.MouseModeChange, true);
        }

        #region RemoteSetup Menu

        /// <summary>
        /// Sends Setup with the clicked item. Any dialog or setup work happens in the module that
        /// handles the command.
        /// </summary>
        private void iRemoteSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.Setup);
        }
        #endregion

        #region Sequence Menu

        /// <summary>
        /// New and delete sequence are separate items that each send their own command. Neither one
        /// checks a selection before sending.
        /// </summary>
        private void iNewSequence_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.NewSequence);
        }

        private void iDelSequence_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.DelSequence);
        }
        #endregion

        /// <summary>
        /// 타일크기 조절 컨트롤 값이 바뀔 경우 발생되는 이벤트
        /// </summary>
        /// <param name="sender">
        /// 타일 크기 ComboBoxEdit 컨트롤
        /// </param>
        /// <param name="e">
        /// sender 정보
        /// </param>
        protected void TileSizeItemComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo's EditValue is sent as a string, so a selected value of 3 arrives as "3".
            // If sender is not a ComboBoxEdit, or EditValue is null, this line throws a
            // NullReferenceException.
            pmodRemoteClient.ExecuteCommandForActiveModule((
                sender as ComboBoxEdit).EditValue.ToString(),
                CommandEnum.ChangeChannelSize);
        }

        #region barbutton "alarm" toolbar event

        /// <summary>
        /// The alarm toolbar handlers from here to FullScreen each forward one command with the
        /// clicked item and change no other bar items.
        /// </summary>
        protected void iSaveAlarmToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.SaveEvent);
        }

        private void iReportAlarmToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ReportEvent);
        }

        private void iSearchAlarmToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.SearchEvent);
        }

        private void iFilterAlarmToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.FilterEvent);
        }

        private void iFullScreenAlarmsStatusToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The alarm status full-screen button sends the same FullScreen command as iFullScreen
            // further down. Which view enlarges depends on the module that is active.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.FullScreen);
        }

        #endregion barbutton "alarm" toolbar event

    
        #region barbutton "alarm" event

        /// <summary>
        /// Statistic and ReportSmartSurf are separate commands even though both items sit in the
        /// alarm group.
        /// </summary>
        private void iStatistic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.Statistic);
        }

        private void iSmartStatisticReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ReportSmartSurf);
        }

        private void iAlarmExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.EventListExport);
        }

        private void iAlarmThumbnail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends the thumbnail toggle's Down state. The tile size combo is then disabled while
            // thumbnail mode is on and enabled again when it is off: Down = true gives Enabled =
            // false.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.EventSwitchMode, iAlarmThumbnail.Down);
            barEditItemTileSize.Enabled = !iAlarmThumbnail.Down;
        }

        #endregion barbutton "alarm" event
    
        #region barbutton "Recognition" toolbar event

        private void iLiveRecognition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The live recognition item and miDirectLPR send the same LoadRecognition command. The
            // clicked item passed as sender is the only thing that differs between them.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.LoadRecognition);
        }

        private void miDirectLPR_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.LoadRecognition);
        }

        private void miLPRServer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // (c) Don’t Show Standby of LPR ([Y]=Don’t show/[N]=Show)
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.StandbyLPR);
         }

        private void miFaceRecognition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // (d) Don’t use face recognition ([Y]=Don’t use/[N]=Use)
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.StandbyFR);
        }

        private void miLPRTarget_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Forwards miLPRTarget.Down as the value, so CarNumberNotification receives the new on
            // or off state of the menu check.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.CarNumberNotification, miLPRTarget.Down);
        }
        #endregion barbutton "Recognition" toolbar event

        #region barbutton "map" event
        protected void iShowMapTypeToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The map handlers pass ClientDockPanelType.RemoteClient as the extra value, so the
            // command names this client's dock panel type.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeMapType, ClientDockPanelType.RemoteClient);
        }

        protected void iShowMapGroupToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowMapGroup, ClientDockPanelType.RemoteClient);
        }

        private void iYahooMapSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.YahooMapSearch, ClientDockPanelType.RemoteClient);
        }

        private void iShowOSD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void iAllowStretching_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Stretching and fixed layout each send a command with no value. iFixedLayout's
            // enabled state is also changed by SelectLayout below.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeDisplayAllowStretching);
        }

        private void iFixedLayout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeDisplayFixedLayout);
        }

        private void iLockTiles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The lock state is stored on the presentation model before the command runs, so the
            // module sees the new value when it handles ChangeDisplayLockTiles. Layout saving stays disabled
            // while tiles are locked.
            pmodRemoteClient.LockTiles = iLockTiles.Down;
            if (iLockTiles.Down) iLayoutSave.Enabled = false;
            else iLayoutSave.Enabled = true;
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeDisplayLockTiles);
        }

        /// <summary>
        /// Clearing cameras can change what the title shows, so UpdateFormTitle runs after the
        /// command.
        /// </summary>
        private void iClearAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ClearAllAssignedCameras);
            // Called after the command so that the title is built from the state the clear left
            // behind.
            UpdateFormTitle();
        }

        private void miDiv9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // miDiv9 maps to LayoutEnum.Layout3x3; the other miDiv handlers each map to their own
            // LayoutEnum value.
            SelectLayout(LayoutEnum.Layout3x3, sender);
        }

        private void miDiv4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout2x2, sender);
        }

        private void miDiv6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout3x3_1Large, sender);
        }

        private void miDiv7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout4x4_3Large, sender);
        }

        private void miDiv8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout4x4_1Large3x3, sender);
        }

        private void miDiv10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout4x4_2Large, sender);
        }

        private void miDiv13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout4x4_1Large, sender);
        }

        private void miDiv16_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout4x4, sender);
        }

        private void miDiv49_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout7x7, sender);
        }

        private void miDiv64_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout8x8, sender);
        }

        private void miDiv36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout6x6, sender);
        }

        private void miDiv25_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout5x5, sender);
        }

        private void miDiv12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectLayout(LayoutEnum.Layout4x3, sender);
        }

        /// <summary>
        /// Shared by every miDiv handler. It first sends AllScreensPosition, then refreshes the
        /// title, pauses with Utilities.Delay(500), and only then asks the presentation model to
        /// apply the chosen layout. The first command sits outside the try, so its exceptions are
        /// not turned into the locked-tile message.
        /// </summary>
        private void SelectLayout(LayoutEnum layoutEnum, object sender)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.AllScreensPosition);
            try
            {
                // The title refresh and the pause both come before UpdateLayoutForLiveView, so the
                // layout change starts only after they have finished.
                UpdateFormTitle();
                Teldalia.Common.Generic.Utilities.Delay(500);
                // A null layout leaves iFixedLayout as it was. A non-null one enables fixed layout
                // only when the layout reports IsStandardLayout, so a non-standard layout disables
                // the item.
                Layout layout = pmodRemoteClient.UpdateLayoutForLiveView(layoutEnum);
                if (layout != null)
                {
                    iFixedLayout.Enabled = layout.IsStandardLayout;
                }
            }
            catch (System.InvalidOperationException)
            {
                // An InvalidOperationException raised by the title refresh, the delay or the
                // layout update is shown to the user as a locked-tile message, and no other
                // exception type is caught. AllScreensPosition has already been sent by this
                // point.
                Global.ShowLockedTileMessage(this);
            }
        }

        private void iFullScreen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.FullScreen);
        }

        private void iLayoutSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The title is refreshed after LayoutSave so that it reflects the saved layout. This
            // button is disabled while tiles are locked.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.LayoutSave);
            UpdateFormTitle();
        }

        private void iUndockTab_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Undocking goes through the presentation model directly, not through a command, and
            // passes nothing about the clicked item.
            pmodRemoteClient.UndockClientModule();
        }

        private void iDefaultStream_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Stream argument: -1 selects the default stream, 0 the first and 1 the second.
            // iAllDefaultStream sends -1 with ChangeAllStream.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeStream, -1);
        }

        private void iStream1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeStream, 0);
        }

        private void iStream2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeStream, 1);
        }

        private void iAllDefaultStream_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses ChangeAllStream rather than ChangeStream, with the same -1 value that
            // iDefaultStream sends.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ChangeAllStream, -1);
        }

        #endregion
        #region Recognition Events

        /// <summary>
        /// 타일크기 조절 컨트롤 값이 바뀔 경우 발생되는 이벤트
        /// </summary>
        /// <param name="sender">
        /// 타일 크기 ComboBoxEdit 컨트롤
        /// </param>
        /// <param name="e">
        /// sender 정보
        /// </param>

        private void RecognitionChannelSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the tile size handler: the recognition size combo's EditValue is sent as
            // a string with ChangeChannelSize, and a null EditValue throws before any command is
            // sent.
            pmodRemoteClient.ExecuteCommandForActiveModule((sender as ComboBoxEdit).EditValue.ToString(), CommandEnum.ChangeChannelSize);
        }



        /// <summary>
        /// 인식결과 전체 불러오기
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
		private void iRecognitionLoadView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Loads all recognition results through LoadRecognitionData. iLoadLastData below uses
            // a separate command for only the latest results.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.LoadRecognitionData);
        }

        /// <summary>
        /// 타일당 단일 또는 읽은 번호별 그룹보기
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
		private void iRecognitionDivisionMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The recognition size combo is shown only while division mode is down and hidden when
            // it is released. The visibility is updated before the command is sent.
            if (iRecognitionDivisionMode.Down)
            {
                barEditItemRecognitionSize.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barEditItemRecognitionSize.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // Sends the toggle state, not the clicked item, so ShowRecognitionGroup receives true
            // when grouping is turned on.
            pmodRemoteClient.ExecuteCommandForActiveModule(iRecognitionDivisionMode.Down, CommandEnum.ShowRecognitionGroup);
        }
        
        /// <summary>
        /// 번호판 조회
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
        private void iRecognitionSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Plate search sends SearchRecognition with the clicked item. No search text is
            // gathered on this form.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.SearchRecognition);
        }

        /// <summary>
        /// 자동인식 간격
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
		private void iRecognitionInterval_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The interval item and the auto-recognition setting item below send different
            // commands: SetAutomaticRecognitionInterval here and SetAutomaticRecognition there.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.SetAutomaticRecognitionInterval);
        }

        /// <summary>
        /// 가장 최근에 인식 결과, 불러오기.
        /// </summary>
        private void iLoadLastData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Differs from the load-all item only in its command, LoadLastRecognitionData.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.LoadLastRecognitionData);
        }

        /// <summary>
        /// 인식로그 조회
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
        private void iRecognitionLogView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.RecognitionLogView);
        }

        /// <summary>
        /// 자동인식
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
        private void iAutoRecognitionSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Configuring automatic recognition is separate from starting it, which uses
            // StartAutoRecognition below.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.SetAutomaticRecognition);
        }

        /// <summary>
        /// 인식 외부 프로그램
        /// </summary>
        /// <param name="sender">
        /// the barbutton of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
        private void iRecognitionExternalProgram_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends RecognitionLinkedExternalProgram with the clicked item. Nothing is launched
            // from this form.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.RecognitionLinkedExternalProgram);
        }
        
        /// <summary>
        /// 자동인식 시작
        /// </summary>
        /// <param name="sender">
        /// The barbutton item of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
        private void iStartAutoRecognition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Start and stop are two separate items with their own commands rather than one
            // toggle, so this handler does not update the stop item's state.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.StartAutoRecognition);
        }

        /// <summary>
        /// 자동인식 종료
        /// </summary>
        /// <param name="sender">
        /// The barbutton item of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
		private void iStopAutoRecognition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends StopAutoRecognition. Like the start handler, it leaves other bar items
            // unchanged.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.StopAutoRecognition);
        }

        /// <summary>
        /// 인식 자동 스케줄 설정
        /// </summary>
        /// <param name="sender">
        /// The barbutton item of our toolbar
        /// </param>
        /// <param name="e">
        /// sender extended information
        /// </param>
        private void iAutoRecognitionSchedule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The schedule item sends AutoRecognitionSchedule with the clicked item and no other
            // value.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.AutoRecognitionSchedule);
        }
        #endregion recognition
        #region barbutton "image" event

        private void iPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The image group handlers each forward a single command with the clicked item and
            // change no bar items.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.PrintImage);
        }

        private void iVideoClip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ExportVideo);
        }

        private void iExportImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ExportImage);
        }

        private void iExportEntireImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // iExportEntireImage sends ExportViewImage, while iExportImage above sends
            // ExportImage, so the two export items map to different commands.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ExportViewImage);
        }

        private void iBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.Backup);
        }

        #endregion barbutton "image" event

        #region barbutton "File Menu" event

        private void iSimpleView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Simple view maps to DisplayMode.Simple and advanced view to DisplayMode.Normal.
            // SetDisplayMode receives only the mode and not the clicked item.
            SetDisplayMode(DisplayMode.Simple);
        }

        private void iAdvancedView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetDisplayMode(DisplayMode.Normal);
        }

        private void iEditTabName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog is disposed when the using block ends. The selected tab's caption changes
            // only when the dialog returns OK. A tab page must be selected, because
            // SelectedTabPage is dereferenced directly.
            using (FormTabName formTabName = new FormTabName())
            {
                formTabName.ShowDialog();
                if(formTabName.DialogResult == DialogResult.OK)
                {
                    tabControlClientModules.SelectedTabPage.Text = formTabName.TabName;
                }
            }
        }

        private void iBVKeyGeneration_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shown modally, centered on the screen and kept on top. Dispose is called explicitly
            // once ShowDialog returns, whatever the dialog result.
            EncryptCode.KeyGenerationForm BVKeyGeneration = new EncryptCode.KeyGenerationForm();
            BVKeyGeneration.StartPosition = FormStartPosition.CenterScreen;
            BVKeyGeneration.TopMost = true;
            BVKeyGeneration.ShowDialog();
            BVKeyGeneration.Dispose();
        }


        #endregion barbutton "File Menu" event

        #region Barbutton "Search" event


        private void iSearchTimeLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Item names and commands differ here: the timeline item sends ShowStatusSearchList
            // and the motion item sends ShowNormalSearchList.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowStatusSearchList);
        }

        private void iSearchMotion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowNormalSearchList);
        }

        private void iSearchPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Preview search sends ShowPreviewSearchList, and the smart search item below sends
            // SearchSmart.
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.ShowPreviewSearchList);
        }

        private void iSearchSmart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pmodRemoteClient.ExecuteCommandForActiveModule(sender, CommandEnum.SearchSmart);
        }

        #endregion Barbutton "Search" event

        protected void tabControlClientModules_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // While ignoreTabSelection is set, a page change leaves PresentationModel.ActiveModule
            // untouched, so code can switch tabs without changing the active module.
            if (ignoreTabSelection) return;
            // The module is read from the selected page's Tag. A Tag that is not an IClientModule
            // makes the as-cast yield null, and ActiveModule is set to null.
            PresentationModel.ActiveModule = tabControlClientModules.SelectedTabPage.Tag as IClientModule;
        }

        #endregion Methods
    }
}

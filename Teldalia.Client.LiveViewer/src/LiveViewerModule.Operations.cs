/*
 * Provides the live viewer page's operations. These cover printing a captured frame, deleting,
 * editing and loading saved view layouts, reading a plate from the selected tile, running preset
 * tours on every shown camera, adding devices, and keeping ribbon buttons and floating panels in
 * step with the sequence page. Plate reading takes one of two paths set by useInpegModule. One
 * path converts the frame to grayscale in memory and falls back to recognizing a saved file. The
 * other exports a JPEG, recognizes it on a background thread and posts the result back to the UI
 * thread through BeginInvoke. Device additions go through EnterIDandPWForm, and the storage server
 * ID it yields, or 0 when no target server is chosen, is handed to the presentation model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Menu;
using DevExpress.XtraNavBar;

using Teldalia.Client.LiveViewer.Controls;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.HelperClass.Recognition;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.CharacterRecognition;
using Teldalia.Common.CharacterRecognition.Keona;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// 라이브뷰어 모듈입니다
    /// </summary>
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, ISupportsSimpleDisplay, IFullScreenable
    {
        #region 프린트
        /// <summary>
        /// Shows the print dialog modally, loaded with the connection, device, frame and capture
        /// time. The form is disposed after it closes, because a form shown with ShowDialog is not
        /// disposed when it closes.
        /// </summary>
        private void ShowPrintForm(Image image, DateTime imageTime, Device device)
        {
            ImagePrintForm form = new ImagePrintForm();
            form.LoadData(PresentationModel.Connection, device, image, imageTime);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 이벤트
        /// <summary>
        /// Handles a click in the saved-layout list. The clicked column's Tag picks the action:
        /// "Del" deletes the layout and "Edit" opens the edit dialog. Clicks that hit no column or
        /// no node are ignored. Both actions apply to the focused record, and the Selection count
        /// only checks that something is selected.
        /// </summary>
        private void ShowHitInfo(TreeListHitInfo hitInfo)
        {
            if (hitInfo.Column == null || hitInfo.Node == null)
                return;
            Teldalia.Common.Entities.ViewLayout selected = ActiveServiceCodeList.FocusedDataRecord as Teldalia.Common.Entities.ViewLayout;


            if (hitInfo.Column.Tag.ToString() == "Del" && ActiveServiceCodeList.Selection.Count > 0)
            {
                if (selected != null)
                {
                    // Only an administrator or the user whose ID matches the layout's UserID may
                    // delete it. Anyone else gets the permission error and nothing changes.
                    if (!this.PresentationModel.Connection.User.IsAdministrator && selected.UserID != PresentationModel.Connection.User.UserID)
                    {
                        CustomMessageBox.Show(Resources.CustomViews_DeletePermissionError, Resources.CustomViews_DeletePermissionErrorTitle, MessageBoxButtons.OK);
                        return;
                    }


                    if (CustomMessageBox.Show(Resources.CustomViews_DeleteQuestion, Resources.CustomViews, MessageBoxButtons.YesNo) == CustomDialogResult.Yes)
                    {
                        try
                        {
                            // The delete runs in its own transaction. Video is stopped and a new
                            // layout is started only after the commit succeeds.
                            using (TransactionTask transaction = new TransactionTask(PresentationModel.DataModel))
                            {
                                transaction.DeleteEntity<Teldalia.Common.Entities.ViewLayout>(selected.ID);
                                transaction.Commit();

                                StopAllVideo();
                                NewLayout();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure in the delete or the commit is only logged. The user sees
                            // no message, and StopAllVideo and NewLayout are skipped because they
                            // come after the commit.
                            LogWriter.WriteLogEntry(ex);
                        }
                    }
                }
            }
            else if (hitInfo.Column.Tag.ToString() == "Edit" && ActiveServiceCodeList.Selection.Count > 0)
            {
                if (selected != null)
                {
                    // Editing uses the same ownership rule and the same permission error text as
                    // deleting.
                    if (!this.PresentationModel.Connection.User.IsAdministrator && selected.UserID != PresentationModel.Connection.User.UserID)
                    {
                        CustomMessageBox.Show(Resources.CustomViews_DeletePermissionError, Resources.CustomViews_DeletePermissionErrorTitle, MessageBoxButtons.OK);
                        return;
                    }

                    // All video is stopped before the modal edit dialog opens.
                    this.displayControl1.StopAllVideo();

                    FormViewUpdate form = new FormViewUpdate(new PmodViewUpdate(this.PresentationModel, selected));
                    form.ShowDialog();
                    form.Dispose();


                    // Reloads from the focused record once the dialog closes, so edits saved
                    // through the form reach the display. If nothing is focused, LoadViewLayout
                    // returns at once.
                    LoadViewLayout(ActiveServiceCodeList.FocusedDataRecord as Teldalia.Common.Entities.ViewLayout);
                }
            }
        }
        #endregion

        #region 레이아웃 로드
        /// <summary>
        /// Applies a saved layout to the display through the presentation model. A null layout is
        /// ignored.
        /// </summary>
        private void LoadViewLayout(Teldalia.Common.Entities.ViewLayout viewLayout)
        {
            if (viewLayout == null)
            {
                return;
            }

            // Tracking mode is turned on only when the layout has a ServicesCode and its
            // ServicesCodeID is 3. Every other layout turns it off, including one with no
            // ServicesCode.
            if (viewLayout.ServicesCode != null && viewLayout.ServicesCodeID == 3)
            {
                this.PresentationModel.IsTrackingMode = true;
            }
            else
            {
                this.PresentationModel.IsTrackingMode = false;
            }

            // The page-changed handler is detached while the layout is applied and reattached
            // afterwards, so it does not run for page changes caused by the load itself.
            this.displayControl1.CurrentPageChanged -= new EventHandler(this.displayControl1_CurrentPageChanged);

            this.PresentationModel.LoadViewLayout(viewLayout);
            // The fixed-layout ribbon button is enabled only for standard layouts.
            this.PresentationModel.RibbonFixedLayout.Enabled = viewLayout.Layout.IsStandardLayout;

            this.displayControl1.CurrentPageChanged += new EventHandler(this.displayControl1_CurrentPageChanged);

        }
        #endregion


        #region 캡쳐1
        /// <summary>
        /// Writes a [Recog] settings file with fixed keys at fullPath. FileMode.Create replaces any
        /// existing file, and the text is encoded with Encoding.Default, the system ANSI code page.
        /// </summary>
        private void MakeIniFile(string fullPath)
        {
            using (FileStream fs = File.Open(fullPath, FileMode.Create))
            {
                string content =
@"[Recog]
ImageWidth=1364
ImageHeight=1040
MinimumYLength=20
MaximumYLength=80
FindingScale[2/3]=3
StartBias=0.0
EndBias=1.0
MisrecRate[1/2/3]=1
JPG_or_RAW(0(JPG)/1(3x3))=0
Area_Info=100";
                byte[] buffer = Encoding.Default.GetBytes(content);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Reads a plate from the selected tile's current frame. It returns true when the result
        /// dialog was shown or the asynchronous path was started. It returns false when the engine
        /// cannot initialize or no plate text was read. On the asynchronous path, true means only
        /// that the export began.
        /// </summary>
        private bool StartRecognition(Camera camera)
        {
            // "None" stays the value unless a recognition call returns 1. Both "None" and an empty
            // string count as not recognized.
            string recognitionValue = "None";
            Image image = null;
            int width = camera.VideoWidth;
            int height = camera.VideoHeight;
            #region 번호판 인식
            if (!useInpegModule)
            {
                try
                {
                    // isInitLPR holds the value returned by InitRecognition, and 0 means not
                    // initialized. Initialization is retried on each call until it returns
                    // nonzero, and that value is then reused for every later call.
                    if (isInitLPR == 0)
                    {
                        LogWriter.WriteLogEntry("KeonaRecognitionModule InitRecognition");
                        isInitLPR = KeonaRecognitionModule.InitRecognition();
                    }

                    if (isInitLPR == 0)
                    {
                        LogWriter.WriteLogEntry("KeonaRecognitionModule InitRecognition Error");
                        return false;
                    }


                    DateTime imageTime = DateTime.MinValue;
                    image = this.displayControl1.SaveImageForSelectedTile(out imageTime);
                    string filePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\StartRecognition.jpg";


                    //GetGrayScaleImage
                    int ret = 0;
                    string message = string.Empty;
                    int[] optioninfo = new int[20];

                    byte[] retArea = new byte[100];


                    byte[] pixelInfo = null;
                    byte[] pixelInfoClone = null;

                    // If the frame is not a Bitmap or conversion yields null, pixelInfo stays
                    // null. In that case the else branch below logs the problem and no recognition
                    // is attempted.
                    byte[] RGBData = KeonaRecognitionModule.GetRGBData(image as Bitmap);

                    if (RGBData != null)
                    {
                        pixelInfo = KeonaRecognitionModule.GetGrayScaleImage(ref RGBData, image.Width, image.Height, 3, 1);
                    }


                    if (pixelInfo != null)
                    {
                        // Recognition receives a separate copy of the grayscale buffer, so
                        // pixelInfo itself is left untouched.
                        pixelInfoClone = new byte[pixelInfo.Length];

                        Buffer.BlockCopy(pixelInfo, 0, pixelInfoClone, 0, pixelInfo.Length);
                    }

                    if (pixelInfo != null && pixelInfoClone != null)
                    {
                        KeonaRecognitionModule.KeonaRecognitionModuleOut output = new KeonaRecognitionModule.KeonaRecognitionModuleOut();
                        // A return of 1 is treated as success throughout this method. retArea is
                        // passed together with its length of 100.
                        ret = KeonaRecognitionModule.Recognition(isInitLPR, pixelInfoClone, image.Width, image.Height, retArea, 100, optioninfo, ref output);


                        // If in-memory recognition does not return 1, the frame is saved as
                        // StartRecognition.jpg next to the entry assembly, overwriting any earlier
                        // file, and recognized again from that file. If the save or the file
                        // recognition throws, the error is logged and ret keeps the first result.
                        if (ret != 1)
                        {
                            try
                            {
                                image.Save(filePath, ImageFormat.Jpeg);
                                ret = KeonaRecognitionModule.FileRecognition(isInitLPR, filePath, image.Width, image.Height, retArea, 100, optioninfo, ref output);
                            }
                            catch (Exception e)
                            {
                                LogWriter.WriteLogEntry(e, LogType.All);
                            }
                        }

                        message = new string(output.message);

                        if (ret == 1)
                        {
                            // The plate text is the second NUL-separated field of the message. For
                            // example, "A\0B\0" splits into "A", "B" and "", giving "B". A message
                            // with no NUL makes the index throw, and the outer catch logs it.
                            recognitionValue = message.Split('\0')[1];
                        }
                    }
                    else
                    {
                        LogWriter.WriteLogEntry("StartRecognition, grayData is NULL or grayDataClone is NULL");
                    }

                }
                catch (Exception ee)
                {
                    // Any exception here is logged, and control falls through with "None" to the
                    // not-recognized message.
                    LogWriter.WriteLogEntry(ee);
                }
            }
            else if (useInpegModule)
            {
                DateTime imageTime = DateTime.MinValue;
                Bitmap imageInpeg = this.displayControl1.SaveImageForSelectedTile(out imageTime);
                if (imageInpeg == null)
                {
                    // A missing frame is replaced by a 1x1 bitmap so that the export and the later
                    // recognition still run.
                    imageInpeg = new Bitmap(1, 1);
                }
                // The file name is "R" followed by the year, the month, day, hour, minute and
                // second as two digits each, then the milliseconds with format "00". That format
                // pads 7 to "07" but keeps 123 as "123".
                string pathImage = GlobalProperties.RecognitionFolder + "\\R" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Millisecond.ToString("00") + ".jpg";
                ExportImage exportImage = new ExportImage(pathImage, System.Drawing.Imaging.ImageFormat.Jpeg, 100, imageInpeg);
                exportImage.ExportFinished += new Teldalia.Client.Shared.Export.ExportFinishEventHandler(exportImage_ExportFinished);
                exportImage.AsyncStartExport();
                // Returns before any result exists. The rest happens in exportImage_ExportFinished
                // and then inpegRecognitionThread.
                return true;
            }
            #endregion
            if (recognitionValue != "None" && recognitionValue != string.Empty)
            {
                // The dialog gets the camera passed in, the recognized text and the frame read at
                // the start of this method.
                FormLiveRecognition form = new FormLiveRecognition(this.PresentationModel.DataModel, camera, recognitionValue, image);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
                return true;
            }
            else
            {
                CustomMessageBox.Show(Resources.NotRecognized);
                return false;
            }
        }

        /// <summary>
        /// Runs when the export completes. It starts recognition of the written file on a
        /// background thread so that the caller is not blocked, passing TargetPath as the thread
        /// argument. IsBackground keeps the thread from holding the process open on exit.
        /// </summary>
        private void exportImage_ExportFinished(object sender, ExportFinishEventArgs e)
        {
            ExportImage exportImage = sender as ExportImage;
            Image image = exportImage.SourceImage;

            Thread th = new Thread(inpegRecognitionThread);
            th.IsBackground = true;
            th.Start(exportImage.TargetPath);
        }

        /// <summary>
        /// Recognizes the exported file on a background thread. InitModule is called on every run,
        /// and if it fails the failure is only logged and no dialog appears.
        /// </summary>
        private void inpegRecognitionThread(object param)
        {
            if (!CharacterRecognitionModule.InitModule())
            {
                LogWriter.WriteLogEntry("Error InPEG moudle initialize: 모듈을 초기화 할 수 없습니다. 관련 파일 또는 USB키락 확인", LogType.All);
                return;
            }

            // plateType starts as the same path string and is passed by reference together with
            // the path.
            string plateType = Convert.ToString(param);
            string result = CharacterRecognitionModule.StartRecognition((string)param, ref plateType);
            if (result == null || result == string.Empty)
            {
                // A null or empty result is replaced with DefaultNumber so the dialog always has
                // text to show.
                result = Teldalia.Client.Shared.HelperClass.Recognition.RecognitionCommonUtility.DefaultNumber;
            }

            // Called once recognition has returned, still on the background thread and before the
            // UI work is queued.
            CharacterRecognitionModule.IplateFreeSystem();

            // This runs on the background thread started in exportImage_ExportFinished, so the
            // selected tile and the form are reached through BeginInvoke on the UI thread.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                DateTime imageTime = DateTime.MinValue;
                // The dialog's frame is a fresh capture of the selected tile taken when the
                // delegate runs on the UI thread, not the exported file.
                Bitmap imageInpeg = this.displayControl1.SaveImageForSelectedTile(out imageTime);

                if (imageInpeg == null)
                {
                    imageInpeg = new Bitmap(1, 1);
                }

                // The dialog opens only when the selected tile has a camera. Otherwise the result
                // is dropped without a message.
                if (this.displayControl1.SelectedTile.AssignedCamera != null)
                {
                    FormLiveRecognition form = new FormLiveRecognition(this.PresentationModel.DataModel, this.displayControl1.SelectedTile.AssignedCamera, result, imageInpeg);
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                }
            }));
        }
        #endregion

        #region 전채 카메라 투어
        /// <summary>
        /// Sends StartPresetTour or StopTour, each with argument 1, to the camera of every tile
        /// binding that has one. Tiles with no camera are skipped. A camera shown in two tiles
        /// receives the command twice, because the loop runs per tile.
        /// </summary>
        private void AllCameraTour(bool startTour)
        {
            foreach (TileBinding item in displayControl1.TileBindings)
            {
                if (item.HasAssignedCamera)
                {
                    if (startTour)
                        PresentationModel.VideoManager.ExecutePTZCommand(item.AssignedCamera.DeviceID, Teldalia.Client.Shared.Interfaces.PTZCommand.StartPresetTour, new object[] { 1 });
                    else
                        PresentationModel.VideoManager.ExecutePTZCommand(item.AssignedCamera.DeviceID, Teldalia.Client.Shared.Interfaces.PTZCommand.StopTour, new object[] { 1 });
                }
            }
        }
        #endregion

        #region 새 사용자 레이아웃
        /// <summary>
        /// Asks for a name and, only when the dialog ends with OK, saves the display's current
        /// layout and tile bindings under that name through the presentation model.
        /// </summary>
        private void AddNewViewLayout()
        {
            FormViewerLayoutName form = new FormViewerLayoutName();
            form.LoadData(this.PresentationModel.DataModel);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                this.PresentationModel.AddNewViewLayout(form.CustomViewsName, displayControl1.Layout, displayControl1.TileBindings);
            }
        }
        #endregion


        #region 도킹메니저 차일드 제어
        /// <summary>
        /// 도킹패널에서 보여지는것이 있는지 확인
        /// </summary>
        private void ShowHideSplitter()
        {
            // The splitter is shown only if some visible group directly under Root has its expand
            // button visible and is expanded. Groups without an expand button never count, and the
            // search stops at the first match.
            bool isVisible = false;

            foreach (DevExpress.XtraLayout.BaseLayoutItem item in layoutControl1.Root.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlGroup && item.Visible)
                {
                    DevExpress.XtraLayout.LayoutControlGroup group = (DevExpress.XtraLayout.LayoutControlGroup)item;
                    if (group.ExpandButtonVisible && group.Expanded)
                    {
                        isVisible = true;
                        break;
                    }
                }
            }

            splitterItem1.Visibility = isVisible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region 공통처리
        /// <summary>
        /// 선택한 아이템 목록에서 Focuse가 있는 것을 찾아서 추가한다.
        /// </summary>
        private List<T> GetSelectedItems<T>(TeldaliaTreeList control) where T : class
        {
            // Records from the selected nodes are added in selection order, and nodes whose record
            // is not a T are dropped. The focused record is appended only when the focused node is
            // not part of the selection. For example, selection {A,B} with focus C gives [A,B,C],
            // focus B gives [A,B], and an empty selection with focus C gives [C].
            List<T> list = new List<T>();
            bool skipFocused = false;
            foreach (TreeListNode node in control.Selection)
            {
                if (control.FocusedNode != null && node == control.FocusedNode)
                {
                    // The flag is set even when the focused node's record is not a T, so that
                    // record is not tried again below.
                    skipFocused = true;
                }

                T t = control.GetDataRecordByNode(node) as T;
                if (t != null)
                {
                    list.Add(t);
                }
            }

            if (control.FocusedNode != null && !skipFocused)
            {
                // The focused record is skipped, like the selected ones, when it does not cast to T.
                T focused = control.FocusedDataRecord as T;
                if (focused != null)
                {
                    list.Add(focused);
                }
            }

            return list;
        }

        /// <summary>
        /// Resolves the tree's focused node to a target server. A Device yields its storage
        /// server's Server, or null when it has no storage server. A Server yields itself only when
        /// it has a StorageServer. Any other node, or none, yields null.
        /// </summary>
        private Server GetSelectedServer()
        {
            ITeldaliaTreeNode selectedNode = systemViewer1.FocusedNodeData;

            Server targetParent = null;
            if (selectedNode is Device)
            {
                targetParent = ((Device)selectedNode).StorageServer != null ? ((Device)selectedNode).StorageServer.Server : null;
            }
            else if (selectedNode is Server)
            {
                targetParent = (Server)selectedNode;
                // A server that is not a storage server returns null, so no target is selected.
                if (targetParent.StorageServer == null)
                {
                    return null;
                }
            }

            return targetParent;
        }
        #endregion

        #region 디바이스 추가
        private void AddDiscoverredDevices(Server server)
        {
            // Takes the discovered entries from the selection plus the focused row, as
            // GetSelectedItems builds them.
            var deviceList = GetSelectedItems<NetworkDeviceInformation>(pageDiscoverred1.TreeList);

            EnterIDandPWForm form = new EnterIDandPWForm(PresentationModel.DataModel, server, deviceList);
            // On Cancel the form is disposed and nothing is added.
            if (form.ShowDialog() == DialogResult.Cancel)
            {
                form.Dispose();
                return;
            }

            // The discovered page is updated with the devices as edited in the form before they
            // are added.
            this.pageDiscoverred1.UpdateOnvifDeviceInformation(form.Devices);

            // 0 is passed when the form ends with no target server.
            int serverID = form.TargetServer != null ? form.TargetServer.StorageServer.ID : 0;

            PresentationModel.AddDiscoverredDevices(serverID, form.Devices);
            form.Dispose();
        }

        /// <summary>
        /// 특정 IP에 대해 직접 장비를 등록
        /// </summary>
        private void AddDevice(Server server, string address)
        {
            NetworkDeviceInformation info = new NetworkDeviceInformation();

            SysInfoData sysInfoData = SysInfoData.Empty;
            string ipAddress = string.Empty;
            using (SysInfoReader reader = new SysInfoReader())
            {
                // The address is "host" or "host:port". For example, "host:8080" gives port 8080,
                // while "host" or "host:abc" gives port 80.
                string[] split = address.Split(new char[] { ':' });
                ipAddress = split[0];
                int port = 80;
                if (split.Length <= 1 || !int.TryParse(split[1], out port))
                {
                    // TryParse sets port to 0 when it fails, so 80 has to be set again here.
                    port = 80;
                }

                sysInfoData = reader.Read(ipAddress, port);
                // A result equal to SysInfoData.Empty means nothing could be read from the device.
                // The reader is still disposed by the using block on this early return.
                if (sysInfoData == SysInfoData.Empty)
                {
                    CustomMessageBox.Show(Resources.MsgUnknownSysInfo, Resources.QuickAdd, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The checks run in order: manufacturer, model name, a command port above 0, then
            // device type and device model above 0. The first one that fails shows its own error,
            // and the method returns without adding anything.
            if (string.IsNullOrEmpty(sysInfoData.Manufacturer))
            {
                CustomMessageBox.Show(Resources.MsgUnknownManufacturer, Resources.QuickAdd, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(sysInfoData.ModelName))
            {
                CustomMessageBox.Show(Resources.MsgUnknownDeviceModel, Resources.QuickAdd, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (sysInfoData.CommandPort <= 0)
            {
                CustomMessageBox.Show(Resources.MsgUnknownPort, Resources.QuickAdd, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (sysInfoData.DSIDeviceType <= 0 || sysInfoData.DSIDeviceModel <= 0)
            {
                CustomMessageBox.Show(Resources.MsgUnknownInterface, Resources.QuickAdd, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            info.IPAddress = ipAddress;
            info.ManufacturerName = sysInfoData.Manufacturer;
            info.DeviceModelName = sysInfoData.ModelName;
            info.DSIDeviceType = sysInfoData.DSIDeviceType;
            info.DSIDeviceModel = sysInfoData.DSIDeviceModel;
            info.CommandPort = sysInfoData.CommandPort;
            // The PTZ flag is copied only when the device reports it. Otherwise info keeps its
            // default.
            if (sysInfoData.SupportPtz != null)
            {
                info.IsSupportingPTZ = sysInfoData.SupportPtz.Value;
            }
            // The four counts are copied only when VideoCount is above 0. Otherwise they stay at
            // info's defaults.
            if (sysInfoData.VideoCount > 0)
            {
                info.MaxCameraCount = sysInfoData.VideoCount;
                info.MaxAudioInCount = sysInfoData.AudioInCount;
                info.MaxRelayCount = sysInfoData.RelayCount;
                info.MaxSensorCount = sysInfoData.SensorCount;
            }

            // A device type that the IPFinder data marks as a recorder, with a camera count of 1
            // or less, gets 16 for all four counts. A recorder reporting 8 cameras keeps 8 along
            // with its reported other counts.
            if (IPFinder.IsRecorderDevice(GlobalProperties.IPFinderFolder, info.DSIDeviceType) && info.MaxCameraCount <= 1)
            {
                info.MaxCameraCount = 16;
                info.MaxAudioInCount = 16;
                info.MaxRelayCount = 16;
                info.MaxSensorCount = 16;
            }

            // The single device goes through the same credential form and add call as discovered
            // devices, but the discovered page is not updated.
            EnterIDandPWForm form = new EnterIDandPWForm(PresentationModel.DataModel, server, new List<NetworkDeviceInformation>() { info });
            if (form.ShowDialog() == DialogResult.Cancel)
            {
                form.Dispose();
                return;
            }

            int serverID = form.TargetServer != null ? form.TargetServer.StorageServer.ID : 0;
            PresentationModel.AddDiscoverredDevices(serverID, form.Devices);
            form.Dispose();
        }
        #endregion

        #region Sequence 관련 메서드
        /// <summary>
        /// Sets ribbon button states after a layout or sequence command. Commands other than the
        /// four listed leave every button unchanged.
        /// </summary>
        private void UpdateSequenceRibbonControl(Teldalia.Client.Shared.Commands.CommandEnum type)
        {
            switch (type)
            {
                case CommandEnum.ChangeViewLayout:
                case CommandEnum.ChangedSelectedViewLayout:
                    {
                        if (pageSequenceMain.CurrentPageType == PageSequenceMain.PageType.LiveView)
                        {
                            this.PresentationModel.RibbonStretching.Enabled = true;
                            // Fixed layout is enabled here regardless of the layout kind, unlike
                            // LoadViewLayout, which ties it to IsStandardLayout.
                            this.PresentationModel.RibbonFixedLayout.Enabled = true;
                            this.PresentationModel.RibbonHotspot.Enabled = true;
                            this.PresentationModel.RibbonExportViewImage.Enabled = true;
                            this.PresentationModel.RibbonExportViewImage.IsAllowed = PresentationModel.Connection.User.HasSystemPermission(PermissionsEnum.System_ExportViewImage);
                            // EnableSnapShot runs only when a camera is selected, so here it
                            // always receives true. With no camera selected, the snapshot state is
                            // left as it was.
                            if (pageSequenceMain.SelectedCamera != null)
                            {
                                EnableSnapShot(pageSequenceMain.SelectedCamera != null);
                            }
                        }
                        else
                        {
                            // On any page other than live view, these three buttons are disabled
                            // and the export button is left as it was.
                            this.PresentationModel.RibbonStretching.Enabled = false;
                            this.PresentationModel.RibbonFixedLayout.Enabled = false;
                            this.PresentationModel.RibbonHotspot.Enabled = false;
                        }

                    }
                    break;
                case CommandEnum.SequenceAdded:
                case CommandEnum.SequenceDeleted:
                    this.PresentationModel.RibbonStretching.Enabled = false;
                    this.PresentationModel.RibbonFixedLayout.Enabled = false;
                    this.PresentationModel.RibbonHotspot.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Builds the sequence tree, loads its images, places it in the nav bar container filling
        /// the space, binds it to a PmodSystemView and then subscribes to its node-type change.
        /// </summary>
        private void InitializeViews()
        {
            sequenceTreeSystemViews = new SequenceTreeSystemViews();
            sequenceTreeSystemViews.LoadData(imageCollection1);
            navBarGroupControlContainerSequence.Controls.Add(sequenceTreeSystemViews);
            sequenceTreeSystemViews.Dock = DockStyle.Fill;

            sequenceTreeSystemViews.Initialize(new PmodSystemView(this.PresentationModel));

            sequenceTreeSystemViews.ChangedNodeType += new EventHandler(sequenceTreeSystemViews_ChangedNodeType);
        }

        private void sequenceTreeSystemViews_ChangedNodeType(object sender, EventArgs e)
        {
            // The tree raises this event with a CommandEnum as the sender instead of the control.
            // The cast unboxes it, and any other sender throws InvalidCastException.
            UpdateSequenceRibbonControl((CommandEnum)sender);
        }

        /// <summary>
        /// Makes the tree selection follow the clicked tile. A sequence tile selects its sequence,
        /// and any other tile type selects its view layout.
        /// </summary>
        private void pageSequenceMain_ClickItemEvent(object sender, EventArgs e)
        {
            Teldalia.Client.LiveViewer.Pages.pageSequenceTile tile = sender as Teldalia.Client.LiveViewer.Pages.pageSequenceTile;

            if (tile.CurrentType == Teldalia.Client.PresentationModel.LiveViewer.PmodSequenceView.ViewType.Sequence)
            {
                this.sequenceTreeSystemViews.SetSelectedItem(tile.SelectedSequence);
            }
            else
            {
                this.sequenceTreeSystemViews.SetSelectedItem(tile.SelectedViewLayout);
            }
        }

        void pageSequenceMain_TileClickEvent(object sender, EventArgs e)
        {
            // Recomputes the ribbon state from the sequence page's current command after a tile
            // click.
            UpdateSequenceRibbonControl(this.pageSequenceMain.CurrentEnum);

        }
        #endregion

        #region Ribbon Design Bar control
        /// <summary>
        /// 숨겨져 있던 보이는 툴바를 다시 보여준다
        /// </summary>
        public void ShowUndockedToolbars()
        {
            // Only floating panels are shown again. Docked panels are left untouched.
            foreach (DockPanel item in dockManagerLive.Panels)
            {
                if (item.Dock == DockingStyle.Float)
                {
                    item.Show();
                }
            }
        }

        /// <summary>
        /// 보이는 툴바를 숨긴다
        /// </summary>
        public void HideUndockedToolbars()
        {
            // Only floating panels are hidden. Docked panels stay as they are.
            foreach (DockPanel item in dockManagerLive.Panels)
            {
                if (item.Dock == DockingStyle.Float)
                {
                    item.HideImmediately();
                }
            }
        }
        #endregion
    }
}

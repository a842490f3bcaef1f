/*
 * Keeps the client-side record of locally saved regulation records and moves them, and the
 * recognition-log search, between the connection, the disk and several external receivers. Records
 * enter through SaveLocalData, which keeps them in the in-memory _localDatas list keyed by
 * DateTimeIndex. CompletedLocalData and RemoveLocalFile retire them by locating the matching
 * *.local file under a per-day folder through FindLocalData. A log search subscribes
 * Connection_LogSearchResult, which fills the module's TodaysRecognitionLogList and raises
 * LogSearchResultEvent once the server reports the search finished. Violation data goes to display
 * boards and the viewer through the recognition module, or to an arrears or LPR server on one
 * background thread at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Protocols.SmartCenter.Recognition;

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Client.Shared.HelperClass.Recognition;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.PresentationModel.Properties;

using Teldalia.Common;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionRegulationList : PmodRecognitionBase
    {
        /// <summary>
        /// Id returned by the event service when a search starts; StopLogSearch passes it back, so
        /// it only refers to the most recent RecognitionSearch call.
        /// </summary>
        private int _searchID = 0;
        /// <summary>
        /// Owning recognition module; it supplies the selected device, configuration and shared
        /// lists, and performs the actual viewer sends.
        /// </summary>
        private PmodRecognition _recognitionModule = null;
        private VesSetting _vesSettings = null;
        /// <summary>
        /// Doubles as a busy flag: non-null while an interlocking send runs, so
        /// SendArrearsServerData starts no second one until OnInterlockingThread clears it in its
        /// finally block.
        /// </summary>
        private Thread _interlockingThread = null;

        private DeviceSettingsManager _deviceSettings = null;
        /// <summary>
        /// Records saved locally and not yet completed, at most one per DateTimeIndex as enforced
        /// by SaveLocalData; entries older than three hours are pruned on insert.
        /// </summary>
        private List<RegulationData> _localDatas = new List<RegulationData>();
        private string _dateFolder = string.Empty;
        /// <summary>
        /// Viewer connection settings shared by the two viewer send methods.
        /// SendPakingViolationViewer reloads it for the selected device, and the three-argument
        /// SendParkingViolationViewer reuses whatever that last load left.
        /// </summary>
        private ParkingViolationSettingData _parkingViolationSettingData = new ParkingViolationSettingData();
        /// <summary>
        /// Reads the VES settings once at construction; OnInterlockingThread later checks the
        /// cached instance for a host.
        /// </summary>
        public PmodRecognitionRegulationList(IClientMainPM model, PmodRecognition recognitionModule)
            : base(model)
        {
            _recognitionModule = recognitionModule;
            _vesSettings = DataModel.SystemSettings.CreateSettingInstance<VesSetting>();
            _deviceSettings = new DeviceSettingsManager(DataModel);
        }
        #region Properties

        public PmodRecognition RecognitionModule
        {
            get { return _recognitionModule; }
        }

        /// <summary>
        /// Pass-through to the module's selection, so setting it here changes the device seen by
        /// every user of the module.
        /// </summary>
        public Device SelectedDevice
        {
            get { return RecognitionModule.SelectedDevice; }
            set { RecognitionModule.SelectedDevice = value; }
        }

        public List<RegulationData> LocalDatas
        {
            get { return _localDatas; }
        }

        /// <summary>
        /// 인식 시스템 설정
        /// </summary>
        public SystemSettingsManager SystemSettings
        {
            get { return this.Connection.SystemSettings; }
        }

        /// <summary>
        /// 인식 단속지점 설정
        /// </summary>
        public string RecognitionSiteCode
        {
            // Any exception while reading the site code is swallowed and the empty string
            // returned. Callers cannot tell an unreadable setting from an unset one.
            get
            {
                try
                {
                    return this.SystemSettings.RecognitionSiteCode;
                }
                catch { }
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Replaces the shared settings object with a fresh one before loading, so values from a
        /// previously loaded device do not carry over.
        /// </summary>
        private void LoadInterLockingDevice(Device device)
        {
            _parkingViolationSettingData = new ParkingViolationSettingData();
            _deviceSettings.LoadSettingsToObject(_parkingViolationSettingData, device);
        }
        public event EventHandler StartLogSearch;

        private void OnStartLogSearch()
        {
            if (StartLogSearch != null)
                StartLogSearch(this, EventArgs.Empty);
        }


        public event EventHandler LogSearchResultEvent;

        public void OnLogSearchResultEvent()
        {
            if (LogSearchResultEvent != null)
                LogSearchResultEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from the stream length. It opens the file for
        /// read only and closes both reader and stream before returning.
        /// </summary>
        private byte[] GetImageByte(string imagePath)
        {
            FileStream fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            byte[] imageData = new byte[fs.Length];

            br.Read(imageData, 0, imageData.Length);
            br.Close();
            br = null;

            fs.Close();
            fs.Dispose();
            fs = null;

            return imageData;
        }

        /// <summary>
        /// Drops entries whose DateTimeIndex is more than three hours behind the current time. For
        /// example, an entry indexed 09:00 is removed once the clock passes 12:00. Candidates are
        /// gathered first and removed in a second loop, because removing from the list during its
        /// own foreach would throw.
        /// </summary>
        private void RemoveOldTimeLocalData()
        {
            try
            {
                List<RegulationData> removeDatas = new List<RegulationData>();
                foreach (RegulationData regulationLocalData in _localDatas)
                {
                    if (regulationLocalData.DateTimeIndex.AddHours(3) < DateTime.Now)
                        removeDatas.Add(regulationLocalData);
                }
                foreach (RegulationData removeData in removeDatas)
                {
                    _localDatas.Remove(removeData);
                    // Only records of the LocalFile type are disposed here; other types are just
                    // dropped from the list.
                    if (removeData.RegulationDataType == RegulationData.RegulationType.LocalFile)
                        removeData.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Runs on the background thread started by SendArrearsServerData with a RegulationData as
        /// its argument. Any other argument ends the thread at once, and the finally block still
        /// clears the busy flag.
        /// </summary>
        private void OnInterlockingThread(object objectItem)
        {
            if (objectItem == null || !(objectItem is RegulationData))
                return;
            RegulationData regulationdata = objectItem as RegulationData;
            try
            {
                // Images[1] is the image both branches send. If that file is missing, nothing is
                // sent at all.
                if (File.Exists(regulationdata.Images[1]))
                {
                    // The branch is chosen by comparing the user setting string with the enum
                    // member's ToString text, so the stored setting must match the member name
                    // exactly.
                    if (this.Connection.Data.UserSettings.LPRServerUsedArrearInterlock == RecognitionConfiguration.RecognitionLPRType.궁평LPR명시총괄서버.ToString())
                    {
                        if (_vesSettings == null || string.IsNullOrEmpty(_vesSettings.ArrearsHost))
                            return;
                        // Sends only the first car number plus the Images[1] file loaded as an
                        // Image; it is skipped when no arrears host is configured.
                        ArrearsServerTransfer.UploadData(DataModel, _vesSettings, regulationdata.CarNumbers[0], regulationdata.Device, Image.FromFile(regulationdata.Images[1]));
                    }
                    else if (this.Connection.Data.UserSettings.LPRServerUsedArrearInterlock == RecognitionConfiguration.RecognitionLPRType.궁평LPR통합서버.ToString())
                    {
                        // Takes the first marker bound to the record's device. When none exists,
                        // the request below carries 0 for latitude and longitude.
                        Marker marker = null;
                        foreach (Marker m in this.DataModel.GetEntityList<Marker>())
                        {
                            if (m.DeviceID == regulationdata.Device.DeviceID)
                            {
                                marker = m;
                                break;
                            }
                        }
                        RecognitionRequest recognitionRequest = new RecognitionRequest();
                        LPRClientMoudle lprClient = null;
                        try
                        {
                            lprClient = new LPRClientMoudle();

                            string ip = string.Empty;
                            int port = 0;
                            ip = this.Connection.Data.UserSettings.LPRAddress;
                            port = this.Connection.Data.UserSettings.LPRPort;

                            // The early return still runs the outer finally, so the busy flag is
                            // cleared even when no LPR address is configured.
                            if (string.IsNullOrEmpty(ip) || port <= 0)
                                return;

                            if (lprClient.ConnectToServer(ip, port))
                            {
                                #region LPR 서버에 데이터 전송

                                // Images[0] goes as the RGB image and Images[1] as the zoomed-out
                                // image, so both paths must exist; a missing Images[0] throws into
                                // the catch below, which logs and disconnects.
                                recognitionRequest.RGBImage = GetImageByte(regulationdata.Images[0]);
                                recognitionRequest.ZoomOutImage = GetImageByte(regulationdata.Images[1]);
                                recognitionRequest.UserAddress = Utilities.GetLocalAddress();
                                recognitionRequest.CarNumber = regulationdata.CarNumber;
                                recognitionRequest.RequestType = RecognitionRequest.ProtocolNum.CheckOut;
                                recognitionRequest.Latitude = marker == null ? 0 : (float)marker.Latitude;
                                recognitionRequest.Longitude = marker == null ? 0 : (float)marker.Longitude;
                                recognitionRequest.UserName = regulationdata.UserName;
                                recognitionRequest.CameraID = regulationdata.Device.DeviceID;
                                recognitionRequest.CameraName = regulationdata.Device.DeviceName;
                                recognitionRequest.ImageWidth = regulationdata.Device.Camera.VideoWidth;
                                recognitionRequest.ImageHeigth = regulationdata.Device.Camera.VideoHeight;
                                if (regulationdata.Device.Camera.RecognitionSetting != null)
                                    recognitionRequest.Description = regulationdata.Device.Camera.RecognitionSetting.UniqueCode;

                                recognitionRequest.UniqueCode = regulationdata.Device.DeviceCode;

                                // The request is wrapped in a one-element list for XML
                                // serialization and sent under a plain-text header block, one
                                // header per CRLF-terminated line. ContentLength is the character
                                // count of the XML string, taken before the whole message is UTF-8
                                // encoded.
                                string serializeString = RecognitionRequest.SaveSerializeXml(new List<RecognitionRequest>() { recognitionRequest });
                                string sendString = string.Empty;

                                sendString = "WLPR/1.0\r\n";
                                sendString += "MessageID: 0x00000001\r\n";
                                sendString += "Command: Recognition\r\n";
                                sendString += "ContentEncoding: 0x00000001\r\n";
                                sendString += string.Format("ContentLength: {0}\r\n", serializeString.Length);
                                sendString += string.Format("Content: {0}", serializeString);

                                byte[] sendByte = Encoding.UTF8.GetBytes(sendString);
                                lprClient.Send(sendByte);
                                // Connection is opened per record and closed right after a single
                                // Send; no reply is read.
                                lprClient.Disconnect();
                                lprClient = null;
                                #endregion
                            }
                            else
                            {
                                LogWriter.WriteLogEntry(string.Format("LPRServer Connect Failed ({0}:{1})", ip, port));
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                            if (lprClient != null)
                                lprClient.Disconnect();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            finally
            {
                _interlockingThread = null;
            }
        }

        /// <summary>
        /// Clears the module's log list before starting, so results from an earlier search are
        /// discarded. Removing the handler before adding it keeps exactly one subscription even if
        /// a previous search never reported IsFinished.
        /// </summary>
        public void RecognitionSearch(RecognitionSearchCriteria recognitionLogcriteria)
        {
            OnStartLogSearch();
            _recognitionModule.TodaysRecognitionLogList.Clear();
            Connection.LogSearchResult -= new EventHandler<LogSearchEventArgs>(Connection_LogSearchResult);
            Connection.LogSearchResult += new EventHandler<LogSearchEventArgs>(Connection_LogSearchResult);
            _searchID = this.Connection.EventService.StartRecognitionLogSearch(recognitionLogcriteria);
        }

        public void StopLogSearch()
        {
            // Uses the id of the last started search; calling this before any search passes 0.
            this.Connection.EventService.StopLogSearch(_searchID);
        }

        /// <summary>
        /// Looks in the day folder named from the index (year unpadded, month and day two digits,
        /// so 7 March of a year gives that year followed by 0307) under TempRecognitionFolder. Each
        /// *.local file there is deserialized with BinaryFormatter until one has exactly the same
        /// DateTimeIndex. Returns null with an empty path when the folder is missing or nothing
        /// matches.
        /// </summary>
        public RegulationData FindLocalData(DateTime dateTimeIndex, out string filePath)
        {
            filePath = string.Empty;
            string dateFolder = string.Format("{0}{1}{2}", dateTimeIndex.Year, dateTimeIndex.Month.ToString("00"), dateTimeIndex.Day.ToString("00"));

            DirectoryInfo dictInfo = new DirectoryInfo(Path.Combine(GlobalProperties.TempRecognitionFolder, dateFolder));
            if (!dictInfo.Exists)
                return null;

            foreach (FileInfo fileInfo in dictInfo.GetFiles("*.local"))
            {
                try
                {
                    if (!File.Exists(fileInfo.FullName))
                        continue;

                    // Each file is deserialized fully to compare its index, so the cost grows with
                    // the number of files in the day folder.
                    Stream fs = File.OpenRead(fileInfo.FullName);
                    BinaryFormatter fmt = new BinaryFormatter();
                    RegulationData data;
                    try
                    {
                        data = (RegulationData)fmt.Deserialize(fs);
                    }
                    finally
                    {
                        fs.Close();
                    }
                    fs.Dispose();
                    fs = null;

                    if (data != null && data.DateTimeIndex == dateTimeIndex)
                    {
                        filePath = fileInfo.FullName;

                        dictInfo = null;
                        return data;
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be opened or deserialized is logged to file only and
                    // skipped; the search continues with the next file.
                    LogWriter.WriteLogEntry(ex, LogType.OnlyFile);
                }
            }
            dictInfo = null;
            return null;
        }

        /// <summary>
        /// Drives the display board tied to the record's device. AlarmOn sends the car numbers of
        /// all recent records from that device. AlarmStop either stops the board or, if other
        /// recent cars remain, turns into a refreshed AlarmOn listing them.
        /// </summary>
        public void SendDigitalBoardAlarm(RegulationData localData, SendCommandType type, SortedBindingList<RegulationData> regulationDatas)
        {
            try
            {


                string remark = string.Empty;
                bool isDelayAlarm = true;
                //차량번호가 없으면 보내지 않음
                if (localData == null)
                    return;

                // The placeholder number marks a record without a recognized plate, so no alarm is
                // sent for it.
                if (localData.CarNumbers != null && localData.CarNumbers.Count > 0 && localData.CarNumbers[0] == RecognitionCommonUtility.DefaultNumber)
                    return;

                //CameraID로 단속카메라 설정을 찾아 온다.
                AuxiliaryDevice digitalBoard = new AuxiliaryDevice();
                foreach (AuxiliaryDevice device in this.DataModel.GetEntityList<AuxiliaryDevice>())
                {
                    if (device.DeviceID == localData.DeviceID)
                    {
                        digitalBoard = device;
                        break;
                    }
                }
                // Only an auxiliary device with a positive ID goes on to the send; without a
                // matching board the method returns silently.
                if (digitalBoard.AuxiliaryDeviceID <= 0)
                    return;

                ElectronicDisplay electronicsDisplay = this.DataModel.GetEntityList<ElectronicDisplay>().FindByID(digitalBoard.ElectronicDisplayID);

                // With no configured display, a default instance with a 300-second dwell time is
                // used, so the recency window below is then 300 seconds.
                if (electronicsDisplay == null)
                {
                    electronicsDisplay = new ElectronicDisplay();
                    electronicsDisplay.DwellTime = 300;
                }

                if (type == SendCommandType.AlarmOn)
                {
                    foreach (RegulationData rd in regulationDatas)
                    {
                        if (rd.DeviceID == localData.DeviceID)
                        {
                            DateTime dtValue = DateTime.Parse(rd.StartDateTime);
                            // A record counts as recent while its start time plus the dwell time,
                            // floored at 60 seconds, is still ahead of now. With a dwell of 30 the
                            // window is 60 seconds, so a car that started at 10:00:00 is listed
                            // until 10:01:00. The remark is a space-joined list that begins with a
                            // space.
                            if (dtValue.AddSeconds(electronicsDisplay.DwellTime < 60 ? 60 : electronicsDisplay.DwellTime) > DateTime.Now)
                                remark = remark + " " + rd.CarNumber;
                        }
                    }
                }
                else if (type == SendCommandType.AlarmStop)
                {
                    foreach (RegulationData rd in regulationDatas)
                    {
                        // Records with an empty car number and the record being stopped (same
                        // ListNumber) are left out. StartDateTime must parse as a date, otherwise
                        // DateTime.Parse throws and the whole send is logged and abandoned.
                        if (rd.CarNumber != "" && rd.DeviceID == localData.DeviceID)
                        {
                            DateTime dtValue = DateTime.Parse(rd.StartDateTime);
                            if (dtValue.AddSeconds(electronicsDisplay.DwellTime < 60 ? 60 : electronicsDisplay.DwellTime) > DateTime.Now && rd.ListNumber != localData.ListNumber)
                            {
                                // Switching to AlarmOn keeps the board showing the remaining cars;
                                // isDelayAlarm false stops this refresh from being queued on the
                                // module's ElectronicDisplayList.
                                type = SendCommandType.AlarmOn;
                                isDelayAlarm = false;
                                remark = remark + " " + rd.CarNumber;
                            }
                        }
                    }
                }
                ParkingViolationSettingData setting = new ParkingViolationSettingData();
                // Empty address or port fall back to fixed defaults. A port that is not numeric
                // makes Convert.ToInt32 throw, and the catch logs it.
                setting.ParkingViolationIP = digitalBoard.AuxiliaryDeviceIPAddress != "" ? digitalBoard.AuxiliaryDeviceIPAddress : "127.0.0.1";
                setting.ParkingViolationPort = digitalBoard.AuxiliaryDevicePort != "" ? Convert.ToInt32(digitalBoard.AuxiliaryDevicePort) : 1024;
                setting.ParkingViolationUniqueCode = digitalBoard.DeviceModelID.ToString() != "0" ? digitalBoard.DeviceModelID.ToString() : "304";

                switch (type)
                {
                    case SendCommandType.AlarmOn:
                        string strDigMessage = Resources.RecognitionElectronicDisplayText;
                        // The first of the five message slots whose type is Free supplies the
                        // text; if none is Free the resource text is used.
                        if (electronicsDisplay.MessageType1 == ElectronicDisplay.RoomMessageType.Free)
                            strDigMessage = electronicsDisplay.RoomMessage1;
                        else if (electronicsDisplay.MessageType2 == ElectronicDisplay.RoomMessageType.Free)
                            strDigMessage = electronicsDisplay.RoomMessage2;
                        else if (electronicsDisplay.MessageType3 == ElectronicDisplay.RoomMessageType.Free)
                            strDigMessage = electronicsDisplay.RoomMessage3;
                        else if (electronicsDisplay.MessageType4 == ElectronicDisplay.RoomMessageType.Free)
                            strDigMessage = electronicsDisplay.RoomMessage4;
                        else if (electronicsDisplay.MessageType5 == ElectronicDisplay.RoomMessageType.Free)
                            strDigMessage = electronicsDisplay.RoomMessage5;
                        else
                            strDigMessage = Resources.RecognitionElectronicDisplayText;

                        if (!string.IsNullOrEmpty(setting.ParkingViolationIP) && setting.ParkingViolationPort > 0)
                        {
                            // The board message is sent immediately, and the record is queued with
                            // its dwell time on the module's ElectronicDisplayList only for a
                            // first AlarmOn, not for a refresh converted from AlarmStop.
                            this.RecognitionModule.SendParkingViolationViewer(new ParkingViolationData(setting, type, remark, strDigMessage));
                            EletronicDisplayData elcd = new EletronicDisplayData(localData.DeviceID, localData.CarNumber,
                                                localData.StartDateTime, localData, electronicsDisplay.DwellTime);
                            if (isDelayAlarm)
                                this.RecognitionModule.ElectronicDisplayList.Add(elcd);
                        }
                        break;
                    case SendCommandType.AlarmStop:
                        if (!string.IsNullOrEmpty(setting.ParkingViolationIP) && setting.ParkingViolationPort > 0)
                        {
                            // The stop command carries the first car number of the stopping
                            // record, so CarNumbers must hold at least one entry here.
                            this.RecognitionModule.SendParkingViolationViewer(new ParkingViolationData(setting, type, localData.CarNumbers[0], string.Empty));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Acts only for the one site code compared below. Each call reloads the viewer settings
        /// from the currently selected device rather than from the record's device.
        /// </summary>
        public void SendPakingViolationViewer(RegulationData localData)
        {
            try
            {
                if (this.SystemSettings.RecognitionSiteCode != RecognitionCommonSetting.RecognitionSiteCodeDefine.경부로__다시.ToString())
                    return;

                LoadInterLockingDevice(this.SelectedDevice);
                if (localData == null || _parkingViolationSettingData == null)
                    return;

                //차량번호가 없으면 보내지 않음
                if (localData.CarNumbers != null && localData.CarNumbers.Count > 0 && localData.CarNumbers[0] == RecognitionCommonUtility.DefaultNumber)
                    return;

                if (!string.IsNullOrEmpty(_parkingViolationSettingData.ParkingViolationIP) && _parkingViolationSettingData.ParkingViolationPort > 0)
                {
                    // The copy is named from the current time with each part zero-padded to two
                    // digits; milliseconds also use "00", so 7 ms becomes 07 and 123 ms stays 123.
                    // File.Copy throws if that name already exists, and the catch logs it.
                    string parkingJpg = GlobalProperties.RecognitionFolder + "\\ParkingViolation_" +
                                        DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") +
                                        DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") +
                                        DateTime.Now.Millisecond.ToString("00") + ".jpg";

                    // The last image in the record's list is the one copied and sent to the
                    // viewer.
                    File.Copy(localData.Images[localData.Images.Count - 1], parkingJpg);
                    this.RecognitionModule.SendParkingViolationViewer(new ParkingViolationData(_parkingViolationSettingData, SendCommandType.AlarmOn, localData.CarNumbers[0], parkingJpg));
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// Ignores records carrying the placeholder plate. While a previous send thread is still
        /// running, the new record is dropped rather than queued.
        /// </summary>
        public void SendArrearsServerData(RegulationData data)
        {
            if (data == null || data.CarNumbers[0] == RecognitionCommonUtility.DefaultNumber)
                return;

            if (_interlockingThread != null)
                return;

            _interlockingThread = new Thread(OnInterlockingThread);
            // A background thread does not keep the process alive, so a send still running at
            // shutdown is abandoned.
            _interlockingThread.IsBackground = true;
            _interlockingThread.Start(data);
        }
        /// <summary>
        /// Sends only when the TV digital board option is on, using the settings left by the last
        /// LoadInterLockingDevice call, or the empty instance created with the field if none ran.
        /// </summary>
        public void SendParkingViolationViewer(SendCommandType type, string carNumber, string fileImagePath)
        {
            try
            {
                if (!Connection.Data.SystemSettings.UseTvDigitalBoard)
                    return;

                if (_parkingViolationSettingData == null)
                    return;

                if (!string.IsNullOrEmpty(_parkingViolationSettingData.ParkingViolationIP) && _parkingViolationSettingData.ParkingViolationPort > 0)
                {
                    this.RecognitionModule.SendParkingViolationViewer(new ParkingViolationData(_parkingViolationSettingData, type, carNumber, fileImagePath));
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// STM생성을 위한 이미지 저장
        /// </summary>
        /// <param name="data"></param>
        /// <param name="imagePath"></param>
        public void SaveHanilSTM(RegulationData data, string imagePath)
        {
            // The image is attached only when an external program of the listed type is enabled;
            // otherwise the call does nothing.
            if (RecognitionModule.Configuration != null &&
               RecognitionModule.Configuration.UseExternalProgram &&
               RecognitionModule.Configuration.RecognitionExternalType == RecognitionConfiguration.RecognitionExternalProgramType.Hanil)

                data.SetLocalImageFile(imagePath);
        }

        /// <summary>
        /// Local에 저장된 인식 데이터를 Save 한다.
        /// 이는 Upload되지 못한 Data를 Upload하기 위함이다.
        /// </summary>
        /// <param name="data"></param>
        public void SaveLocalData(RegulationData data)
        {
            try
            {
                if (data == null)
                    return;

                //ListNumber를 채우기 위함
                data.SaveLocalData();

                // The list is replaced or appended under its own lock. A record with an index
                // already present replaces the old entry and returns at once, so it is not
                // deduplicated twice and the list is not pruned on replacement; the return also
                // leaves the foreach before the modified list is enumerated again.
                lock (_localDatas)
                {
                    foreach (RegulationData oldData in _localDatas)
                    {
                        if (oldData.DateTimeIndex == data.DateTimeIndex)
                        {
                            _localDatas.Remove(oldData);
                            _localDatas.Add(data);
                            return;
                        }
                    }
                    _localDatas.Add(data);
                    // Pruning runs only when a new index is appended.
                    RemoveOldTimeLocalData();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// UploadQueue에 데이터를 넣을때는 ~.save Temp파일을 만들어 넣는다.
        /// Upload가 완료되면 Save파일을 삭제한다.
        /// Queue 동작 제거로 인하여 만약 서버에 Upload가 실패하면
        /// LocalQueueThread에 계속 쌓이고 Save파일이 삭제되지 않기 때문에
        /// Upload가 성공하면 파일을 바로 삭제하기위해 사용함.
        /// </summary>
        /// <param name="data"></param>
        public void CompletedLocalData(RegulationData data)
        {
            // Resolves the file through an in-memory entry with the same index. When none exists
            // the lookup runs with DateTime.MinValue, and it can only find a file whose stored
            // record carries that index.
            DateTime dateTime = DateTime.MinValue;
            foreach (RegulationData localData in _localDatas)
            {
                if (localData.DateTimeIndex == data.DateTimeIndex)
                {
                    dateTime = localData.DateTimeIndex;
                    break;
                }
            }

            string filePath = string.Empty;
            RegulationData regulationData = FindLocalData(dateTime, out filePath);
            if (regulationData != null)
            {
                try
                {
                    // Appending .save takes the file out of the *.local pattern used by
                    // FindLocalData and RemoveLocalFile. The file stays on disk, and the in-memory
                    // entry is dropped only after the rename succeeds.
                    File.Move(filePath, string.Format("{0}{1}", filePath, ".save"));
                    lock (_localDatas)
                    {
                        _localDatas.Remove(regulationData);
                        regulationData.Dispose();
                        regulationData = null;
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex, LogType.OnlyFile);
                }
            }
        }

        /// <summary>
        /// 작업결과이관 실패시 Local에 저장된 작업 자료를 제거한다.
        /// </summary>
        /// <param name="dateTime"></param>
        public void RemoveLocalFile(DateTime dateTime, bool isDelete)
        {
            // Clears both the first in-memory entry with the index and the file found for it,
            // either deleting the file or renaming it to .save depending on isDelete.
            string filePath = string.Empty;
            RegulationData regulationData = FindLocalData(dateTime, out filePath);
            if (regulationData != null)
            {
                foreach (RegulationData rd in _localDatas)
                {
                    if (rd.DateTimeIndex == regulationData.DateTimeIndex)
                    {
                        _localDatas.Remove(rd);
                        break;
                    }
                }
            }

            if (filePath != string.Empty)
            {
                try
                {
                    if (isDelete)
                        File.Delete(filePath);
                    else
                        File.Move(filePath, string.Format("{0}{1}", filePath, ".save"));
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex, LogType.OnlyFile);
                }
            }
            // Also deletes any remaining *.local file named by the index: the date and time parts
            // padded to two digits, with the millisecond unpadded. For example, 14:03:07.045 gives
            // the date part followed by 140307 and 45.
            string dateFolder = string.Format("{0}{1}{2}", dateTime.Year, dateTime.Month.ToString("00"), dateTime.Day.ToString("00"));

            DirectoryInfo dictInfo = new DirectoryInfo(Path.Combine(GlobalProperties.TempRecognitionFolder, dateFolder));
            if (!dictInfo.Exists)
                return;
            foreach (FileInfo fileInfo in dictInfo.GetFiles("*.local"))
            {
                try
                {
                    if (!File.Exists(fileInfo.FullName))
                        continue;

                    if (fileInfo.Name == string.Format("{0}{1}{2}{3}{4}{5}{6}.local",
                        dateTime.Year, dateTime.Month.ToString("00"), dateTime.Day.ToString("00")
                        , dateTime.Hour.ToString("00"), dateTime.Minute.ToString("00"), dateTime.Second.ToString("00"), dateTime.Millisecond))
                        fileInfo.Delete();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex, LogType.OnlyFile);
                }
            }
            dictInfo = null;
        }

        #region Delegate Events

        /// <summary>
        /// Turns each row of a result batch into a search log entry, reading fixed column names
        /// from the enum member names. Only rows belonging to the logged-in user are added. A
        /// conversion error in one row ends that batch, is logged to file only, and does not stop
        /// the IsFinished check below.
        /// </summary>
        private void Connection_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            try
            {
                if (e.DataSet != null)
                {
                    List<Dictionary<string, object>> dataSet = e.DataSet;
                    foreach (Dictionary<string, object> drow in dataSet)
                    {
                        RecognitionSearchLog searchLog = new RecognitionSearchLog();
                        searchLog.LoadData(Connection);
                        searchLog.RecognitionID = Convert.ToInt32(drow[RecognitionSearchLog.RecognitionSearchLogType.RecognitionID.ToString()]);
                        searchLog.CameraID = Convert.ToInt32(drow[RecognitionSearchLog.RecognitionSearchLogType.CameraID.ToString()]);
                        searchLog.UserID = Convert.ToInt32(drow[RecognitionSearchLog.RecognitionSearchLogType.UserID.ToString()]);
                        searchLog.RecognitionStartDateTime = Convert.ToDateTime(drow[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStartDateTime.ToString()]);
                        searchLog.RecognitionEndDateTime = Convert.ToDateTime(drow[RecognitionSearchLog.RecognitionSearchLogType.RecognitionEndDateTime.ToString()]);
                        searchLog.RegistrationNumber = Convert.ToString(drow[RecognitionSearchLog.RecognitionSearchLogType.RegistrationNumber.ToString()]);
                        searchLog.RecognitionStatesID = Convert.ToInt32(drow[RecognitionSearchLog.RecognitionSearchLogType.RecognitionStatesID.ToString()]);

                        //내가 검색한 목록만 보여준다.
                        if (searchLog.UserID == this.Connection.User.UserID)
                            _recognitionModule.TodaysRecognitionLogList.Add(searchLog);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.OnlyFile);
            }

            // Search results can come in several batches; only the final one raises the completion
            // event and unsubscribes, so later searches start with no handler left over.
            if (e.IsFinished)
            {
                OnLogSearchResultEvent();
                Connection.LogSearchResult -= new EventHandler<LogSearchEventArgs>(Connection_LogSearchResult);
            }
        }
        #endregion
    }
}

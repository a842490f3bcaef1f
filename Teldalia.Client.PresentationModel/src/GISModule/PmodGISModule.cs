/*
 * Presentation model for one GIS client module. Construction reads a settings instance and starts
 * a background thread that checks once a minute and logs memory use at most once every five
 * minutes. Marker and facility edits go to the data model inside a TransactionTask. After the
 * commit, they are copied to external hosts by HTTP GET requests, built from the VesWebHost or
 * CmsWebHost setting resolved to an IP address. A scheduler subscription turns slide-show start
 * and stop events into sequence commands. Sound helpers play wave files and then reset the wave
 * output volume. Dispose aborts the monitor thread and disposes the IMSPClient.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Teldalia.Client.PresentationModel.GISClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.Maps;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.EventHandlers;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;
using Teldalia.Client.Shared.Controls.ResourceControl;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.HelperClass.GIS;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.GISModule
{
    /// <summary>
    /// The constructor hands the main model and command set to PmodGISModuleBase. DataModel,
    /// Connection, CommandsModel, Scheduler and clientMainPM are used here but not declared in this
    /// class.
    /// </summary>
    public class PmodGISModule : PmodGISModuleBase, IClientModulePM
    {
        #region Fields
        #region Variables
        /// <summary>
        /// Values held by the CurrentPageMode property.
        /// </summary>
        public enum GISPageMode
        {
            ViewWebMap,
            View3DMap,
            ViewAllMap
        }
        /// <summary>
        /// Built once in the constructor from the module display name and the module count.
        /// </summary>
        private string title;
        /// <summary>
        /// Module instance number passed to the constructor. Values above 1 are appended to the
        /// title.
        /// </summary>
        private int count;
        /// <summary>
        /// Runs CheckLocalServerStatus. It is started in Initialize and aborted in Dispose.
        /// </summary>
        private Thread checkLocalServerThread;
        private MapPoint lastMapPoint;
        #endregion

        private double _scriptCount;

        #region Dll
        /// <summary>
        /// The winmm volume word holds the left channel in its low 16 bits and the right channel in
        /// its high 16 bits. Both callers here pass IntPtr.Zero as the device handle.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);
        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);
        #endregion
        #region Controls
        /// <summary>
        /// The constructor replaces this default with its argument, which may be null. The sound
        /// and save methods check for null, but StartSmartCenterClient does not.
        /// </summary>
        private GISClientConfiguration _configuration = new GISClientConfiguration();
        private GISClientSmartCenter _smartCenterLocalData = new GISClientSmartCenter();
        /// <summary>
        /// Filled in by Initialize from the system settings. The VES and CMS request methods read
        /// VesWebHost and CmsWebHost from it.
        /// </summary>
        private VesSetting _vesSetting = null;
        private bool isMapSync = true;
        /// <summary>
        /// Read only by the memory monitor thread for the total and overall memory figures.
        /// </summary>
        private SystemResourse _systemData = new SystemResourse();

        /// <summary>
        /// Used only by the list overload of SaveAddMarker, to take replaced markers off the web
        /// map.
        /// </summary>
        private Teldalia.Client.Shared.Controls.Maps.GISWebMap.GISWebMapController MapController = new Teldalia.Client.Shared.Controls.Maps.GISWebMap.GISWebMapController();
        /// <summary>
        /// Loaded by StartSmartCenterClient and disposed in Dispose.
        /// </summary>
        private IMSPClient _IMSPClient = new IMSPClient();
        /// <summary>
        /// Backing delegate for the explicit ClientModuleActivated accessors.
        /// </summary>
        private EventHandler clientModuleActivated;
        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// Fields are assigned before Initialize runs, so the monitor thread starts only after the
        /// configuration and smart center data are in place.
        /// </summary>
        public PmodGISModule(int moduleCount, IClientMainPM model, GISClientCommands gisClientCommands,
            GISClientConfiguration configuration, GISClientSmartCenter smartCenterLocalData)
            : base(model, gisClientCommands)
        {
            this.count = moduleCount;
            // A count of 1 gives the bare display name. A count of 3 gives the display name
            // followed by " - 3".
            this.title = Global.GetClientModuleTypeDisplayName(ClientModuleType.ProGIS) + (this.count > 1 ? " - " + this.count.ToString() : "");
            this._configuration = configuration;
            this._smartCenterLocalData = smartCenterLocalData;
            Initialize();
        }
        #endregion
        #region Properties
        public double ScriptCount
        {
            get
            {
                return this._scriptCount;
            }
            set
            {
                this._scriptCount = value;
            }
        }
        /// <summary>
        /// Name displayed in the client window for UI purposes
        /// </summary>
        public string Title { get { return this.title; } }
        /// <summary>
        /// Get the count of UMods created in this client
        /// </summary>
        public int Count { get { return this.count; } }
        /// <summary>
        /// Client Main Presentation Model
        /// </summary>
        public IClientMainPM ClientMainModel { get { return this.clientMainPM; } set { this.clientMainPM = value; } }
        /// <summary>
        /// Gets the Client's Ribbon Manager
        /// </summary> 
        public IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            // Forwards to the main model without a null check. A missing clientMainPM throws here,
            // while UndockClientModule skips that case.
            get { return this.clientMainPM.RibbonManager; }
        }
        public IClientModule ActiveModule
        {
            get { return this.clientMainPM.ActiveModule; }
        }
        public Boolean LockTiles
        {
            get { return this.clientMainPM.LockTiles; }
        }
        /// <summary>
        /// Returns if current module can be undocked
        /// </summary>
        public bool CanUndock
        {
            get { return this.clientMainPM.CanUndock; }
        }
        public GISClientConfiguration Configuration
        {
            get { return this._configuration; }
        }
        public GISClientSmartCenter SmartCenterLocalData
        {
            get { return _smartCenterLocalData; }
        }
        public bool IsMapSync
        {
            get { return this.isMapSync; }
            set { this.isMapSync = value; }
        }
        public SortedBindingList<Marker> Markers
        {
            // Filters the data model's marker list on every read and keeps only markers whose type
            // is Camera.
            get { return this.DataModel.GetEntityList<Marker>().Filter(EntityField.Marker_MarkerType, (int)MarkerType.Camera); }
        }
        public GISPageMode CurrentPageMode { get; set; }
        public GISBookmark HomeBookmark
        {
            get
            {
                // Returns the first bookmark in list order that has IsHome set. Later home
                // bookmarks are never reached.
                foreach (GISBookmark gISBookmark in DataModel.GetEntityList<GISBookmark>())
                {
                    if (gISBookmark.IsHome)
                    {
                        return gISBookmark;
                    }
                }
                // No bookmark is flagged as home.
                return null;
            }
        }
        public MapPoint LastMapPoint
        {
            get { return this.lastMapPoint; }
            set { this.lastMapPoint = value; }
        }

        public bool IsMainSyncGIS
        {
            get
            {
                // Any exception from the event service or session lookup makes the result false. A
                // failed call therefore reads the same as "another session holds the GIS sync".
                try
                {
                    GISActionManager syncGISUserSession = Connection.EventService.GetGISSyncData();

                    // True only when a sync holder exists and its session ID equals this
                    // connection's session ID.
                    return syncGISUserSession != null && syncGISUserSession.UserSessionID == Connection.GetSessionID();
                }
                catch
                {
                    return false;
                }
            }
        }

        public string CurrentFolder
        {
            get
            {
                // Cuts the entry assembly path at its last backslash. For example,
                // C:\App\Client.exe gives C:\App. The sound methods append \GISWave\ to this
                // folder.
                string currentPath = System.Reflection.Assembly.GetEntryAssembly().Location;
                currentPath = currentPath.Substring(0, currentPath.LastIndexOf("\\", StringComparison.Ordinal));
                return currentPath;
            }
        }
        public IMSPClient IMSPClient
        {
            get { return this._IMSPClient; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Called once, at the end of the constructor.
        /// </summary>
        private void Initialize()
        {
            this._vesSetting = this.DataModel.SystemSettings.CreateSettingInstance<VesSetting>();
            // IsBackground is set before Start. Because the thread is a background thread, its
            // endless loop does not keep the process alive once the foreground threads end.
            checkLocalServerThread = new Thread(CheckLocalServerStatus);

            checkLocalServerThread.IsBackground = true;
            checkLocalServerThread.Start();
        }
        private void SetWaveVolume(int volume)
        {
            // Each step of the volume argument adds 6553 to the 16-bit level. PlaySound is the
            // only caller, and it passes 10.
            int nwavaValue = 6553 * volume;
            // Packs the same level into the low word (left channel) and the high word (right
            // channel). For volume 10 that is 0xFFFA in both halves, 0xFFFAFFFA.
            uint stereoVolume = ((uint)(((nwavaValue & 0xffff) | (nwavaValue << 0x10))));
            waveOutSetVolume(IntPtr.Zero, stereoVolume); //set volume value for all output

        }
        private int GetWaveVolume()
        {
            uint dwNum = 0;
            // Only dwNum is used. The returned status code is not checked.
            waveOutGetVolume(IntPtr.Zero, out dwNum);
            // Only the left channel is read back. That matches what SetWaveVolume writes, since it
            // always sets both channels equal.
            ushort dwLeftNum = (ushort)(dwNum & 0x0000ffff);//left volume value(0~0xFFFF)
            // Reverses the scaling with integer division. For example, 0xFFFA (65530) / 6553 gives
            // 10. Any level below 6553 reads back as 0.
            return dwLeftNum / 6553;
        }

        /// <summary>
        /// Endless loop on the monitor thread. prevDateTime starts at DateTime.MinValue, so the
        /// first pass logs at once. Later passes log only when more than five minutes have passed
        /// since the last entry.
        /// </summary>
        private void CheckLocalServerStatus()
        {
            DateTime prevDateTime = DateTime.MinValue;

            while (true)
            {
                try
                {
                    Process current = Process.GetCurrentProcess();
                    if ((DateTime.Now - prevDateTime).TotalMinutes > 5)
                    {
                        prevDateTime = DateTime.Now;
                        // Working set in KB. The "000,000" format pads it, so 52,345 KB prints as
                        // (052,345KB).
                        Int32 mem = (Int32)(current.WorkingSet64 / 1024);
                        String SubInfo = "(" + mem.ToString("000,000") + "KB)";
                        // Takes the total from _systemData and divides it by 1024 twice. A result
                        // of 0 selects the branch without a percentage, so the division below
                        // never divides by zero.
                        Int32 memTotal = (Int32)(_systemData.GetTotalMemoryVData() / 1024d / 1024d);
                        if (memTotal == 0)
                        {
                            LogWriter.WriteLogEntry("GIS Memory usage: " + SubInfo + ", All Memory usage: " + _systemData.GetMemoryVData());
                        }
                        else
                        {
                            // Integer division turns KB into the same unit as memTotal before
                            // scaling. For example, 524,288 KB against a memTotal of 8,192 gives
                            // 512 * 100 / 8192 = 6.
                            var Memory = Convert.ToInt32(mem / 1024 * 100 / memTotal);
                            LogWriter.WriteLogEntry("GIS Memory usage: " + Memory + "% " + SubInfo + ", All Memory usage: " + _systemData.GetMemoryVData());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Dispose aborts this thread. If the abort lands inside the try, it is not
                    // logged, and the runtime raises it again after the catch, which ends the
                    // loop.
                    if (!(ex is ThreadAbortException))
                    {
                        LogWriter.WriteLogEntry(ex, LogType.FILELOG);
                    }
                }
                // The sleep is outside the try, so a failed pass still waits a minute before the
                // next one.
                Thread.Sleep(60000);
            }
        }

        /// <summary>
        /// Aborts the monitor thread, then disposes the IMSPClient. The scheduler handler is
        /// detached by StopScheudle, not here.
        /// </summary>
        public void Dispose()
        {
            if (checkLocalServerThread != null)
                checkLocalServerThread.Abort();
            if (_IMSPClient != null) _IMSPClient.Dispose();
        }

        public void StartScheudle()
        {
            // The IsRunning check stops the handler from being attached a second time while the
            // scheduler is running.
            if (Scheduler.IsRunning)
                return;

            // The handler is attached before Start, so events fired as soon as the scheduler
            // starts still reach it.
            Scheduler.ScheduledEventFired += Scheduler_ScheduledEventFired;
            Scheduler.Start(DataModel, Connection.EventService);
        }

        public void StopScheudle()
        {
            // Does nothing when the scheduler is not running. Otherwise it detaches the handler
            // before stopping, the reverse of StartScheudle.
            if (!Scheduler.IsRunning)
                return;

            Scheduler.ScheduledEventFired -= Scheduler_ScheduledEventFired;
            Scheduler.Stop();
        }

        public void PlayIntroSound()
        {
            if (_configuration == null)
                return;
            // PlaySound ignores null or empty paths and files that do not exist, so an unset
            // IntroSound plays nothing.
            PlaySound(_configuration.IntroSound);
        }
        public void PlayBookmarkSound()
        {
            // The bookmark sound plays only when the configuration exists and UseBookmarkSound is
            // on.
            if (_configuration == null || !_configuration.UseBookmarkSound)
                return;

            PlaySound(_configuration.BookmarkSound);
        }

        public void PlayTransferAlarm()
        {
            // Fixed wave files in the GISWave folder next to the entry assembly. PlaySound skips a
            // missing file without logging it.
            string path = string.Format("{0}\\GISWave\\GIS_Transfer_Alarm.wav", CurrentFolder);
            PlaySound(path);
        }

        public void PlayRequestSmartPolice()
        {
            string path = string.Format("{0}\\GISWave\\GIS_RequestSmartPolice.wav", CurrentFolder);
            PlaySound(path);
        }

        public void PlayMobileEmergencyNotificationAlarm()
        {
            string path = string.Format("{0}\\GISWave\\GIS_MobileEmergency.wav", CurrentFolder);
            PlaySound(path);
        }

        public void PlayGetawayCarAlarm()
        {
            string path = string.Format("{0}\\GISWave\\GIS_GetawayCar.wav", CurrentFolder);
            PlaySound(path);
        }

        public void PlayVCAAlarm()
        {
            string path = string.Format("{0}\\GISWave\\GIS_VAEvent.wav", CurrentFolder);
            PlaySound(path);
        }

        public void SaveOptionsBinarySerialize()
        {
            // With no configuration there is nothing to save, so the call returns quietly.
            if (_configuration == null)
                return;

            _configuration.SaveOptionsBinarySerialize();
        }
        #endregion
        #region IClientModulePM Interface
        public event System.EventHandler ClientModuleActivated
        {
            // Synchronized on an instance accessor locks on this object, so concurrent add and
            // remove calls cannot lose a handler when they update the backing field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                clientModuleActivated = (EventHandler)System.Delegate.Combine(clientModuleActivated, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                clientModuleActivated = (EventHandler)System.Delegate.Remove(clientModuleActivated, value);
            }
        }
        /// <summary>
        /// Has an empty body: a change of active module needs no action in this module.
        /// </summary>
        public void ChangeActiveModule(IClientModulePM clientModulePM)
        {
        }

        /// <summary>
        /// Undock current unit module into a new stand alone client
        /// </summary>
        public void UndockClientModule()
        {
            // Undocking is skipped when there is no main model.
            if (clientMainPM != null)
                clientMainPM.UndockClientModule();
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType)
        {
            // Returns this module whatever type is requested. No new module is created.
            return this;
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType, object objParam)
        {
            // objParam is ignored, as is the requested type.
            return this;
        }
        #endregion
        #region Event Handlers
        private void Scheduler_ScheduledEventFired(object sender, ScheduleEventArgs e)
        {
            // An unknown schedule ID finds no entity, so the event is ignored.
            Schedule schedule = DataModel.FindEntityByID<Schedule>(e.ScheduleID);

            if (schedule != null)
            {
                // Every GISSchedule with the fired ScheduleID and a radar sequence group is
                // handled. If several match, the command runs once per match, in list order.
                foreach (GISSchedule gisSchedule in DataModel.GetEntityList<GISSchedule>())
                {
                    if (schedule.ScheduleID == gisSchedule.ScheduleID && gisSchedule.GISRadarSequenceGroup != null)
                    {
                        // StartSlideShow plays the matching group and StopSlideShow stops the
                        // sequence. Other event types do nothing.
                        if (e.EventType == EventType.StartSlideShow)
                        {
                            CommandsModel.ExecuteCommand(this, CommandEnum.SequencePlay, gisSchedule.GISRadarSequenceGroup);
                        }
                        else if (e.EventType == EventType.StopSlideShow)
                        {
                            CommandsModel.ExecuteCommand(this, CommandEnum.SequenceStop, false);
                        }
                    }
                }
            }
        }


        public void PlaySound(string filePath)
        {
            // A null or empty path returns before any file check.
            if (String.IsNullOrEmpty(filePath))
                return;
            // A path to a file that does not exist plays nothing and logs nothing.
            if (File.Exists(filePath))
            {
                try
                {
                    // SoundPlayer.Play loads and plays the file on another thread, so this method
                    // does not wait for the sound to finish.
                    SoundPlayer simpleSound = new SoundPlayer();
                    simpleSound.SoundLocation = filePath;
                    simpleSound.Play();
                    simpleSound.Dispose();
                    simpleSound = null;

                    // Sets the wave output to level 10 after each sound that starts without an
                    // exception.
                    SetWaveVolume(10);
                }
                catch (Exception)
                {
                    // Any exception while starting playback is logged with the path only, and the
                    // volume is left unchanged.
                    LogWriter.WriteLogEntry(string.Format("Can't play sound : {0}", filePath));
                }
            }
        }
        public void SaveAddMarker(Marker marker)
        {
            try
            {
                // The marker is committed before the VES request. If AddEntity or Commit throws,
                // the VES call is skipped and the exception is only logged. No duplicate-device
                // check is made here.
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    task.AddEntity<Marker>(marker);
                    task.Commit();
                }
                SaveAddVESMarker(marker);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        protected bool CheckMarker(Marker targetMarker)
        {
            // Returns false as soon as any stored marker shares both DeviceID and MarkerType with
            // the target. It returns true when none does, including when the list is empty.
            foreach (Marker marker in DataModel.Markers)
            {
                if (targetMarker.DeviceID == marker.DeviceID && targetMarker.MarkerType == marker.MarkerType)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Merges the input into the stored markers by DeviceID and returns those left as they
        /// were. For example, inputs A (new), B (changed), C (unchanged) and D (IsDisplayEnabled
        /// false) give an add for A, a delete and add for B, and a result of [C]. D appears in no
        /// list.
        /// </summary>
        public SortedBindingList<Marker> SaveAddMarker(SortedBindingList<Marker> markers)
        {
            SortedBindingList<Marker> newMarker = new SortedBindingList<Marker>();
            SortedBindingList<Marker> deleteMarker = new SortedBindingList<Marker>();
            SortedBindingList<Marker> ignoreList = new SortedBindingList<Marker>();

            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    foreach (Marker marker in markers)
                    {
                        if (marker.IsDisplayEnabled)
                        {
                            // The match is by DeviceID only. When several stored markers share the
                            // ID, FindByDeviceID returns the last one.
                            Marker srcMarker = FindByDeviceID(marker.DeviceID);
                            if (srcMarker == null)
                            {
                                // The incoming marker's ID and MapLinkXml are cleared before it is
                                // added. The caller's object is changed as well.
                                marker.MarkerID = 0;
                                marker.MapLinkXml = string.Empty;
                                task.AddEntity<Marker>(marker);
                                newMarker.Add(marker);
                            }
                            else
                            {
                                if (srcMarker.AreFieldsEqual(marker) == false)
                                {
                                    // The delete and the add are in the same task and are
                                    // committed together by the Commit below.
                                    task.DeleteEntity<Marker>(srcMarker.ID);
                                    marker.MarkerID = 0;
                                    marker.MapLinkXml = string.Empty;
                                    task.AddEntity<Marker>(marker);
                                    deleteMarker.Add(srcMarker);
                                    newMarker.Add(marker);
                                }
                                else
                                {
                                    // Fields are unchanged, so nothing is written, and the marker
                                    // is reported back to the caller.
                                    ignoreList.Add(marker);
                                }
                            }
                        }
                    }

                    task.Commit();
                }
                // External services are updated only after the local commit. On any exception, the
                // ignore list is replaced by the whole input list, so callers see every marker as
                // not applied.
                foreach (var item in deleteMarker)
                {
                    // Removed from the web map only once the database delete has been committed.
                    MapController.RemoveMarker(item);
                    RemoveVESMarker(item);
                }
                foreach (var item in newMarker)
                {
                    SaveAddVESMarker(item);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                ignoreList = new SortedBindingList<Marker>();
                ignoreList.AddRange(markers);
            }

            return ignoreList;
        }
        public void SaveAddFacility(AddFacilityEventArgs e)
        {
            // The marker is linked to the facility type, and one representation attribute titled
            // e.Attribute is created for it. Both go into the same transaction as the values.
            Marker marker = e.Marker;
            marker.FacilityType = e.Facility;
            marker.FacilityTypeID = e.Facility.FacilityTypeID;

            var facilityAttribute = new FacilityAttribute();
            facilityAttribute.AttributeTitle = e.Attribute;
            facilityAttribute.FacilityType = marker.FacilityType;
            facilityAttribute.FacilityTypeID = marker.FacilityTypeID;
            facilityAttribute.IsRepresentation = true;

            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {

                    task.AddEntity<Marker>(marker);
                    task.AddEntity<FacilityAttribute>(facilityAttribute);

                    var _values = e.Values;
                    // _values refers to e.Values itself, so a non-null but empty list passed by
                    // the caller gains the attribute title as its single entry.
                    if (_values == null)
                        _values = new List<string>();
                    // With null or empty Values, one FacilityValue equal to the attribute title is
                    // stored. For example, Values null and Attribute "Name" store the single value
                    // "Name".
                    if (e.Values == null || e.Values.Count == 0)
                        _values.Add(e.Attribute);

                    foreach (var item in _values)
                    {
                        var facilityValue = new FacilityValue();
                        facilityValue.Value = item;
                        facilityValue.Marker = marker;
                        facilityValue.MarkerID = marker.ID;
                        facilityValue.FacilityAttributesID = facilityAttribute.FacilityAttributesID;
                        facilityValue.FacilityAttributes = facilityAttribute;
                        task.AddEntity<FacilityValue>(facilityValue);
                    }

                    task.Commit();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller gets no sign that the
                // facility was not saved.
                LogWriter.WriteLogEntry(ex);
            }
        }
        public Marker FindByDeviceID(int DeviceID)
        {
            SortedBindingList<Marker> Markers = new SortedBindingList<Marker>();

            // The list assigned just above is replaced by the data model's marker list.
            Markers = DataModel.GetEntityList<Marker>();

            Marker result = null;
            // The loop does not stop at the first hit. The last marker in list order with the
            // DeviceID is returned, or null when none has it.
            foreach (Marker item in Markers)
            {
                if (item.DeviceID == DeviceID)
                {
                    result = item;
                }
            }

            return result;
        }
        public void SaveRemoveMarker(Marker marker)
        {
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    // For facility markers, every FacilityValue is deleted. The attribute deleted
                    // afterwards is the one on the last value that has an attribute.
                    if (marker.FacilityType != null)
                    {
                        int attributeID = -1;
                        if (marker.FacilityValues.Count > 0)
                        {
                            foreach (FacilityValue item in marker.FacilityValues)
                            {
                                if (item.FacilityAttributes != null)
                                    attributeID = item.FacilityAttributes.FacilityAttributesID;
                                task.DeleteEntity<FacilityValue>(item.FacilityValueID);
                            }
                        }
                        // attributeID stays at -1 when no value carries an attribute, so no
                        // attribute delete is queued.
                        if (attributeID > 0)
                            task.DeleteEntity<FacilityAttribute>(attributeID);
                    }
                    // The marker delete is committed in the same task as its facility rows. The
                    // VES removal runs only after a successful commit.
                    task.DeleteEntity<Marker>(marker.MarkerID);
                    task.Commit();
                }
                RemoveVESMarker(marker);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void SaveAllRemoveMarker(List<CamMarkerInfo> camMarkerInfos)
        {
            // Each marker is removed in its own transaction. Entries with a null Marker are
            // skipped. A failure is logged inside SaveRemoveMarker and does not stop the remaining
            // entries.
            foreach (var infos in camMarkerInfos)
            {
                if (infos.Marker != null)
                {
                    SaveRemoveMarker(infos.Marker);
                }
            }
        }

        public void SaveAddVESMarker(Marker marker)
        {
            // Runs only when VESService is on, a setting and a device exist, and the marker is not
            // a group.
            if (Configuration == null || Configuration.VESService == false)
                return;
            if (_vesSetting == null || marker.Device == null)
                return;
            if (marker.MarkerType == MarkerType.Group)
                return;

            try
            {
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                // The first resolved address replaces the host name in the request URL. An empty
                // address list sends nothing, and a lookup failure throws into the catch.
                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    // marker.Device.Camera is dereferenced for code2. A null Camera throws here
                    // and is only logged.
                    vesWebHost = string.Format("http://{0}/addcctv.php?mode=add&camera_type={1}&managecode={2}&code1={3}&code2={4}&lat={5}&lng={6}", ipInfo.AddressList[0], GISCommonUtility.GetVESMarkerType(marker), marker.DeviceID, marker.Device.DeviceCode, marker.Device.Camera.CameraCode, marker.Latitude, marker.Longitude);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    // GetResponse blocks the calling thread until the host answers. An HTTP error
                    // status throws a WebException, which the catch logs. The response body is
                    // never read.
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Its guard returns on non-group markers, so this only reaches the service for group
        /// markers.
        /// </summary>
        public void SaveAddVESGroup(Marker marker)
        {
            if (Configuration == null || Configuration.VESService == false)
                return;
            if (_vesSetting == null || marker.Device == null)
                return;
            if (marker.MarkerType != MarkerType.Group)
                return;

            try
            {
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    // The group's title parameter is the device code, so group markers also need a
                    // Device.
                    vesWebHost = string.Format("http://{0}/addGroupPosition.php?cmdType=0&ctype={1}&title={2}&lat={3}&lng={4}&sync=1", ipInfo.AddressList[0], GISCommonUtility.GetVESMarkerType(marker), marker.Device.DeviceCode, marker.Latitude, marker.Longitude);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        public void SaveAddVESCamera(Camera camera)
        {
            // Sent as 1 for PTZ-enabled cameras and 0 otherwise.
            int ptz = 0;
            if (Configuration == null || Configuration.VESService == false)
                return;

            try
            {
                // Unlike the marker methods, there is no _vesSetting null check. A null setting
                // throws inside the try and is logged.
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    if (camera.PTZEnabled)
                        ptz = 1;
                    // item_type is always 0. The camera name is URL-escaped, and a null name is
                    // sent as an empty string.
                    vesWebHost = string.Format("http://{0}/addcamera.php?mode=add&item_type={1}&vms_code={2}&title={3}&vms_managecode={4}&ptz={5}", ipInfo.AddressList[0], 0, camera.DeviceID, Uri.EscapeDataString(camera.Device.Camera.Name ?? string.Empty), camera.Device.DeviceCode, ptz);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void RemoveVESMarker(Marker marker)
        {
            // Unlike SaveAddVESMarker, there is no group check here, so removal requests are sent
            // for group markers too.
            if (Configuration == null || Configuration.VESService == false)
                return;
            if (_vesSetting == null || marker.Device == null)
                return;

            try
            {
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    // The same parameters as the add request, with mode=del, so the host receives
                    // the same codes and coordinates that were stored.
                    vesWebHost = string.Format("http://{0}/addcctv.php?mode=del&camera_type={1}&managecode={2}&code1={3}&code2={4}&lat={5}&lng={6}", ipInfo.AddressList[0], GISCommonUtility.GetVESMarkerType(marker), marker.DeviceID, marker.Device.DeviceCode, marker.Device.Camera.CameraCode, marker.Latitude, marker.Longitude);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void RemoveVESAllMarker()
        {
            // Sends one mode=allremove request to addcctv.php and changes no local data.
            if (Configuration == null || Configuration.VESService == false)
                return;

            try
            {
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    vesWebHost = string.Format("http://{0}/addcctv.php?mode=allremove", ipInfo.AddressList[0]);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void RemoveVESAllGroup()
        {
            // Sends one mode=allremove request to addGroupPosition.php and changes no local data.
            if (Configuration == null || Configuration.VESService == false)
                return;

            try
            {
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    vesWebHost = string.Format("http://{0}/addGroupPosition.php?mode=allremove", ipInfo.AddressList[0]);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void RemoveVESAllCamera()
        {
            // Sends one mode=allremove request to addcamera.php and changes no local data.
            if (Configuration == null || Configuration.VESService == false)
                return;

            try
            {
                string vesWebHost = _vesSetting.VesWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.VesWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    vesWebHost = string.Format("http://{0}/addcamera.php?mode=allremove", ipInfo.AddressList[0]);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void RemoveCMSAllMarker()
        {
            // Uses the VESService flag like the VES calls, but sends the request to CmsWebHost
            // under the SDCM/cms path.
            if (Configuration == null || Configuration.VESService == false)
                return;

            try
            {
                string vesWebHost = _vesSetting.CmsWebHost;
                if (vesWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    vesWebHost = _vesSetting.CmsWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(vesWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    vesWebHost = string.Format("http://{0}/SDCM/cms/addcctv.php?mode=allremove", ipInfo.AddressList[0]);
                    WebRequest webRequest = WebRequest.Create(vesWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void SaveAddCMSMarker(Marker marker)
        {
            if (Configuration == null || Configuration.VESService == false)
                return;
            if (_vesSetting == null || marker.Device == null)
                return;
            if (marker.MarkerType == MarkerType.Group)
                return;
            // Also skips devices with a null or empty DeviceCode, because code1 carries that
            // value.
            if (marker.Device.DeviceCode == null || marker.Device.DeviceCode == "")
                return;

            try
            {
                string cmsWebHost = _vesSetting.CmsWebHost;
                if (cmsWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    cmsWebHost = _vesSetting.CmsWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(cmsWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    cmsWebHost = string.Format("http://{0}/SDCM/cms/addcctv.php?mode=add&camera_type={1}&code1={2}&lat={3}&lng={4}", ipInfo.AddressList[0], GISCommonUtility.GetVESMarkerType(marker), marker.Device.DeviceCode, marker.Latitude, marker.Longitude);
                    WebRequest webRequest = WebRequest.Create(cmsWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void CMSAddcctvReq()
        {
            // Sends a GET with no parameters to addresscctv.php on the CMS host, using the same
            // VESService gate.
            if (Configuration == null || Configuration.VESService == false)
                return;

            try
            {
                string cmsWebHost = _vesSetting.CmsWebHost;
                if (cmsWebHost.IndexOf("http://", StringComparison.Ordinal) == 0)
                {
                    cmsWebHost = _vesSetting.CmsWebHost.Substring("http://".Length);
                }

                IPHostEntry ipInfo = Dns.Resolve(cmsWebHost);
                if (ipInfo != null && ipInfo.AddressList.Length > 0)
                {
                    cmsWebHost = string.Format("http://{0}/SDCM/cms/addresscctv.php", ipInfo.AddressList[0]);
                    WebRequest webRequest = WebRequest.Create(cmsWebHost);
                    WebResponse webResponse = webRequest.GetResponse();
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void StartSmartCenterClient(string externalMobileServerAddress)
        {
            // Configuration is read without a null check. A null configuration throws to the
            // caller, because this method has no catch.
            if (Configuration.SmartCenter)
            {
                if (string.IsNullOrEmpty(externalMobileServerAddress))
                {
                    // With no external address, the first Server of type MobileServer in the data
                    // model is used and the search stops. When there is none, nothing is loaded.
                    foreach (Server server in DataModel.GetEntityList<Server>())
                    {
                        if (server.ServerType == ServerType.MobileServer)
                        {
                            _IMSPClient.LoadData(Connection, _configuration, _smartCenterLocalData, server.Address, 8747);
                            return;
                        }
                    }
                }
                else
                {
                    // A given external address is used as it is. Both paths connect on port 8747.
                    _IMSPClient.LoadData(Connection, _configuration, _smartCenterLocalData, externalMobileServerAddress, 8747);
                }
            }
        }

        public event EventHandler ShowSmartCenterEvent;

        public void OnShowSmartCenterEvent()
        {
            // Does nothing when there are no subscribers. Otherwise it raises the event with this
            // module as sender.
            if (ShowSmartCenterEvent != null)
            {
                ShowSmartCenterEvent(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}

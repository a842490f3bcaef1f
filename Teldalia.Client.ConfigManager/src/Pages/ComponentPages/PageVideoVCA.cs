/*
 * Hosts a native VCA configurator (the UDPAnalysisModule VCAConf_* calls) inside whichever
 * analysis tab is selected and keeps it fed with live video and detection metadata for the
 * selected camera. LoadData stores the PmodVideo model, subscribes to its events once, starts
 * YUV422 and metadata capture, and builds the configurator in the selected tab page's window from
 * SelectedVASetting.AnalyzerDataXml. Captured frames are marshalled to the UI thread and drawn
 * with the latest metadata. A 33 ms timer redraws the last buffer when frames stop arriving.
 * Leaving a tab applies the configurator, copies its XML back into the setting and destroys it,
 * and the next tab builds a new one, so VCAHandle, the delegate GCHandle, the timer and the
 * image-info fields must be reset together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Client.Shared.Commands;
using Teldalia.Common.VideoAnalysis.UDP;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Client.Shared.Interfaces;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.Runtime.InteropServices;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageVideoVCA : ConfigPageBase, IConfigSubPage, IUnloadable
    {
        /// <summary>
        /// Holds VCAHandle, where 0 means no configurator exists, and VCAConfXml, the text last
        /// sent to or read from the configurator.
        /// </summary>
        private UDPAnalysisModule udpModule;
        private PmodVideo pmodVideo;
        private const string VA_METADATA = "VCA_MetaDataSample.xml";
        private const string VA_CONFIG = "VCAConf1.xml";
        /// <summary>
        /// Restarted after every drawn frame, so it only fires after 33 ms pass with no new frame;
        /// each tick redraws the held buffer through RenderVCA(null).
        /// </summary>
        Timer vcaUpdateTimer;
        /// <summary>
        /// False means the next RenderVCA must send image info before drawing; it is cleared
        /// whenever a configurator is created or destroyed so a fresh instance gets the frame
        /// format.
        /// </summary>
        private bool initVA;
        /// <summary>
        /// Guards StartVAVideo and StopVAVideo so capture is started once per device and only
        /// stopped after it was started.
        /// </summary>
        private bool startVAVideo = false;
        /// <summary>
        /// Used as biCompression in the image info for frames whose stream type is not YUV422.
        /// </summary>
        private const uint FOURCC = 0x32595559;// 'YUY2';
        /// <summary>
        /// Every VideoManager call on this page uses this same session number.
        /// </summary>
        private const int SESSIONID = 0;
        /// <summary>
        /// Stream type of the image info last sent to the configurator; compared with each frame to
        /// detect a format change.
        /// </summary>
        private StreamVideoDataEventArgs.StreamDataTypeEnum StreamType;        

        /// <summary>
        /// Latest metadata XML from the stream; sent with every drawn frame, and empty until the
        /// first UDPVCADetect metadata arrives.
        /// </summary>
        private string _vcaMetadata = "";

        /// <summary>
        /// Set by Initialize and cleared by Uninitialize so model events are subscribed at most
        /// once and unsubscribed only when subscribed.
        /// </summary>
        private bool _inited;
        private object lockRedraw = new object();

        /// <summary>
        /// Keeps the OnChange delegate reachable while native code holds its function pointer;
        /// freed only after the configurator is destroyed.
        /// </summary>
        System.Runtime.InteropServices.GCHandle GCConfigOnChange;
             
        /// <summary>
        /// True while the configuration is read back, so OnChange callbacks raised during that read
        /// do not mark the setting dirty.
        /// </summary>
        private bool isSavingVCASetting = false;

        /// <summary>
        /// Frame size of the image info last sent; reset to 0 when the configurator is destroyed,
        /// which forces new image info later.
        /// </summary>
        int width, height;

        /// <summary>
        /// Copy of the last frame, reused by timer redraws; reallocated when the frame size changes
        /// and dropped when video stops.
        /// </summary>
        byte[] videoBuffer;

        /// <summary>
        /// Fallback configuration sent when the stored AnalyzerDataXml is an empty string.
        /// </summary>
        const string defVCAConfig = "<Root schema_version=\"1.3\"><ChannelSettings Enable=\"0\" EnableStb=\"0\" EnableAbObj=\"1\" EnableMovObj=\"1\" EnableCntLine=\"0\" EnableSmokeFire=\"1\" DetectionPoint=\"0\" TrackMode=\"surv\" MetadataFormat=\"631\" RetrigTime=\"5\" MeasurementUnits=\"1\" StatHoldonTime=\"60\" MinObjectArea=\"20\" AlarmDwell=\"2000\" FadeoutDwell=\"1000\" TotalLicenses=\"0\"></ChannelSettings><ZoneSettings TotalZones=\"0\"></ZoneSettings><EventSettings TotalEvents=\"0\"></EventSettings><CounterSettings TotalCounters=\"0\"></CounterSettings><CalibrationSettings Mode=\"2\" TiltAngle=\"87.000000\" RollAngle=\"0.000000\" PanAngle=\"0.000000\" CamHeight=\"15.000000\" FOV=\"86.000000\"></CalibrationSettings><ClassificationSettings TotalClassifications=\"4\"><Classification Id=\"0\" Name=\"Person\" Enable=\"1\" Position=\"0\"><Area LowerThreshold=\"5.000000\" UpperThreshold=\"20.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"20.000000\"></Speed></Classification><Classification Id=\"1\" Name=\"Vehicle\" Enable=\"1\" Position=\"1\"><Area LowerThreshold=\"40.000000\" UpperThreshold=\"1000.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"200.000000\"></Speed></Classification><Classification Id=\"2\" Name=\"Clutter\" Enable=\"1\" Position=\"2\"><Area LowerThreshold=\"0.000000\" UpperThreshold=\"4.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"50.000000\"></Speed></Classification><Classification Id=\"3\" Name=\"Group of People\" Enable=\"1\" Position=\"3\"><Area LowerThreshold=\"21.000000\" UpperThreshold=\"39.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"20.000000\"></Speed></Classification></ClassificationSettings></Root>";

        /// <summary>
        /// Bit flags for the sections of the XML configuration; values combine with |, and ALL has
        /// every bit set.
        /// </summary>
        [Flags]
        enum VCA5_XMLCFG_FLAGS : uint
        {
            CHANNEL = 0x00000001, // XML channel settings.
            ZONE = 0x00000002, // XML zone settings.
            EVENT = 0x00000004, // XML events settings.
            COUNTER = 0x00000008, // XML counter settings.
            CLASSIFICATION = 0x00000010, // XML classification settings.
            CALIBRATION = 0x00000020, // XML calibration settings.
            BIA = 0x00000040, // XML intelligent tracker settings.
            TAMPER = 0x00000080, // XML tamper settings.
            ALL = 0xFFFFFFFF // Full configuration settings.
        }

        /// <summary>
        /// udpModule is created before InitializeComponent. The timer is only configured here; it
        /// starts once a configurator exists. An interval of 33 ms gives about 1000 / 33 = 30
        /// redraws per second.
        /// </summary>
        public PageVideoVCA()
        {
            udpModule = new UDPAnalysisModule();
            InitializeComponent();

            vcaUpdateTimer = new Timer();
            vcaUpdateTimer.Interval = 33;
            vcaUpdateTimer.Tick += new EventHandler(vcaUpdateTimer_Tick);
        }

        /// <summary>
        /// Reads the model's unsaved-changes flag; reading it before LoadData sets the model throws
        /// a NullReferenceException.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return this.PresentationModel.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// LoadData assigns the backing field directly, so the setter here is not needed for
        /// loading.
        /// </summary>
        protected PmodVideo PresentationModel
        {
            get { return pmodVideo; }
            set
            {
                pmodVideo = value;
            }
        }

        private void InitDataBindingSource()
        {
        }

        /// <summary>
        /// Must run after pmodVideo is set, because it subscribes on PresentationModel. The _inited
        /// check stops a second LoadData from adding every handler twice.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            if (!_inited)
            {
                _inited = true;
                
                this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                
                this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SelectedVASettingChanged += new EventHandler(PresentationModel_SelectedVASettingChanged);

                this.PresentationModel.TrackingCameraChanged += new EventHandler(PresentationModel_TrackingCameraChanged);

                this.PresentationModel.StreamVideoDataCaptured += new StreamVideoDataEventHandler(PresentationModel_StreamVideoDataCaptured);
                this.PresentationModel.StreamMetaDataCaptured += new StreamMetaDataEventHandler(PresentationModel_StreamMetaDataCaptured);
            }
        }

        /// <summary>
        /// Undoes Initialize: it hides the help dock panel, detaches each model handler and
        /// destroys the configurator. Detaching works with new delegate instances because delegates
        /// compare equal by target and method. A second call, or a call before Initialize, does
        /// nothing, not even the configurator teardown.
        /// </summary>
        private void Uninitialize(bool disposing)
        {
            if (!_inited)
            {
                return;
            }
            _inited = false;

            if (PresentationModel != null)
            {

                // Hide Help

                PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.Help, false));
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SelectedVASettingChanged -= new EventHandler(PresentationModel_SelectedVASettingChanged);

                this.PresentationModel.TrackingCameraChanged -= new EventHandler(PresentationModel_TrackingCameraChanged);

                this.PresentationModel.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(PresentationModel_StreamVideoDataCaptured);
                this.PresentationModel.StreamMetaDataCaptured -= new StreamMetaDataEventHandler(PresentationModel_StreamMetaDataCaptured);
                
            }

           
            UninitUDPAnalysisModule();

        }

        /// <summary>
        /// Called by Dispose before the designer components are disposed; records the disposing
        /// flag on the base class, then detaches from the model and destroys the configurator.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            Uninitialize(disposing);
        }

        /// <summary>
        /// Does nothing when capture is already running or when the model reports IVCP support,
        /// which is also when UpdateControls hides the tabs. The flag is set before the calls. The
        /// device is created on session 0, then YUV422 and metadata capture start before the video
        /// itself.
        /// </summary>
        private void StartVAVideo(Device device)
        {
            if (startVAVideo) return;

            if (PresentationModel.SupportIVCP)
                return;

            startVAVideo = true;

            this.PresentationModel.VideoManager.CreateDevice(SESSIONID, device);
            PresentationModel.VideoManager.StartCaptureStream(SESSIONID, device,
                        Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.YUV422);
            PresentationModel.VideoManager.StartCaptureStream(SESSIONID, device,
                        Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.MetaData);
            PresentationModel.VideoManager.StartVideo(SESSIONID, device);            
        }

        /// <summary>
        /// The timer is stopped and the buffer dropped before the model check, so rendering state
        /// resets even without a model. Streams then stop in the reverse order of StartVAVideo,
        /// using the model's current SelectedDevice.
        /// </summary>
        private void StopVAVideo()
        {
            if (!startVAVideo) return;
            startVAVideo = false;
            this.vcaUpdateTimer.Stop();
            this.videoBuffer = null;
            if (PresentationModel == null) return;
            PresentationModel.VideoManager.StopCaptureStream(SESSIONID, PresentationModel.SelectedDevice, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.MetaData);
            PresentationModel.VideoManager.StopCaptureStream(SESSIONID, PresentationModel.SelectedDevice, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.YUV422);
            PresentationModel.VideoManager.StopVideo(SESSIONID, PresentationModel.SelectedDevice);
        }

        #region Method
        /// <summary>
        /// With IVCP support the tab control is hidden and the message label shown instead. The
        /// video tracking tab is shown only when a tracking PTZ camera ID is set, and a hidden
        /// current tab falls back to Zone and Rule.
        /// </summary>
        private void UpdateControls()
        {
            tabVCASettings.Visible = !PresentationModel.SupportIVCP;
            labelControlMessage.Visible = !tabVCASettings.Visible;

            tabVideoTracking.PageVisible = (PresentationModel.TrackingPTZCameraID != 0);

            if (tabVCASettings.SelectedTabPage.PageVisible == false)
            {
                tabVCASettings.SelectedTabPage = tabZoneAndRule;
            }
        }
        
        #endregion

        #region Event

        /// <summary>
        /// The PTZ key controller gets the first chance at each command key; if it handles the key,
        /// the form never sees it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ptzKeyController1.ProcessCmdKey(ref msg, keyData))
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key-up messages are also passed to the PTZ controller, but base processing always
        /// continues afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0101)//WM_KEYUP
            {
                ptzKeyController1.ProcessCmdKey(ref m);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region IConfigSubPage Members

        /// <summary>
        /// The order matters: model first, then event subscription, refreshed VA data, capture
        /// start, control visibility, the restored last tab, and finally a fresh configurator.
        /// </summary>
        public void LoadData(PmodConfigManager pmodConfMng, object dataObject)
        {
            pmodVideo = (PmodVideo)dataObject;

            Initialize(pmodConfMng);

            PresentationModel.UpdateVideoAnalysisData();
            
            StartVAVideo(this.PresentationModel.SelectedDevice);

            InitDataBindingSource();

            UpdateControls();

            // lastVATabPage is static, so a newly loaded page reopens the tab last used on any
            // instance. NONE_PAGE maps to null, and then the current tab stays.
            XtraTabPage lastPage = GetTabPage(lastVATabPage);
            if (lastPage != null && lastPage.PageVisible)
                tabVCASettings.SelectedTabPage = lastPage;

            //update config to new selected camera will always create new instance of 
            //UDP Engine to refresh config        
            UninitUDPAnalysisModule();
            // Selecting the restored tab can already build a configurator through
            // SelectedPageChanged. The uninit/init pair leaves one that has loaded the current
            // camera's setting.
            InitUDPAnalysisModule();
            
        }

       

        

        /// <summary>
        /// Only a live configurator is applied and read back into
        /// SelectedVASetting.AnalyzerDataXml; with no handle nothing is saved.
        /// </summary>
        public void SaveChanges()
        {
            if (udpModule.VCAHandle > 0)
            {
                UDPAnalysisModule.VCAConf_Apply(udpModule.VCAHandle);
                SaveVideoAnalysisSetup();
            }
        }

        /// <summary>
        /// Restoring the configurator after a cancel is done in
        /// PresentationModel_CancelChangesFinished.
        /// </summary>
        public void CancelChanges()
        {

        }

        /// <summary>
        /// Restarts capture for the model's current device; the configurator is left as it is.
        /// </summary>
        public void SelectedObject(object dataObject)
        {
            StopVAVideo();

            StartVAVideo(pmodVideo.SelectedDevice);
        }

        public void PropertyChanged()
        {

        }

        /// <summary>
        /// Tears down in order: capture, configurator, tracking subpage, then the model
        /// subscriptions.
        /// </summary>
        public void UnloadData()
        {
            StopVAVideo();

            UninitUDPAnalysisModule();

            pageVideoTracking1.UnloadData();

            this.Uninitialize(false);
            initVA = false;
        }

        #endregion

        /// <summary>
        /// Static, so it is shared by all instances. It is updated on every tab change and becomes
        /// NONE_PAGE when the video tracking tab is chosen.
        /// </summary>
        static UDPAnalysisModule.TABPAGE lastVATabPage;

        /// <summary>
        /// Raised by native code when the user edits the configuration; marks the VA setting dirty
        /// unless the change comes from the read done while saving.
        /// </summary>
        void VCAEvent_OnVCAConfiguratorChange(UDPAnalysisModule.TABPAGE page)
        {
            if (isSavingVCASetting) return;

            PresentationModel.SetDirtyVCASetting();
        }

        #region UDP Configurator

        /// <summary>
        /// Maps a configurator page to its tab; NONE_PAGE or any other value gives null.
        /// </summary>
        private XtraTabPage GetTabPage(UDPAnalysisModule.TABPAGE page)
        {
            switch (page)
            {
                case UDPAnalysisModule.TABPAGE.ZONE_PAGE:
                    return tabZoneAndRule;                    

                case UDPAnalysisModule.TABPAGE.CALIBRATION_PAGE:
                    return tabCalibration;
                    
                case UDPAnalysisModule.TABPAGE.ADVANCED_PAGE:
                    return tabAdvanced;
                    
                case UDPAnalysisModule.TABPAGE.CLASSIFICATION_PAGE:
                    return tabClassification;
                    
                case UDPAnalysisModule.TABPAGE.TAMPERDETECTION_PAGE:
                    return tabTamper;

                case UDPAnalysisModule.TABPAGE.SCENECHANGE_PAGE:
                    return tabSceneChange;
                    
            }
            return null;
        }

        /// <summary>
        /// Builds a configurator as a child of the selected tab page's window, so only one tab
        /// hosts it at a time. It does nothing without a model, with IVCP support, when one already
        /// exists, or when the selected tab is video tracking, which maps to NONE_PAGE. Failures
        /// are logged and leave VCAHandle at 0.
        /// </summary>
        private void InitUDPAnalysisModule()
        {
            if (this.PresentationModel == null || this.PresentationModel.SupportIVCP) return;


            if (udpModule.VCAHandle == 0) // not init yet
            {
                UDPAnalysisModule.TABPAGE page = GetTabPage(tabVCASettings.SelectedTabPage);
                if (page == UDPAnalysisModule.TABPAGE.NONE_PAGE) return;

                initVA = false;

                try
                {
                    uint handle = UDPAnalysisModule.VCAConf_Create(
                        tabVCASettings.SelectedTabPage.Handle, 
                        UDPAnalysisModule.DISPLAY_STYLE.CHILD, 
                        this.PresentationModel.Connection.User.Language.CultureName);
                    if (handle > 0)
                    {
                        // setting
                        Console.WriteLine("InitUDPAnalysisModule (Handle={0}, WIndow={1})", handle, tabVCASettings.SelectedTabPage.Handle.ToInt32());
                        UDPAnalysisModule.VCAEvent_OnVCAConfiguratorChange configChangeHandler = new UDPAnalysisModule.VCAEvent_OnVCAConfiguratorChange(VCAEvent_OnVCAConfiguratorChange);
                        // A function pointer from GetFunctionPointerForDelegate does not keep its
                        // delegate alive; the GCHandle does, until UninitUDPAnalysisModule frees
                        // it.
                        this.GCConfigOnChange = GCHandle.Alloc(configChangeHandler);
                        IntPtr cfgOnChange = Marshal.GetFunctionPointerForDelegate(configChangeHandler);
                        
                        UDPAnalysisModule.VCAConf_RegisterEvent(handle, UDPAnalysisModule.CONFIGURATOR_EVENT.OnChange, cfgOnChange);

                        // The stored configuration is loaded before the configurator is shown.
                        UpdateVideoAnalysisSetup(handle);

                        // fix dark theme
                        if (UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
                        {
                            // Alpha 0 makes each ToArgb value just the RGB bits; for example
                            // 227,227,227 gives 0x00E3E3E3 and 51,51,51 gives 0x00333333.
                            UDPAnalysisModule.VCAConf_SetColors(handle, (uint)Color.FromArgb(0, 227, 227, 227).ToArgb(), (uint)Color.FromArgb(0, 51, 51, 51).ToArgb());
                        }

                        UDPAnalysisModule.VCAConf_Show(handle, true);
                        UDPAnalysisModule.VCAConf_ChangePage(handle, page);
                        // The handle is published only after setup, so RenderVCA and SaveChanges
                        // keep ignoring the configurator until it is ready.
                        udpModule.VCAHandle = handle;

                        // Starting the timer here lets the configurator draw a frame before any
                        // video arrives.
                        this.vcaUpdateTimer.Start();
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// The timer stops first so no tick draws into a destroyed handle. VCAHandle is cleared
        /// before VCAConf_Destroy, so other calls already see no configurator. The GCHandle is
        /// freed only after destroy, so the callback stays valid while native code can still call
        /// it.
        /// </summary>
        private void UninitUDPAnalysisModule()
        {
            this.vcaUpdateTimer.Stop();
            
            if (udpModule.VCAHandle != 0)
            {
                try
                {
                    Console.WriteLine("UninitUDPAnalysisModule(handle={0})", udpModule.VCAHandle);
                    uint h = udpModule.VCAHandle;
                    udpModule.VCAHandle = 0;

                    UDPAnalysisModule.VCAConf_Destroy(h);
                    
                    this.GCConfigOnChange.Free();

                    width = 0;
                    height = 0;
                    initVA = false;

                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

            }
        }

        /// <summary>
        /// Only the UDPVCAPCOpen detect type with a selected setting sends anything. When the
        /// device has a storage server without a VCA5 license object, the method returns without
        /// sending the configuration. Otherwise engines are summed and features OR-ed over licenses
        /// with engines. Example: licenses with 2 and 0 engines give eng = 2 and only the first
        /// license's features.
        /// </summary>
        private void UpdateVideoAnalysisSetup(uint handle)
        {
            if (this.PresentationModel.VADetectType != VADetectType.UDPVCAPCOpen || PresentationModel.SelectedVASetting == null)
                return;

            udpModule.VCAConfXml = PresentationModel.SelectedVASetting.AnalyzerDataXml;

                try
                {
                    // uninit
                    if (udpModule.VCAConfXml == "")
                        udpModule.VCAConfXml = defVCAConfig;

                    // features
                    UDPAnalysisModule.VCA5_FEATURE_TYPE_E feature = 0;

                    UDPAnalysisModule.VMA_FEATURE_TYPE_E ext = UDPAnalysisModule.VMA_FEATURE_TYPE_E.ALL;

                    int eng = 0;
                    if (this.PresentationModel.SelectedDevice.StorageServer != null)
                    {
                        if (this.PresentationModel.SelectedDevice.StorageServer.VCA5License == null) return;

                        foreach (var lic in this.PresentationModel.SelectedDevice.StorageServer.VCA5License.Licenses)
                        {
                            if (lic.NumOfEngine > 0)
                            {
                                eng += lic.NumOfEngine;
                                feature |= lic.Features;
                            }
                        }
                     }
                    
                    // With no storage server, or no license with engines, every feature bit is
                    // set.
                    if (eng == 0)
                    {
                        feature = unchecked((UDPAnalysisModule.VCA5_FEATURE_TYPE_E)0xFFFFFFFF); //all feature
                    }

                    // The XML is encoded with the system ANSI code page and then converted to
                    // UTF-8 for the native call; SaveVideoAnalysisSetup does the reverse
                    // conversion.
                    byte[] v = Encoding.Default.GetBytes(udpModule.VCAConfXml);
                    byte[] u = Encoding.Convert(Encoding.Default, Encoding.UTF8, v);
                    UDPAnalysisModule.VCAConf_SetVCAConfig(handle, u, u.Length, feature, ext);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
        }

        /// <summary>
        /// Reads the full configuration from a native buffer of size bytes, converts it from UTF-8
        /// to the ANSI code page, and stores it in AnalyzerDataXml. If the read fails or no
        /// configurator exists, the setting is left unchanged.
        /// </summary>
        private void SaveVideoAnalysisSetup()
        {
            if (PresentationModel.SelectedVASetting != null)
            {
                IntPtr pBuffer = IntPtr.Zero;
                int size = 0;
                int uSize = 0;
                try
                {
                    if (udpModule.VCAHandle == 0)
                        return;

                    isSavingVCASetting = true;
                    try
                    {
                        // save current settings
                        if (UDPAnalysisModule.VCAConf_GetVCAConfigAll(udpModule.VCAHandle, ref pBuffer, ref size))
                        {
                            byte[] data = new byte[size];
                            System.Runtime.InteropServices.Marshal.Copy(pBuffer, data, 0, data.Length);
                            byte[] str = Encoding.Convert(Encoding.UTF8, Encoding.Default, data);
                            udpModule.VCAConfXml = Encoding.Default.GetString(str);
                            // Trailing zero bytes counted in size become '\0' characters and are
                            // trimmed so they don't end up in the stored XML.
                            udpModule.VCAConfXml = udpModule.VCAConfXml.TrimEnd('\0');

                            PresentationModel.SelectedVASetting.AnalyzerDataXml = udpModule.VCAConfXml;
                        }

                    }
                    finally
                    {
                        isSavingVCASetting = false;
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread; Invoke makes the calling capture thread wait until the draw
        /// finishes. A null argument means a timer redraw of the held buffer, and a real frame is
        /// copied into that buffer first.
        /// </summary>
        private void RenderVCA(StreamVideoDataEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new VoidDelegate(() =>
                {
                    RenderVCA(e);
                }));
                return;
            }

            if (udpModule.VCAHandle == 0) return;
       
            int frameSize;
            int wide, high;

            InteropBuffer ibuf = null;

            // Before any frame arrives, a 640 x 480 YUV422 frame is assumed, sized 640 * 480 * 3 =
            // 921600 bytes. Later redraws reuse the last sent width and height.
            if (e == null)
            {
                if (this.videoBuffer == null)
                {
                    this.StreamType = StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422;
                    wide = 640;
                    high = 480;
                }
                else
                {
                    wide = this.width;
                    high = this.height;
                }

                if (this.StreamType == StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422)
                    frameSize = wide * high * 3;
                else
                    frameSize = wide * high * 2;
            }
            else
            {
                // Frames reporting a zero width or height are skipped before any buffer or
                // configurator state changes.
                if (e.Width == 0 || e.Height == 0)
                    return;

                frameSize = e.StreamDataSize;
                wide = e.Width;
                high = e.Height;
            }

            // Reallocated only when the size differs, so steady video reuses one array.
            if (this.videoBuffer == null || this.videoBuffer.Length != frameSize)
            {
                this.videoBuffer = new byte[frameSize];
            }


            if (e == null)
            {
                // Wraps videoBuffer so its address can serve as StreamData for the redraw.
                ibuf = new InteropBuffer(this.videoBuffer);

                e = new StreamVideoDataEventArgs(PresentationModel.VideoManager, SESSIONID, PresentationModel.SelectedDevice.ID,
                    wide, high, DateTime.Now, (int)StreamType, videoBuffer.Length, ibuf.IntPtr, PlayCommand.Live);
            }
            else
            {
                // We need a copy of it anyway, since the video analysis might change (mess with) the data.
                // So - copy it before analyzing.
                System.Runtime.InteropServices.Marshal.Copy(e.StreamData, videoBuffer, 0, videoBuffer.Length);
            }

            // Image info is sent on the first draw after (re)creation and whenever the stream
            // type, width or height changes.
            if (!initVA || StreamType != e.StreamDataType || width != e.Width || height != e.Height)
            {
                initVA = true;
                try
                {
                    UDPAnalysisModule.BITMAPINFOHEADER udpImageData = new UDPAnalysisModule.BITMAPINFOHEADER();
                    udpImageData.biBitCount = 24;
                    if (e.StreamDataType == StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422)
                        udpImageData.biCompression = 0;
                    else
                        udpImageData.biCompression = FOURCC;
                    udpImageData.biWidth = e.Width;
                    udpImageData.biHeight = e.Height;
                    udpImageData.biPlanes = 1;
                    // biSize must be the marshalled size of the header structure itself.
                    udpImageData.biSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(udpImageData);
                    udpImageData.biSizeImage = (uint)e.StreamDataSize;                    
                    UDPAnalysisModule.VCAConf_ChangeImageInfo(udpModule.VCAHandle, ref udpImageData);
                    
                    StreamType = e.StreamDataType;
                    width = e.Width;
                    height = e.Height;

                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);

                }
            }

            try
            {
                #region set metadata
                // set metadata
                byte[] metaData = System.Text.Encoding.UTF8.GetBytes(
                       _vcaMetadata);

                // Metadata is sent with every frame, so overlays follow the latest detections even
                // on timer redraws.
                UDPAnalysisModule.VCAConf_SetMetadata(udpModule.VCAHandle, metaData, metaData.Length);
                #endregion

                UDPAnalysisModule.VCAConf_DrawImage(udpModule.VCAHandle, e.StreamData);

                // Stop then Start resets the 33 ms countdown, so the timer only fires during gaps
                // in the video.
                vcaUpdateTimer.Stop();
                vcaUpdateTimer.Start();

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        void vcaUpdateTimer_Tick(object sender, EventArgs e)
        {
            RenderVCA(null);
        }

        #endregion

        #region Model Event

        void PresentationModel_SelectedVASettingChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A changed tracking camera can show or hide the video tracking tab.
        /// </summary>
        void PresentationModel_TrackingCameraChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }
        }

        /// <summary>
        /// After a cancel restores the setting, the configurator is rebuilt so it shows the
        /// restored XML; nothing is rebuilt while the control is being disposed.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            if (Disposing) return;

            // if restore setup, destroy udp engine and recreate again for new setup
            UninitUDPAnalysisModule();
            InitUDPAnalysisModule();

            this.Focus();
        }

        /// <summary>
        /// Only the first error is considered; IsDefined keeps Enum.Parse from throwing for names
        /// that are not PmodVideo properties. A SelectedVASetting error switches to the video
        /// tracking tab.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            if (Enum.IsDefined(typeof(PmodVideo.PropertyNames), errorList[0].PropertyName))
            {
                PmodVideo.PropertyNames changedProperty = (PmodVideo.PropertyNames)(Enum.Parse(typeof(PmodVideo.PropertyNames), errorList[0].PropertyName));

                switch (changedProperty)
                {
                    case PmodVideo.PropertyNames.SelectedVASetting:
                        tabVCASettings.SelectedTabPage = tabVideoTracking;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Capture restarts for the new device, the PTZ key map reloads, and a new configurator is
        /// built so it loads the new camera's setting.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Device device = (Device)selectedObject;
            InitDataBindingSource();

            StopVAVideo();
            StartVAVideo(device);

            ptzKeyController1.Load();

            //update config to new selected camera will always create new instance of 
            //UDP engine to refresh config
            UninitUDPAnalysisModule();
            InitUDPAnalysisModule();
        }

        /// <summary>
        /// Frames from other devices, non-YUV422 frames, and frames arriving while capture is not
        /// started are all ignored.
        /// </summary>
        void PresentationModel_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            // Check if it is our device
            if (pmodVideo.SelectedDevice.DeviceID != e.DeviceID)
            {
                return;
            }

            if (e.StreamDataType != StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422) return;

            if (startVAVideo)
            {
                RenderVCA(e);
            }
        }

        /// <summary>
        /// Only UDPVCADetect metadata is kept, and it replaces the previous value; RenderVCA sends
        /// it on the next draw.
        /// </summary>
        void PresentationModel_StreamMetaDataCaptured(object sender, StreamMetaDataEventArgs e)
        {
            if (e.MetadataType == MetaDataType.UDPVCADetect) // VMA
            {
                this._vcaMetadata = e.MetaXML;
            }
        }

        #endregion

        /// <summary>
        /// Reverse of the mapping above; the video tracking tab, or any other page, gives
        /// NONE_PAGE.
        /// </summary>
        private UDPAnalysisModule.TABPAGE GetTabPage(XtraTabPage page)
        {
            if (page == tabZoneAndRule)
                return UDPAnalysisModule.TABPAGE.ZONE_PAGE;
            if (page == tabCalibration)
                return UDPAnalysisModule.TABPAGE.CALIBRATION_PAGE;
            if (page == tabAdvanced)
                return UDPAnalysisModule.TABPAGE.ADVANCED_PAGE;
            if (page == tabClassification)
                return UDPAnalysisModule.TABPAGE.CLASSIFICATION_PAGE;
            if (page == tabTamper)
                return UDPAnalysisModule.TABPAGE.TAMPERDETECTION_PAGE;
            if (page == tabSceneChange)
                return UDPAnalysisModule.TABPAGE.SCENECHANGE_PAGE;

            return UDPAnalysisModule.TABPAGE.NONE_PAGE;
        }

        #region Events

        /// <summary>
        /// The video tracking tab loads its own subpage; any other tab gets a configurator built in
        /// its window, because SelectedPageChanging destroyed the previous one.
        /// </summary>
        private void tabVCASettings_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            lastVATabPage = GetTabPage(e.Page);
            if (e.Page == tabVideoTracking)
            {
                pageVideoTracking1.LoadData(this.PresentationModel.ConfigManager, this.PresentationModel);
            }
            else
            {
                InitUDPAnalysisModule();
            }
        }

        /// <summary>
        /// Leaving video tracking unloads that subpage. Leaving an analysis tab applies the
        /// configurator, saves its XML into the setting and destroys it, so edits survive the
        /// rebuild in the next tab.
        /// </summary>
        private void tabVCASettings_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.PrevPage == tabVideoTracking)
            {
                pageVideoTracking1.UnloadData();
            }
            else
            {
                if (udpModule.VCAHandle != 0)
                {
                    UDPAnalysisModule.VCAConf_Apply(udpModule.VCAHandle);
                    SaveVideoAnalysisSetup();

                    UninitUDPAnalysisModule();
                }
            }
        }

        private void tabVCASettings_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

    }
}

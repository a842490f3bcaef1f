/*
 * Runs a backup viewer as a WinForms application context. StartApplication takes the backup file
 * path from a /f or -f command-line argument and reads the map at the end of that file. The map
 * supplies the password, the password rule, the start time, the offset of the first data item and
 * an XML channel table. If the password is not empty, a login popup must return OK before anything
 * else is built. Then a wait form is shown, the local data store and video manager are created,
 * and the main form is shown. The wait form closes when the main form raises FormShowEvent, and
 * closing the main form releases the services and exits the application. The class also serves as
 * the IMCSConnecter handed to the form: data, video and user-settings members come from local
 * objects, while the server-related members throw NotSupportedException.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;

using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;

using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.BackupViewer.Pages;
using Teldalia.Client.BackupViewer.Interface;


namespace Teldalia.Client.BackupViewer
{
    /// <summary>
    /// The instance is both the running ApplicationContext and the connection object, since
    /// Connection returns this, so anything given the connection reads the same file-derived fields
    /// and local services held here.
    /// </summary>
    public class MainContext
        : ApplicationContext
        , IMainContext
        , IMCSConnecter
        , ICmdParam
    {
        #region Fields

        /// <summary>
        /// 기본 Skin 이름
        /// </summary>
        private const string Default_Skin_Name = @"Metropolis Dark";
        
        private MainApp mainApp;
        private MainForm mainForm;

        /// <summary>
        /// Created in CreateCore and disposed and set to null in mainForm_FormClosed. DataStore and
        /// Data return it directly, and UserSettings dereferences it, so UserSettings must only be
        /// read between CreateCore and the form closing.
        /// </summary>
        private LocalDataStore localDataStore;
        private VideoManager videoManager;
        private List<string> cmdArgs;

        /// <summary>
        /// Stays empty unless the backup map is read, and HasPassword compares against
        /// String.Empty, so a missing file or a map without a password skips the login prompt.
        /// </summary>
        private string password = String.Empty;
        private string dataFilePath = String.Empty;
        /// <summary>
        /// Remains DateTime.MinValue when the file is absent, the map cannot be read, or
        /// GetDataStartTime throws.
        /// </summary>
        private DateTime startDateTime = DateTime.MinValue;

        /// <summary>
        /// Stays 0 when the file is not read or the map holds no data items.
        /// </summary>
        private int dataStartPosition;
        /// <summary>
        /// Starts as an empty table, so ChannelMapTable has a value when the file does not carry a
        /// ChannelTable.dat entry.
        /// </summary>
        private ChannelMapTable channelMapTable = new ChannelMapTable();

        /// <summary>
        /// Defaults to 1 and changes only through the FileSystemID setter.
        /// </summary>
        private int fileSystemID = 1;
        private int storageServerID;

        // 대상 장비목록
        private SortedBindingList<Device> targetDevices = new SortedBindingList<Device>();
        private PasswordRuleKind passwordRuleKind;

        /// <summary>
        /// Filled by ReadData. Whether its Read call succeeds decides if any of password, rule,
        /// start time, data offset or channel table is taken from the file.
        /// </summary>
        private Teldalia.Common.UnmanagedLibraries.ExeBackupFileMap exeBackupFileMap = new Teldalia.Common.UnmanagedLibraries.ExeBackupFileMap();

        //splash screen
        private SplashScreenManager splashScreenManager = 
            new SplashScreenManager(null, typeof(WaitForm1), true, true);
        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the application object. No window or service is created until
        /// StartApplication runs.
        /// </summary>
        public MainContext(MainApp _mainApp)
        {
            try
            {
                this.mainApp = _mainApp;                
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }//try - catch
        }//MainContext(.ctor)

        #endregion Constructors


        #region Methods

        /// <summary>
        /// The order matters. ReadData must run before HasPassword, because the password comes from
        /// the file. The login dialog runs before the wait form is shown. Returns false when the
        /// login is not confirmed or when any step throws (the exception is logged), and true once
        /// the main form is shown.
        /// </summary>
        public bool StartApplication(List<string> _cmdArgs)
        {
            try
            {
                //skin(default)
                SkinManager.SetSkin(MainContext.Default_Skin_Name);

                this.cmdArgs = _cmdArgs;

                this.ReadData(this.cmdArgs);

                if (this.HasPassword)
                {
                    if (!this.ShowLoginForm(null))
                        return false;
                }//if
                
                //Show SplashForm
                this.splashScreenManager.ShowWaitForm();

                // Runs before the main form is constructed, so the data store and video manager
                // already exist when the form receives this context.
                this.CreateCore();
                
                this.mainForm = new MainForm(this);
                // The FormClosed handler is what disposes the services and ends the message loop.
                // The FormShowEvent handler closes the wait form opened above.
                this.mainForm.FormClosed += new FormClosedEventHandler(this.mainForm_FormClosed);
                this.mainForm.FormShowEvent += new EventHandler(mainForm_FormShowEvent);
                this.mainForm.Show();
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }//try - catch

            return false;
        }//StartApplication()

        /// <summary>
        /// Builds a popup sized to a login page that is given the expected password. The call
        /// returns true only when the dialog ends with DialogResult.OK. With ControlBox off, the
        /// window has no title-bar close button, so the dialog is left through its own page.
        /// </summary>
        private bool ShowLoginForm(IWin32Window owner)

        {
            PopupForm popupForm = new PopupForm();
            PageLoginPopup pageLogin = new PageLoginPopup(this.Password);

            popupForm.Width = pageLogin.Width;
            popupForm.Height = pageLogin.Height;
            popupForm.TopMost = true;
            popupForm.Text = Teldalia.Client.BackupViewer.Properties.Resources.CheckPassword;
            popupForm.LoadConfigPage(pageLogin);
            popupForm.StartPosition = FormStartPosition.CenterParent;
            popupForm.ShowIcon = true;
            popupForm.ShowInTaskbar = true;
            popupForm.ControlBox = false;
            popupForm.Icon = Teldalia.Client.BackupViewerResources.LocalResources.BackupViewer;

            DialogResult result = 
                popupForm.ShowDialog(owner);

            if (result != DialogResult.OK) 
                return false;

            return true;

        }//ShowLoginForm

        /// <summary>
        /// Each object is created only when its field is null, so a repeated call reuses the
        /// existing store and manager. StartLocalService is called on every call.
        /// </summary>
        private void CreateCore()
        {
            if (this.localDataStore == null)
                this.localDataStore = new LocalDataStore(new LocalDataService());

            if (this.videoManager == null)
                this.videoManager = new VideoManager(this.localDataStore, null, null);

            if (this.videoManager != null)
                this.videoManager.StartLocalService();
        }//CreateCore

        /// <summary>
        /// Form을 모두 Loading 후에 SpashScreen을 종료한다.
        /// </summary>
        private void mainForm_FormShowEvent(object sender, EventArgs e)
        {
            this.splashScreenManager.CloseWaitForm();
        }//MainForm_FormShowEvent

        /// <summary>
        /// Scans the arguments for /f, -f, /F or -F and takes the next argument as the file path.
        /// For example, with {"/f", "backup.exe"} at i=0, dataFilePath becomes "backup.exe", ++i
        /// makes i 1, and the loop's increment ends the scan. A trailing "/f" with no next argument
        /// leaves the path empty. Other switch letters and non-switch arguments are ignored.
        /// </summary>
        private void ReadData(List<string> cmdArgs)
        {
            for (int i = 0; i < cmdArgs.Count; i++)
            {
                string text = cmdArgs[i];

                if (text[0] == '/' || text[0] == '-')
                {
                    if (text.Length >= 2)
                    {
                        try
                        {
                            switch (text[1])
                            {
                                case 'F':
                                case 'f':
                                    // The bounds check keeps a final switch from reading past the
                                    // list, and ++i stops the path itself from being parsed as a
                                    // switch.
                                    if (cmdArgs.Count > i + 1)
                                    {
                                        this.dataFilePath = cmdArgs[i + 1];
                                        ++i;
                                    }
                                    break;

                                default:
                                    break;
                            }//switch
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }//try - catch
                    }//if
                }//endif
            }//for

            // An empty or nonexistent path fails File.Exists, so every file-derived field keeps
            // its default.
            if (File.Exists(this.dataFilePath))
            {
                try
                {
                    using (System.IO.FileStream sourceStream = System.IO.File.Open(this.dataFilePath, System.IO.FileMode.Open,
                        System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                        try
                        {
                            //ExeBackupFileMap을 읽는다.
                            sourceStream.Position = sourceStream.Length;

                            if (this.exeBackupFileMap.Read(sourceStream))
                            {
                                // Only the first data item is used, and its 64-bit position is
                                // cast to int for DataStartPosition.
                                if (this.exeBackupFileMap.DataCount > 0)
                                {
                                    //하나의 데이터만을 보여준다.
                                    this.dataStartPosition = (int)this.exeBackupFileMap.GetDataItem(0).llPosition;  //비디오 데이터 오프셋
                                }

                                this.password = this.exeBackupFileMap.Password;
                                this.passwordRuleKind = this.exeBackupFileMap.PasswordRuleKind;

                                // A failure to read the start time is logged on its own, so the
                                // channel table is still loaded afterwards.
                                try
                                {
                                    startDateTime = this.exeBackupFileMap.GetDataStartTime();
                                }
                                catch (Exception ex)
                                {
                                    LogWriter.WriteLogEntry(ex);
                                }//try - catch

                                // The embedded channel table is found by name in the map. A size
                                // of 0 means there is nothing to load, and the default table is
                                // kept.
                                Teldalia.Common.UnmanagedLibraries.ExeBackupFileMap.FileItem fileItem = this.exeBackupFileMap.GetFileItem("ChannelTable.dat");

                                if (fileItem.dwSize > 0)
                                {
                                    // Seeks to the embedded file's offset and reads dwSize bytes
                                    // into a buffer, which is then parsed from memory.
                                    sourceStream.Position = fileItem.llPosition;

                                    byte[] buffer = new byte[fileItem.dwSize];

                                    sourceStream.Read(buffer, 0, buffer.Length);

                                    using (Stream stream = new MemoryStream(buffer))
                                    {
                                        try
                                        {
                                            stream.Position = 0;

                                            // The bytes are decoded with Encoding.Default, the
                                            // system's active code page on .NET Framework, before
                                            // being handed to the XML deserializer as a string.
                                            using (StreamReader streamReader = new StreamReader(stream, Encoding.Default))
                                            {
                                                try
                                                {
                                                    string xmlString = streamReader.ReadToEnd();

                                                    // On failure only a log entry is written, and
                                                    // channelMapTable keeps whatever value the out
                                                    // parameter assigned.
                                                    if (!Utilities.DeserializeXml<ChannelMapTable>(xmlString, out this.channelMapTable))
                                                    {
                                                        LogWriter.ErrorWrite(this.GetType(), "Can't read '{0}' channel map table.");
                                                    }//if

                                                }
                                                finally
                                                {
                                                    streamReader.Close();
                                                    
                                                }//try - finally
                                            }//using
                                        }//try
                                        finally
                                        {
                                            stream.Close();
                                            
                                        }//try - finally
                                    }//using
                                }//if
                            }//if
                        }//try
                        finally
                        {
                            sourceStream.Close();
                            
                        }//try - finally

                    }//using
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }//try - catch
            }//if
        }//ReadData()

        /// <summary>
        /// Releases resources in a fixed order: the form's presentation model, then the data store,
        /// then the video manager (stopped before it is disposed). Then Application.Exit ends the
        /// message loop. The fields are set to null, so DataStore, Data and VideoManager return
        /// null afterwards.
        /// </summary>
        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.mainForm.PresentationModel != null)
            {
                this.mainForm.PresentationModel.Dispose();
            }//if

            if (this.localDataStore != null)
            {
                this.localDataStore.Dispose();
                this.localDataStore = null;
            }//if

            if (this.videoManager != null)
            {
                this.videoManager.StopLocalService();
                this.videoManager.Dispose();
                this.videoManager = null;
            }//if

            Application.Exit();
        }//MainForm_FormClosed()

        #endregion Methods


        #region Properties
        
        /// <summary>
        /// IMainContext member
        /// </summary>
        public LocalDataStore DataStore
        {
            get { return this.localDataStore; }
            set { this.localDataStore = value; }
        }//DataStore

        /// <summary>
        /// Returns this context, so callers reach the IMCSConnecter members defined further down.
        /// </summary>
        public IMCSConnecter Connection
        {
            get { return this; }
        }//Connection

        public List<string> CmdArgs
        {
            get { return this.cmdArgs; }
        }//CmdArgs

        public string Password
        {
            get { return this.password; }
        }//Password

        public string DataFilePath
        {
            get { return this.dataFilePath; }
        }//DataFilePath

        public int DataStartPosition
        {
            get { return this.dataStartPosition; }
        }//DataStartPosition

        public ChannelMapTable ChannelMapTable
        {
            get { return this.channelMapTable; }
        }//ChannelMapTable

        /// <summary>
        /// True for any password that is not exactly String.Empty. StartApplication uses it to
        /// decide whether to show the login popup.
        /// </summary>
        public bool HasPassword
        {
            get
            { 
                if(this.Password == String.Empty)
                    return false; 
                
                return true;
            }
        }//HasPassword

        /// <summary>
        /// The equality check only skips assigning an identical value. No event is raised either
        /// way, so the setter acts like a plain assignment.
        /// </summary>
        public int FileSystemID
        {
            get { return this.fileSystemID; }
            set
            {
                if (this.fileSystemID != value)
                {
                    this.fileSystemID = value;
                }
            }
        }//FileSystemID


        public int StorageServerID
        {
            get { return this.storageServerID; }
            set
            {
                if (this.storageServerID != value)
                {
                    this.storageServerID = value;
                }
            }
        }//StorageServerID

        // 대상 장비목록
        public SortedBindingList<Device> TargetDevices
        {
            // Replaces the list only when a different reference is supplied. A null value is
            // accepted and stored.
            get { return this.targetDevices; }
            set 
            {
                if(!Object.ReferenceEquals(this.targetDevices, value))
                    this.targetDevices = value;
            }
        }

        public DateTime StartDateTime
        {
            // Set from the backup map in ReadData. The setter, like the others here, raises no
            // change notification.
            get { return startDateTime; }
            set
            {
                if (startDateTime != value)
                {
                    startDateTime = value;
                }
            }
        }

        #endregion Properties


        #region PublicClass members
        //==============================================================
        #region Methods (IMCSConnecter)

        public User User
        {
            // No server connection exists in this context, so server, session and event members
            // throw NotSupportedException. Code given this object as IMCSConnecter must use only
            // Data, VideoManager, UserSettings and ClientApplicationType.
            get { throw new NotSupportedException(); }
        }//User

        public string Host
        {
            get { throw new NotSupportedException(); }
        }

        public int Port
        {
            get { throw new NotSupportedException(); }
        }

        public Server BranelorServerRecord
        {
            get { throw new NotSupportedException(); }
        }//BranelorServerRecord

        public IClientDataService Data
        {
            // The local data store serves as the client data service, so data requests are
            // answered from local data rather than a server.
            get { return this.localDataStore; }
        }//Data

        public Teldalia.Client.Shared.Interfaces.IVideoManager VideoManager
        {
            // Returns the manager built in CreateCore, or null before that call and after the form
            // closes.
            get { return this.videoManager; }
        }//VideoManager

        public SystemSettingsManager SystemSettings
        {
            get { throw new NotSupportedException(); }
        }//SystemSettings

        public UserSettingsManager UserSettings
        {
            // Reads through localDataStore, so it needs CreateCore to have run and the form to
            // still be open.
            get { return this.localDataStore.UserSettings; }
        }//UserSettings

        public ClientApplicationType ClientApplicationType
        {
            // Always reports BackupViewer, whether or not a file was loaded.
            get { return ClientApplicationType.BackupViewer; }
        }//ClientApplicationType

        public bool UseGhostConnection
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }//UseGhostConnection

        public String ChannelPrefix
        {
            get { throw new NotSupportedException(); }
        }//ChannelPrefix

        public IBranelorEventService EventService
        {
            get { throw new NotSupportedException(); }
        }//EventService
        //==============================================================
        public void DefaultSubscribeToEvents(List<Int32> events, bool listenAlarm, bool listenGIS)
        {
            throw new NotSupportedException();
        }//DefaultSubscribeToEvents

        public void DefaultSubscribeToEvents(List<Int32> events, bool listenGIS)
        {
            throw new NotSupportedException();
        }//DefaultSubscribeToEvents

        public void DefaultSubscribeToEvents(bool listenGIS)
        {
            throw new NotSupportedException();
        }//DefaultSubscribeToEvents

        public List<Int32> GetListenEvents()
        {
            throw new NotSupportedException();
        }//GetListenEvents

        public List<Int32> GetListenEvents(List<Int32> additionals)
        {
            throw new NotSupportedException();
        }//GetListenEvents

        public void DefaultSubscribeActionHandler(List<Int32> actions)
        {
            throw new NotSupportedException();
        }//DefaultSubscribeActionHandler

        public void DefaultSubscribeToLogSearch()
        {
            throw new NotSupportedException();
        }//DefaultSubscribeToLogSearch

        public void ConnectToWatchdogService(bool sync)
        {
            throw new NotSupportedException();
        }//ConnectToWatchdogService

        public string GetSessionID()
        {
            throw new NotSupportedException();
        }//GetSessionID

        public void SetUsagePurpose(int usagePurposeID)
        {
            throw new NotSupportedException();
        }//SetUsagePurpose
        //==============================================================

        public event EventHandler<EventFiredArgs> EventFired;

        public event EventHandler<ActionFiredArgs> ActionFired;

        public event EventHandler<GenuineEventArgs> ConnectionLost;

        public event EventHandler ConnectionGhost;

        public event EventHandler ConnectionRestored;

        public event EventHandler<GenuineEventArgs> ConnectionEstablished;

        public event EventHandler DataConnectionLost;

        public event EventHandler DataConnectionRestored;

        public event EventHandler MainDatabaseMirroringError;

        public event EventHandler SubDatabaseMirroringError;

        public event EventHandler<NotifyEventArgs> NotifyEventFired;

        public event EventHandler<GISActionEventArgs> GISActionEvent;

        public event EventHandler<TransferEventInstanceEventArgs> TransferAlarmEvent;

        public event EventHandler<RemoteLogOffArgs> RequestRemoteLogOff;

        #endregion Methods

        #endregion PublicClass members
        //==============================================================

        public Teldalia.Common.UnmanagedLibraries.ExeBackupFileMap ExeBackupFileMap
        {
            // Exposes the map read from the backup file, so other code can reach data items and
            // embedded files beyond the first data offset.
            get { return this.exeBackupFileMap; }
        }//ExeBackupFileMap

        /// <summary>
        /// The rule kind read from the map, or the enum's default value when the file was not read.
        /// </summary>
        public Teldalia.Common.Generic.PasswordRuleKind PasswordType
        {
            get { return this.passwordRuleKind; }
        }
    }//MainContext
}//Teldalia.Client.BackupViewer

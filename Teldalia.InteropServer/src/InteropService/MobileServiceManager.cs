/*
 * Keeps mobile SmartPolice users in step with alarm actions and events raised by a
 * RemoteServiceAdapter. One lazily created instance, reached through the static methods,
 * subscribes to the adapter's ActionFired and EventFired in init and starts four worker threads.
 * Handlers only append to locked lists and set an AutoResetEvent, and each worker drains up to 100
 * items per wake. Actions become base64 XML messages sent to the user's open sessions, or a push
 * over HTTP when no session exists; events either broadcast a push or record the event log on the
 * user. Other workers reconcile connection flags with open sessions and delete recognition JPEG
 * files.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.InteropServer.Data;
using Teldalia.InteropServer.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Actions;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Teldalia.Stream.Rtsp.Server;
using Teldalia.Common.Client;
using Teldalia.InteropServer.Properties;
using Teldalia.InteropServer.Security;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// Instances are built only by the Internal getter, so all work runs on the single shared
    /// instance held in the static field.
    /// </summary>
    public class MobileServiceManager : IDisposable
    {
        #region Delegates

        #endregion

        #region Private classes

        #endregion

        #region Factory Helper methods

        /// <summary>
        /// Releases the default instance.
        /// </summary>
        public static void DisposeDefault()
        {
            // When no instance exists this does nothing; otherwise Dispose runs and the reference
            // is cleared, so the next static call builds a fresh instance with no adapter bound.
            if (mobileServiceManager == null)
            {
                return;
            }

            mobileServiceManager.Dispose();
            mobileServiceManager = null;
        }

        #endregion

        #region Class Data

        /// <summary>
        /// Shared instance: null until Internal first runs and null again after Dispose.
        /// IsInitialized reads it without creating it.
        /// </summary>
        private static MobileServiceManager mobileServiceManager;
        /// <summary>
        /// Set by init and cleared by Uninit. DataStore and IsInitialized are derived from it, so a
        /// null adapter means no data store and not initialized.
        /// </summary>
        private RemoteServiceAdapter _remoteAdapter;

        private Thread _threadActionFired;
        /// <summary>
        /// Filled by actionHandler_ActionFired on the adapter's thread and drained by
        /// ProcessActionFired on the worker; every access there holds a lock on the list itself.
        /// </summary>
        private List<ActionFiredArgs> _lstActionFired = new List<ActionFiredArgs>();
        /// <summary>
        /// Set after each enqueue and by Uninit. As an AutoResetEvent, one Set releases one wait,
        /// so several enqueues made before the worker waits again produce a single wake.
        /// </summary>
        private AutoResetEvent _actionFiredEventSignal = new AutoResetEvent(false);
        private ManualResetEvent _actionFiredTerminate = new ManualResetEvent(false);
        /// <summary>
        /// Wait timeout in milliseconds. On timeout the worker only rechecks its terminate event
        /// and processes nothing.
        /// </summary>
        private int _actionSignalTime = 5000;
        /// <summary>
        /// Batch size. A pass takes at most this many items, so with 250 queued a pass takes 100
        /// and leaves 150 at the head of the list.
        /// </summary>
        private int _actionReadCount = 100;

        private Thread _threadEventFired;
        /// <summary>
        /// Same queue, signal, timeout and batch scheme as the action fields, fed by
        /// eventReceiver_EventFired and drained by ProcessEventFired.
        /// </summary>
        private List<EventFiredArgs> _lstEventFired = new List<EventFiredArgs>();
        private AutoResetEvent _eventFiredEventSignal = new AutoResetEvent(false);
        private ManualResetEvent _eventFiredTerminate = new ManualResetEvent(false);
        private int _eventSignalTime = 5000;
        private int _eventReadCount = 100;

        private Thread _threadLoginCheck;
        private AutoResetEvent _loginCheckEventSignal = new AutoResetEvent(false);
        private ManualResetEvent _loginCheckTerminate = new ManualResetEvent(false);
        /// <summary>
        /// Login reconciliation interval in milliseconds. The check runs after every wait, whether
        /// it ended by a signal or by this 30 s timeout.
        /// </summary>
        private int _loginCheckSignalTime = 30000;

        private Thread _threadDeleteImageFile;
        private AutoResetEvent _DeleteImageFileEventSignal = new AutoResetEvent(false);
        private ManualResetEvent _DeleteImageFileTerminate = new ManualResetEvent(false);
        /// <summary>
        /// Event log IDs whose recognition images should be deleted. AddDeleteImage fills it, and
        /// the delete worker drains up to _DeleteReadCount at a time under a lock on this list.
        /// </summary>
        private List<int> _lstDeleteImage = new List<int>();
        private int _DeleteReadCount = 100;
        /// <summary>
        /// 600000 ms is 10 minutes. When a whole wait passes without a signal, the worker runs the
        /// age sweep with a 600 s threshold instead of reading the queue.
        /// </summary>
        private int _DeleteImageEventTime = 600000;
        #endregion

        #region Class Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="MobileServiceManager"/> class.
        /// </summary>
        private MobileServiceManager()
        {
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clears only the static reference. Adapter subscriptions, worker threads and wait handles
        /// are left as they are; Uninit is what detaches the handlers and signals the workers.
        /// </summary>
        public void Dispose()
        {
            if (mobileServiceManager != null)
            {
                mobileServiceManager = null;
            }
        }

        #endregion

        #region Class Static Methods

        /// <summary>
        /// Creates the instance if needed and binds it to adapter. The adapter must be non-null,
        /// because init dereferences it at once.
        /// </summary>
        public static void Initialize(RemoteServiceAdapter adapter)
        {
            Internal.init(adapter);
        }

        public static void UnInitialize()
        {
            Internal.Uninit();
        }

        public static void AddDeleteImageSet(int eventLogID)
        {
            Internal.AddDeleteImage(eventLogID);
        }

        public static void SetLoginStatusChange(Guid imspSessionID, User loginUser, bool isConnected)
        {
            Internal.LoginStatusChange(imspSessionID, loginUser, isConnected);
        }

        /// <summary>
        /// Creates the instance on first access, with no lock. Every static entry point goes
        /// through here, so even UnInitialize creates an instance when none exists.
        /// </summary>
        protected static MobileServiceManager Internal
        {
            get
            {
                if (mobileServiceManager == null)
                {
                    mobileServiceManager = new MobileServiceManager();
                }

                return mobileServiceManager;
            }
        }

        /// <summary>
        /// True only when an instance exists and init has stored an adapter that Uninit has not yet
        /// cleared. Reading it never creates the instance.
        /// </summary>
        public static bool IsInitialized
        {
            get
            {
                if (mobileServiceManager == null) return false;
                return mobileServiceManager._remoteAdapter != null;
            }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Null whenever no adapter is bound; Uninit uses this as its not-initialized test. The
        /// other callers assume a bound adapter.
        /// </summary>
        protected IDataStore DataStore
        {
            get
            {
                if (_remoteAdapter != null)
                    return _remoteAdapter.DataStore;
                return null;
            }
        }

        private void init(RemoteServiceAdapter adapter)
        {
            _remoteAdapter = adapter;

            // Removing before adding leaves exactly one subscription even when init runs twice,
            // because delegates for the same instance method on the same object compare equal.
            _remoteAdapter.ActionFired -= new EventHandler<ActionFiredArgs>(actionHandler_ActionFired);
            _remoteAdapter.ActionFired += new EventHandler<ActionFiredArgs>(actionHandler_ActionFired);

            _remoteAdapter.EventFired -= new EventHandler<EventFiredArgs>(eventReceiver_EventFired);
            _remoteAdapter.EventFired += new EventHandler<EventFiredArgs>(eventReceiver_EventFired);

            // An earlier Uninit left the terminate events set; new workers would end at once.
            _actionFiredTerminate.Reset();
            _eventFiredTerminate.Reset();
            _loginCheckTerminate.Reset();
            _DeleteImageFileTerminate.Reset();

            // Each Start method returns early while its thread field is non-null, so a repeated
            // init does not start a second copy of a worker.
            StartThreadActionFired();
            StartEventFireThread();
            StartThreadLoginCheck();
            StartThreadDeleteImageFile();
        }

        /// <summary>
        /// Returns at once when no adapter is bound, so calling it before init, or twice in a row,
        /// changes nothing.
        /// </summary>
        private void Uninit()
        {
            if (DataStore == null) return;

            SortedBindingList<SmartPolice> _lstSmartPolice = DataStore.GetEntityList<SmartPolice>();

            // Every user still flagged connected is marked offline, with its event log and device
            // IDs set to -1, and is saved when the store is a ServerDataStore. Users already
            // offline keep their values.
            foreach (SmartPolice user in _lstSmartPolice)
            {
                if (user.IsConnected)
                {
                    user.IsConnected = false;
                    user.EventLogID = -1;
                    user.DeviceID = -1;

                    if (DataStore is ServerDataStore)
                        ((ServerDataStore)DataStore).UpdateCustomField(user);
                }
            }

            // Handlers are detached before the workers are stopped, so no new items land in the
            // lists that are cleared below.
            if (_remoteAdapter != null)
            {
                _remoteAdapter.ActionFired -= new EventHandler<ActionFiredArgs>(actionHandler_ActionFired);
                _remoteAdapter.EventFired -= new EventHandler<EventFiredArgs>(eventReceiver_EventFired);
                _remoteAdapter = null;
            }

            if (_actionFiredEventSignal != null)
            {
                // Setting the wake signal makes the worker's timed WaitOne return early, and
                // setting terminate makes its WaitOne(1) check succeed, so the loop returns.
                // Clearing the list drops items not yet processed. Nulling the thread field lets a
                // later init start a new worker.
                _actionFiredEventSignal.Set();
                _actionFiredTerminate.Set();
                _actionFiredTerminate.WaitOne();
                _lstActionFired.Clear();
                _threadActionFired = null;
            }

            if (_eventFiredEventSignal != null)
            {
                _eventFiredEventSignal.Set();
                _eventFiredTerminate.Set();
                _eventFiredTerminate.WaitOne();
                _lstEventFired.Clear();
                _threadEventFired = null;
            }

            if (_loginCheckEventSignal != null)
            {
                _loginCheckEventSignal.Set();
                _loginCheckTerminate.Set();
                _loginCheckTerminate.WaitOne();
                _threadLoginCheck = null;
            }

            if (_DeleteImageFileEventSignal != null)
            {
                _DeleteImageFileEventSignal.Set();
                _DeleteImageFileTerminate.Set();
                _DeleteImageFileTerminate.WaitOne();
                _threadDeleteImageFile = null;
            }
        }

        private void StartThreadActionFired()
        {
            if (_threadActionFired != null)
            {
                return;
            }

            // A new Thread leaves IsBackground false, so these workers keep the process running
            // until their loops return through the terminate events that Uninit sets.
            _threadActionFired = new Thread(ThreadActionFired);
            _threadActionFired.Priority = ThreadPriority.AboveNormal;
            _threadActionFired.Name = "ThreadActionFired";
            _threadActionFired.Start();
        }

        private void StartEventFireThread()
        {
            if (_threadEventFired != null)
            {
                return;
            }

            _threadEventFired = new Thread(ThreadEventFired);
            _threadEventFired.Priority = ThreadPriority.AboveNormal;
            _threadEventFired.Name = "ThreadEventFired";
            _threadEventFired.Start();
        }

        private void StartThreadLoginCheck()
        {
            if (_threadLoginCheck != null)
            {
                return;
            }

            _threadLoginCheck = new Thread(ThreadLoginCheck);
            _threadLoginCheck.Priority = ThreadPriority.AboveNormal;
            _threadLoginCheck.Name = "ThreadLoginCheck";
            _threadLoginCheck.Start();
        }

        private void StartThreadDeleteImageFile()
        {
            if (_threadDeleteImageFile != null)
            {
                return;
            }

            _threadDeleteImageFile = new Thread(ThreadDeleteImageFile);
            _threadDeleteImageFile.Priority = ThreadPriority.AboveNormal;
            _threadDeleteImageFile.Name = "ThreadDeleteImageFile";
            _threadDeleteImageFile.Start();
        }

        /// <summary>
        /// Wakes on a Set or after _actionSignalTime. Terminate is checked first, so a stop request
        /// wins over a pending batch, and ProcessActionFired runs only after a real signal.
        /// </summary>
        private void ThreadActionFired()
        {
            while (true)
            {
                bool isSignalSent = _actionFiredEventSignal.WaitOne(_actionSignalTime);

                if (_actionFiredTerminate.WaitOne(1))
                {
                    return;
                }

                if (isSignalSent)
                {
                    ProcessActionFired();
                }
            }
        }

        /// <summary>
        /// Same loop as ThreadActionFired, running ProcessEventFired only after a real signal.
        /// </summary>
        private void ThreadEventFired()
        {
            while (true)
            {
                bool isSignalSent = _eventFiredEventSignal.WaitOne(_eventSignalTime);

                if (_eventFiredTerminate.WaitOne(1))
                {
                    return;
                }

                if (isSignalSent)
                {
                    ProcessEventFired();
                }
            }
        }

        /// <summary>
        /// Runs ProcessLoginCheck after every wake, including the 30 s timeout, so reconciliation
        /// is periodic. Exceptions are logged by message and the loop carries on.
        /// </summary>
        private void ThreadLoginCheck()
        {
            while (true)
            {
                _loginCheckEventSignal.WaitOne(_loginCheckSignalTime);

                if (_eventFiredTerminate.WaitOne(1))
                {
                    return;
                }

                try
                {
                    ProcessLoginCheck();
                }
                catch (Exception ex)
                {
                    LogWriter.ErrorWrite("ThreadLoginCheck(ex:{0}).", ex.Message);
                }
            }
        }

        /// <summary>
        /// A signalled wake deletes images for the queued event log IDs. A timed-out wake deletes
        /// JPEG files that have gone unused for 600 s, so the age sweep runs only when a full 10
        /// minutes pass with no AddDeleteImage call. Failures are logged and the loop continues.
        /// </summary>
        private void ThreadDeleteImageFile()
        {
            while (true)
            {
                bool isSignalSent = _DeleteImageFileEventSignal.WaitOne(_DeleteImageEventTime);

                if (_DeleteImageFileTerminate == null)
                    return;

                if (_DeleteImageFileTerminate.WaitOne(1))
                {
                    return;
                }

                if (isSignalSent)
                {
                    try
                    {
                        ProcessDeleteImageFile();
                    }
                    catch (Exception ex)
                    {
                        LogWriter.ErrorWrite("ThreadDeleteImageFile(ex:{0}).", ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        ProcessDeleteImageFile(600);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.ErrorWrite("ThreadDeleteImageFile(ex:{0}).", ex.Message);
                    }
                }
            }
        }

        private void ProcessDeleteImageFile()
        {
            string strImageDir = Path.Combine(Settings.Default.DefaultWebServerDir, "Recognition");
            // If the Recognition folder is missing, the method returns before dequeuing, so the
            // IDs stay queued for a later pass.
            if (Directory.Exists(strImageDir))
            {
                IEnumerable actEventLogIDList;
                int nReadencue = 0;

                lock (_lstDeleteImage)
                {
                    if (_lstDeleteImage.Count <= 0)
                    {
                        return;
                    }

                    // Up to 100 IDs are copied from the head and removed while the lock is held.
                    // The file work then runs without the lock, so new IDs can be added meanwhile.
                    nReadencue = Math.Min(_lstDeleteImage.Count, _DeleteReadCount);
                    actEventLogIDList = _lstDeleteImage.GetRange(0, nReadencue);
                    _lstDeleteImage.RemoveRange(0, nReadencue);
                }

                foreach (int iEventLog in actEventLogIDList)
                {
                    // The search pattern is the event log ID plus .jpg. For example, ID 4521 gives
                    // 4521.jpg, matched in the folder and all its subfolders. Every match is
                    // deleted, and a failed delete is logged without stopping the rest.
                    string strFindPatternFile = string.Format(iEventLog.ToString() + ".jpg").Trim();

                    DirectoryInfo dirInfo = new DirectoryInfo(strImageDir);
                    foreach (FileInfo file in dirInfo.GetFiles(strFindPatternFile, SearchOption.AllDirectories))
                    {
                        try
                        {
                            File.Delete(file.FullName);
                        }
                        catch (Exception exp)
                        {
                            LogWriter.ErrorWrite("Error occured when delete renamed file. the error is {0}", exp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Age sweep: deletes every .jpg under the Recognition folder whose last access is at least
        /// deleteFileTimeSec seconds before the sweep's start time. With 600, a file last accessed
        /// 660 s earlier is deleted and one accessed 540 s earlier is kept.
        /// </summary>
        private void ProcessDeleteImageFile(int deleteFileTimeSec)
        {
            string strImageDir = Path.Combine(Settings.Default.DefaultWebServerDir, "Recognition");
            if (Directory.Exists(strImageDir))
            {
                DateTime dtNow = DateTime.Now;
                DirectoryInfo dirInfo = new DirectoryInfo(strImageDir);

                foreach (FileInfo file in dirInfo.GetFiles("*.jpg", SearchOption.AllDirectories))
                {
                    try
                    {
                        TimeSpan ts = dtNow - file.LastAccessTime;
                        if (ts.TotalSeconds >= deleteFileTimeSec)
                        {
                            File.Delete(file.FullName);
                        }
                    }
                    catch (Exception exp)
                    {
                        LogWriter.ErrorWrite("Error occured when delete renamed file. the error is {0}", exp);
                    }
                }

                dirInfo.GetDirectories();

                // Each direct subfolder with no files anywhere in its tree is then removed,
                // together with its empty nested folders. A folder holding any file, of any
                // extension, is kept.
                foreach (DirectoryInfo subdir in dirInfo.GetDirectories())
                {
                    try
                    {
                        if( subdir.GetFiles("*.*",SearchOption.AllDirectories).Length == 0 )
                            subdir.Delete(true);
                    }
                    catch (Exception exp)
                    {
                        LogWriter.ErrorWrite("Error occured when delete renamed file. the error is {0}", exp);
                    }
                }
           }
        }

        /// <summary>
        /// The ID is appended under the list lock and the signal is set after the lock is released.
        /// Duplicates are not filtered; a repeated ID just finds no file on its later search.
        /// </summary>
        private void AddDeleteImage(int eventLogID)
        {
            lock (_lstDeleteImage)
            {
                _lstDeleteImage.Add(eventLogID);
            }
            _DeleteImageFileEventSignal.Set();
        }

        /// <summary>
        /// Applies a session login or logout to the matching SmartPolice entity. The flag is
        /// changed and saved only when the entity exists and its flag differs, so repeated notices
        /// with the same state write nothing. A logout also resets ProgressType to None before
        /// saving. Any exception is swallowed.
        /// </summary>
        private void LoginStatusChange(Guid imspSessionID, User logionUser, bool isConnect)
        {
            if (_remoteAdapter.IsConnected == false) return;

            try
            {
                SmartPolice _smartPolice = GetSmartPolice(logionUser.UserID);
                if ((_smartPolice != null) && (_smartPolice.IsConnected != isConnect))
                {
                    _smartPolice.IsConnected = isConnect;
                    
                    if (DataStore is ServerDataStore)
                    {
                        if (_smartPolice.IsConnected == false)
                        {
                            _smartPolice.ProgressType = SmartPolice.SmartPoliceProgressType.None;
                        }
                        ((ServerDataStore)DataStore).UpdateCustomField(_smartPolice);
                    }
                }

                // A disconnect removes the stream search tied to the IMSP session ID, even when no
                // entity matched or the flag was already false.
                if (isConnect == false)
                {
                    RTSPServerManager.Instance.RemoveStreamSearch(imspSessionID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reconciles each SmartPolice entity's IsConnected flag with the open sessions. A user
        /// counts as logged in when some session has a login user whose ID equals the entity's
        /// UserID and a current host whose type name is the SmartPolice client type.
        /// </summary>
        private void ProcessLoginCheck()
        {
            if (_remoteAdapter.IsConnected == false) return;

            List<SessionInfo> lstsession = SessionManager.GetSessions();
            SortedBindingList<SmartPolice> _lstSmartPolice = DataStore.GetEntityList<SmartPolice>();

            foreach (SmartPolice user in _lstSmartPolice)
            {
                bool isLogin = false;
                foreach (SessionInfo session in lstsession)
                {
                    if (session.Protocol.LoginUser == null) continue;
                    if (session.Protocol.CurrentHost == null) continue;

                    if ((user.UserID == session.Protocol.LoginUser.ID) &&
                    (session.Protocol.CurrentHost.HostTypeName == ClientApplicationType.SmartPolice.ToString()))
                    {
                        // Only an offline-to-online change is written, so a user already flagged
                        // connected causes no store update on each 30 s pass.
                        if (user.IsConnected == false)
                        {
                            user.IsConnected = true;
                            if (DataStore is ServerDataStore)
                                ((ServerDataStore)DataStore).UpdateCustomField(user);
                        }

                        isLogin = true;
                    }    
                }

                // This covers users with no matching session whose flag is still set. The flag is
                // cleared; for a ServerDataStore, progress is also reset and the live stream for
                // the user's camera device is removed before saving.
                if ((isLogin == false) && (user.IsConnected == true))
                {
                    user.IsConnected = false;

                    if (DataStore is ServerDataStore)
                    {
                        user.ProgressType = SmartPolice.SmartPoliceProgressType.None;
                        if (user.Camera != null)
                        {
                            RTSPServerManager.Instance.RemoveDeviceID(0, user.Camera.DeviceID);
                        }
                        ((ServerDataStore)DataStore).UpdateCustomField(user);
                    }
                }
            }
        }

        private void ProcessActionFired()
        {
            IEnumerable actLogList;

            int nReadencue = 0;

            lock (_lstActionFired)
            {
                if (_lstActionFired.Count <= 0)
                {
                    return;
                }

                // Takes at most _actionReadCount actions from the head under the lock, then builds
                // and sends them without holding it.
                nReadencue = Math.Min(_lstActionFired.Count, _actionReadCount);
                actLogList = _lstActionFired.GetRange(0, nReadencue);
                _lstActionFired.RemoveRange(0, nReadencue);
            }

            foreach (ActionFiredArgs info in actLogList)
            {
                string targetAddress = string.Empty;
                IMSPCommandType cmdType = IMSPCommandType.Undefined;
                string strNotificationMessage = string.Empty;
              
                // Sessions are fetched again for each action, so a session opened while earlier
                // items were handled is included.
                List<SessionInfo> lstsession = SessionManager.GetSessions();
                bool isCommnucated = false;

                foreach (SessionInfo session in lstsession)
                {
                    try
                    {
                        #region Load session profile & NULL check
                        if (session.Protocol.LoginUser == null) continue;
                        if (session.Protocol.CurrentHost == null) continue;

                        if (session.Protocol.CurrentHost.HostTypeName != ClientApplicationType.SmartPolice.ToString()) continue;
                        #endregion

                        // Each SmartPolice session of the action's target user gets its own
                        // MakeContentsCommand call with that session, so the builder's side
                        // effects, such as stream registration and entity saves, run once per
                        // matching session. Only the assign builder writes targetAddress, and only
                        // the assign and close paths write cmdType; otherwise the values reset
                        // just above are what gets sent.
                        if (session.Protocol.LoginUser.UserID == info.ActionItem.UserID)
                        {
                            SmartPolice _polUser = GetSmartPolice(info.ActionItem.UserID);
                            if (_polUser == null)
                                continue;

                            targetAddress = string.Empty;
                            cmdType = IMSPCommandType.Undefined;
                            strNotificationMessage = MakeContentsCommand(info, ref targetAddress, ref cmdType, session);

                            session.Protocol.TransferAlarmAddress = targetAddress;
                            session.Protocol.OnObjectSender(strNotificationMessage, IMSObjectSenderType.eGenelXMLType, cmdType);

                            // Set only after the send returns without throwing. A failure is
                            // logged and the next session is tried.
                            isCommnucated = true;
                        }
                    }
                    catch (System.Exception err)
                    {
                        LogWriter.ErrorWrite("OnObjectSender(ex:{0}).", err.Message);
                    }
                }

                // Push fallback when no session was reached. The user needs an entity with a
                // MobileProjectKey, and the message is built with a null session, so
                // RequestSearchVideo always yields empty here and sends no push.
                if (isCommnucated == false)
                {
                    SmartPolice _polUser = GetSmartPolice(info.ActionItem.UserID);
                    if ((_polUser == null) || (_polUser.MobileProjectKey == String.Empty))
                        continue;

                    targetAddress = string.Empty;
                    cmdType = IMSPCommandType.Undefined;
                    strNotificationMessage = MakeContentsCommand(info, ref targetAddress, ref cmdType, null);
                    if (strNotificationMessage == string.Empty)
                        continue;

                    // ProgressType is read after MakeContentsCommand has run, and the ignore and
                    // close builders set it to None. So an IgnoreAlarm updates the entity but
                    // sends no push, while an assign for a user in Assigned or Complete does send
                    // one.
                    if (_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.None) continue;

                    // The push carries only the source event type. The built XML serves just as a
                    // go or no-go check.
                    SendPushNotify(_polUser.MobileProjectKey, info.ActionMessage.SourceEventMessage.EventType);
                }
            }
        }

        /// <summary>
        /// Linear scan of the full SmartPolice list. Returns the first entity with the given
        /// UserID, or null when none matches.
        /// </summary>
        private SmartPolice GetSmartPolice(int userID)
        {
            SortedBindingList<SmartPolice> _lstSmartPolice = DataStore.GetEntityList<SmartPolice>();
            foreach (SmartPolice user in _lstSmartPolice)
            {
                if (user.UserID == userID)
                {
                    return user;
                }
            }

            return null;
        }

        /// <summary>
        /// Sends one push to each SmartPolice entity that has a MobileProjectKey and IsSmartPolice
        /// set. The sends run on a BackgroundWorker, so the event worker returns without waiting
        /// for the HTTP calls. The worker is disposed right after starting, and no completion
        /// handler is attached.
        /// </summary>
        private void ProcessPushNotify(EventTypeEnum eventType)
        {
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.WorkerReportsProgress = false;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    SortedBindingList<SmartPolice> _lstSmartPolice = DataStore.GetEntityList<SmartPolice>();
                    foreach (SmartPolice user in _lstSmartPolice)
                    {
                        if (String.IsNullOrEmpty(user.MobileProjectKey) == false)
                        {
                            if (user.IsSmartPolice)
                            {
                                SendPushNotify(user.MobileProjectKey, eventType);
                            }
                        }
                    }
                };

                worker.RunWorkerAsync();
            }
        }

        private void ProcessEventFired()
        {
            IEnumerable actLogList;

            int nReadencue = 0;

            lock (_lstEventFired)
            {
                if (_lstEventFired.Count <= 0)
                {
                    return;
                }

                nReadencue = Math.Min(_lstEventFired.Count, _eventReadCount);
                actLogList = _lstEventFired.GetRange(0, nReadencue);
                _lstEventFired.RemoveRange(0, nReadencue);
            }

            foreach (EventFiredArgs info in actLogList)
            {
                // OBSTACLE_DETECTION is broadcast to all SmartPolice users. The handler queues
                // only this type and ROAMING_ALARM, so the session path below handles
                // ROAMING_ALARM.
                if (info.EventInstance.EventType == EventTypeEnum.OBSTACLE_DETECTION)
                {
                    ProcessPushNotify(info.EventInstance.EventType);
                    continue;
                }

                List<SessionInfo> lstsession = SessionManager.GetSessions();
                foreach (SessionInfo session in lstsession)
                {
                    try
                    {
                        #region Load session profile & NULL check
                        if (session.Protocol.LoginUser == null) continue;
                        if (session.Protocol.CurrentHost == null) continue;

                        if (session.Protocol.CurrentHost.HostTypeName != ClientApplicationType.SmartPolice.ToString()) continue;
                        #endregion

                        // For each SmartPolice session of the event's user, the event log XML is
                        // deserialized. When its own EventLogID is 0, the stored event log's ID is
                        // written to the user entity and saved. For example, entity ID 812 with
                        // XML EventLogID 0 sets the user's EventLogID to 812, once per matching
                        // session.
                        if (session.Protocol.LoginUser.UserID == info.EventInstance.UserID)
                        {
                            IMSPEventLogXML imspEventLogXML;
                            Utilities.DeserializeXml<IMSPEventLogXML>(info.EventInstance.EventLog.EventLogXml, out imspEventLogXML);

                            if (imspEventLogXML.EventLogID == 0)
                            {
                                SmartPolice _polUser = GetSmartPolice(info.EventInstance.UserID);
                                if (_polUser == null)
                                    continue;

                                _polUser.EventLogID = info.EventInstance.EventLog.ID;
                                if (DataStore is ServerDataStore)
                                    ((ServerDataStore)DataStore).UpdateCustomField(_polUser);
                            }
                        }
                    }
                    catch (System.Exception err)
                    {
                        LogWriter.ErrorWrite("ProcessEventFired(ex:{0}", err.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Filters and dispatches alarm actions. It returns empty unless the action is an
        /// AssignAlarm, the adapter is connected, and the behavior XML deserializes to an
        /// ActionAssignAlarm addressed to a SmartPolice user. AssignAlarm and SolveWithAssign share
        /// the assign builder; ResolveAlarm and SolveWithoutAssign share the close builder;
        /// IgnoreAlarm and RequestSearchVideo have their own. Other command types, and builder
        /// exceptions (which are logged), give empty.
        /// </summary>
        private string MakeContentsCommand(ActionFiredArgs e, ref string targetAddress, ref IMSPCommandType cmdType, SessionInfo session)
        {
            if ((e.ActionItem.ActionTypeEnum != ActionTypeEnum.AssignAlarm) || (_remoteAdapter.IsConnected == false))
                return string.Empty;

            try
            {
                if (string.IsNullOrEmpty(e.ActionItem.ActionBehaviorXml)) return string.Empty;

                ActionAssignAlarm assignAlarm = null;
                Utilities.DeserializeXml<ActionAssignAlarm>(e.ActionItem.ActionBehaviorXml, out assignAlarm);
                if (assignAlarm == null) return string.Empty;

                if (assignAlarm.ToUser.UserType != ActionAssignAlarm.ActionAssignUserType.SmartPolice)
                    return string.Empty;

                LogWriter.WriteLogEntry(string.Format("RemoteAdapter_ActionFired = {0}", assignAlarm.CommandType.ToString()));
                if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.AssignAlarm)
                {
                    return MakeContentsCommandAssignAlarm(e, assignAlarm, ref targetAddress, ref cmdType);
                }
                else if ((assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.ResolveAlarm) ||
                    (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.SolveWithoutAssign))
                {
                    return MakeContentsCommandResolveUnsolveAlarm(e, assignAlarm, ref targetAddress, ref cmdType);
                }
                else if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.IgnoreAlarm)
                {
                    return MakeContentsCommandIgnoreAlarm(e, assignAlarm, ref targetAddress, ref cmdType);
                }
                else if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.SolveWithAssign)
                {
                    return MakeContentsCommandAssignAlarm(e, assignAlarm, ref targetAddress, ref cmdType);
                }
                else if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.RequestSearchVideo)
                {
                    return MakeContentsCommandRequestSearchVideo(e, assignAlarm, ref targetAddress, ref cmdType, session);
                }
            }
            catch (Exception exp)
            {
                LogWriter.WriteLogEntry(exp);
            }

            return String.Empty;
        }

        /// <summary>
        /// Serializes one of four IMSP payload types as base64 UTF-8 XML. Types are compared
        /// exactly, so a subclass or any other type gives an empty string. A null info throws
        /// inside the try, is logged, and also gives empty.
        /// </summary>
        private string MakeContentsNotificationMessage(object info, IMSPCommandType cmdType)
        {
            string result = string.Empty;

            try
            {
                if (info.GetType() == typeof(IMSPResponseSmartAlarm))
                {
                    result = MakeContents<IMSPResponseSmartAlarm>((IMSPResponseSmartAlarm)info, IMSPConentEncodingType.UTF8);
                }
                else if (info.GetType() == typeof(IMSPCloseSmartAlarm))
                {
                    result = MakeContents<IMSPCloseSmartAlarm>((IMSPCloseSmartAlarm)info, IMSPConentEncodingType.UTF8);
                }
                else if (info.GetType() == typeof(IMSPCompletedSmartAlarm))
                {
                    result = MakeContents<IMSPCompletedSmartAlarm>((IMSPCompletedSmartAlarm)info, IMSPConentEncodingType.UTF8);
                }
                else if (info.GetType() == typeof(IMSPIgnoreAlarm))
                {
                    result = MakeContents<IMSPIgnoreAlarm>((IMSPIgnoreAlarm)info, IMSPConentEncodingType.UTF8);
                }
            }
            catch (Exception exp)
            {
                LogWriter.ErrorWrite("Application Info Notify error. The error is : {0}", exp);
            }

            return result;
        }

        /// <summary>
        /// Returns empty when XML serialization fails. DEFAULT yields the XML text as is. UTF8
        /// yields base64 of its UTF-8 bytes, so the text &lt;a/&gt; becomes PGEvPg==. Any other
        /// encoding value falls through to the raw XML.
        /// </summary>
        public static string MakeContents<T>(T content, IMSPConentEncodingType encodingType) where T : class
        {

            string strContent = string.Empty;
            if (Utilities.SerializeXml<T>(content, out strContent) == false)
            {
                return string.Empty;
            }

            switch (encodingType)
            {
                case IMSPConentEncodingType.DEFAULT:
                    return strContent;

                case IMSPConentEncodingType.UTF8:
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(strContent));
            }

            return strContent;
        }

        /// <summary>
        /// Answers a video search request for the user named by the action. It needs both a session
        /// and the Device stored on the user. It registers an RTSP stream search over the user's
        /// RecordStartTime to RecordEndTime, then returns the reply with the returned ID as
        /// MediaURL. Without a session or device, or on a logged exception, it returns empty and
        /// writes neither ref argument.
        /// </summary>
        private string MakeContentsCommandRequestSearchVideo(ActionFiredArgs e, ActionAssignAlarm assignAlarm, ref string targetAddress, ref IMSPCommandType cmdType, SessionInfo session)
        {
            SmartPolice _polUser = GetSmartPolice(e.ActionItem.UserID);
            if (_polUser == null)
                return string.Empty;

            try
            {
                string requestSessionID = string.Empty;
                int smartSearchSessionID = 0;

                Device device = null;
                device = DataStore.FindEntityByID<Device>(_polUser.DeviceID);

                if (session != null && device != null)
                {
                    requestSessionID = RTSPServerManager.Instance.AddStreamSearch(_polUser.UserID, _polUser.DeviceID,
                        _polUser.RecordStartTime, _polUser.RecordEndTime, session, ref smartSearchSessionID);
                    IMSPResponseSmartAlarm responseReq = new IMSPResponseSmartAlarm();
                    responseReq.DeviceID = _polUser.DeviceID;
                    responseReq.MediaURL = requestSessionID;
                    responseReq.DeviceName = device.DeviceName;
                    responseReq.SearchSessionID = smartSearchSessionID;

                    return MakeContentsNotificationMessage(responseReq, IMSPCommandType.ResponseSmartAlarm);
                }
            }
            catch (Exception exp)
            {
                LogWriter.InfoWrite(string.Format("MakeContentsCommandRequestSearchVideo (Ex:{0})", exp.Message));
                return string.Empty;
            }

            return String.Empty;
        }

        private string MakeContentsCommandAssignAlarm(ActionFiredArgs e, ActionAssignAlarm assignAlarm, ref string targetAddress, ref IMSPCommandType cmdType)
        {
            SmartPolice _polUser = GetSmartPolice(e.ActionItem.UserID);
            if (_polUser == null)
                return String.Empty;

            // The reply address is the sender's session ID. It is written even when the method
            // later returns empty.
            targetAddress = assignAlarm.FromUser.SessionID;

            DateTime alarmTime = DateTime.Now;
            string strAlarmCategory = string.Empty;

            SortedBindingList<ActionLog> _lstActionLog;

            // When a positive EventLogID is attached, alarm time and category come from the event
            // log and alarm check. Otherwise the time comes from the action log whose ID equals
            // the message's ActionLogID, in local time, and the category stays empty. If neither
            // lookup finds a record, the time stays at now.
            if ((assignAlarm.AssignEventInformation != null) &&
                (assignAlarm.AssignEventInformation.EventLogID > 0))
            {
                alarmTime = GetEventTime(assignAlarm.AssignEventInformation.EventLogID);
                strAlarmCategory = GetAlarmCategoryName(assignAlarm.AssignEventInformation.AlarmCheckID);
            }
            else
            {
                _lstActionLog = DataStore.GetFilteredEntityList<ActionLog>(new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.ActionLog_ActionLogID, e.ActionMessage.ActionLogID) }, null, null);
                if (_lstActionLog.Count > 0)
                {
                    alarmTime = _lstActionLog[0].LogDateTime.ToLocalTime();
                }
            }

            int nAlarmType = 0;
            string strImageURL = string.Empty;
           
            // The alarm type is the source event type cast to int. An image URL is fetched only
            // for LPR, white-list and obstacle events, and only when the assign info exists and
            // the source EventLogID is positive. Failures are logged and leave the URL empty.
            if (e.ActionMessage.SourceEventMessage != null)
            {
                try
                {
                    nAlarmType = (int)e.ActionMessage.SourceEventMessage.EventType;

                    if ((assignAlarm.AssignEventInformation != null) &&
                        (e.ActionMessage.SourceEventMessage.EventLogID > 0))
                    {
                        if ((e.ActionMessage.SourceEventMessage.EventType == EventTypeEnum.LPRDetection) ||
                            (e.ActionMessage.SourceEventMessage.EventType == EventTypeEnum.ALPR_WHITE_LIST) ||
                            (e.ActionMessage.SourceEventMessage.EventType == EventTypeEnum.OBSTACLE_DETECTION))
                        {
                            DownloadImage _aice = new DownloadImage(_remoteAdapter.DataServiceAdapter, assignAlarm.AssignEventInformation.EventLogID);
                            strImageURL = _aice.ImageURL;
                            LogWriter.WriteLogEntry("ImageURL = " + strImageURL);
                        }
                    }
                }
                catch (Exception exp)
                {
                    LogWriter.WriteLogEntry(exp);
                }
            }

            // Assigned: opens a live stream for the event's device and fills the reply. It records
            // the event, device and alarm check on the user and saves. AlarmTime uses 24-hour
            // hours, so a 2:05:09 PM time part is written 14:05:09. For SolveWithAssign, the
            // action's EventKind replaces the looked-up category.
            if (_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.Assigned)
            {
                IMSPResponseSmartAlarm imspRes = new IMSPResponseSmartAlarm();
                string strStreamLink = string.Empty;
                Device device = null;

                if (assignAlarm.AssignEventInformation != null)
                {
                    device = DataStore.FindEntityByID<Device>(assignAlarm.AssignEventInformation.DeviceID);

                    strStreamLink = RTSPServerManager.Instance.AddStreamLive(assignAlarm.AssignEventInformation.DeviceID, 0, 0);

                    imspRes.EventLogID = assignAlarm.AssignEventInformation.EventLogID;
                    imspRes.DeviceID = assignAlarm.AssignEventInformation.DeviceID;
                }

                imspRes.MobileRegisterKey = _polUser.MobileRegisterKey;
                imspRes.MediaURL = strStreamLink;
                imspRes.ImageURL = strImageURL;
                imspRes.AlarmType = nAlarmType;
                imspRes.DeviceName = device != null ? device.DeviceName : string.Empty;
                imspRes.Description = assignAlarm.Message;
                imspRes.AlarmTime = alarmTime.ToString("yyyy-MM-dd HH:mm:ss");
                imspRes.AlarmCategory = strAlarmCategory;
                if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.SolveWithAssign)
                {
                    imspRes.AlarmCategory = assignAlarm.EventKind;
                }
                imspRes.AllowDisplay = true;

                LogWriter.WriteLogEntry("StreamURL = " + strStreamLink);
                cmdType = IMSPCommandType.ResponseSmartAlarm;
              
                if (assignAlarm.AssignEventInformation != null)
                {
                    _polUser.EventLogID = assignAlarm.AssignEventInformation.EventLogID;
                    _polUser.DeviceID = assignAlarm.AssignEventInformation.DeviceID;
                    _polUser.AlarmCheckID = assignAlarm.AssignEventInformation.AlarmCheckID;
                }

                // The cast below requires a ServerDataStore. With any other store it throws, and
                // MakeContentsCommand logs the exception and returns empty.
                _polUser.EventType = (EventTypeEnum)nAlarmType;
                ((ServerDataStore)DataStore).UpdateCustomField(_polUser);

                return MakeContentsNotificationMessage(imspRes, IMSPCommandType.ResponseSmartAlarm);
            }
            else if (_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.Complete)
            {
                // Complete: sends a completed message, stops the device's live stream, queues the
                // event's images for deletion, and sets the user's event, device and alarm check
                // IDs to -1 while leaving ProgressType as it is. Any other progress returns empty,
                // after the reply address and image lookup have already run.
                IMSPCompletedSmartAlarm imspCmp = new IMSPCompletedSmartAlarm();
                imspCmp.Comment = assignAlarm.Message;
                cmdType = IMSPCommandType.CompletedSmartAlarm;

                if (assignAlarm.AssignEventInformation != null)
                {
                    imspCmp.EventLogID = assignAlarm.AssignEventInformation.EventLogID;
                    RTSPServerManager.Instance.RemoveDeviceID(0, assignAlarm.AssignEventInformation.DeviceID);
                    AddDeleteImage(assignAlarm.AssignEventInformation.EventLogID);
                }

                _polUser.EventLogID = -1;
                _polUser.DeviceID = -1;
                _polUser.AlarmCheckID = -1;
                _polUser.EventType = EventTypeEnum.Unknown;
                
                ((ServerDataStore)DataStore).UpdateCustomField(_polUser);

                return MakeContentsNotificationMessage(imspCmp, IMSPCommandType.CompletedSmartAlarm);
            }

            return string.Empty;
        }

        private string MakeContentsCommandResolveUnsolveAlarm(ActionFiredArgs e, ActionAssignAlarm assignAlarm, ref string targetAddress, ref IMSPCommandType cmdType)
        {
            // The user is found by the alarm's ReferenceID, not the action's UserID.
            SmartPolice _polUser = GetSmartPolice(assignAlarm.ReferenceID);
            if (_polUser == null)
                return String.Empty;

            // The live stream is removed and the images are queued for deletion before the
            // progress check, so this happens even when no close message is sent.
            if (assignAlarm.AssignEventInformation != null)
            {
                RTSPServerManager.Instance.RemoveDeviceID(0, assignAlarm.AssignEventInformation.DeviceID);
                AddDeleteImage(assignAlarm.AssignEventInformation.EventLogID);
            }

           // Only users in Complete or Solve get a close message. SolveWithoutAssign always gives
           // SolveUnAssign; ResolveAlarm gives ResolveAssign from Complete and SolveAssign from
           // Solve. For example, Solve with ResolveAlarm sends SolveAssign, then the user's IDs go
           // to -1, the event type to Unknown and progress to None.
           if ((_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.Complete) ||
               (_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.Solve))
            {
                IMSPCloseSmartAlarm imspRes = new IMSPCloseSmartAlarm();
                if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.SolveWithoutAssign)
                {
                    imspRes.ResolveType = SmartPoliceResolveType.SolveUnAssign;
                }
                else if ((_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.Complete) &&
                    (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.ResolveAlarm))
                {
                    imspRes.ResolveType = SmartPoliceResolveType.ResolveAssign;
                }
                else if ((_polUser.ProgressType == SmartPolice.SmartPoliceProgressType.Solve) &&
                   (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.ResolveAlarm))
                {
                    imspRes.ResolveType = SmartPoliceResolveType.SolveAssign;
                }

                imspRes.Comment = assignAlarm.Message;
                cmdType = IMSPCommandType.CloseSmartAlarm;
               
                _polUser.EventLogID = -1;
                _polUser.DeviceID = -1;
                _polUser.AlarmCheckID = -1;
                _polUser.EventType = EventTypeEnum.Unknown;
                _polUser.ProgressType = SmartPolice.SmartPoliceProgressType.None;
                ((ServerDataStore)DataStore).UpdateCustomField(_polUser);

                return MakeContentsNotificationMessage(imspRes, IMSPCommandType.CloseSmartAlarm);
            }

            return String.Empty;
        }

        /// <summary>
        /// Ignores with no condition: the user is found by ReferenceID, progress is reset to None
        /// and saved whatever it was before, and the message carries only the user's
        /// MobileRegisterKey. cmdType is not written here.
        /// </summary>
        private string MakeContentsCommandIgnoreAlarm(ActionFiredArgs e, ActionAssignAlarm assignAlarm, ref string targetAddress, ref IMSPCommandType cmdType)
        {
            SmartPolice _polUser = GetSmartPolice(assignAlarm.ReferenceID);
            if (_polUser == null)
                return String.Empty;

            IMSPIgnoreAlarm imspRes = new IMSPIgnoreAlarm();
            imspRes.MobileRegisterKey = _polUser.MobileRegisterKey;
            _polUser.ProgressType = SmartPolice.SmartPoliceProgressType.None;

            ((ServerDataStore)DataStore).UpdateCustomField(_polUser);

            return MakeContentsNotificationMessage(imspRes, IMSPCommandType.IgnoreAlarm);
        }

        private void SendPushNotify(string mobileKey, EventTypeEnum eventType)
        {
            string strApiKey;
            string strMessage;
            try
            {
                // Only OBSTACLE_DETECTION and ROAMING_ALARM keep their own name as Noti_Type. Any
                // other type, such as LPRDetection, is sent as ACTION_LOG.
                EventTypeEnum eventNotiType = EventTypeEnum.ACTION_LOG;
                if ((eventType == EventTypeEnum.OBSTACLE_DETECTION) || (eventType == EventTypeEnum.ROAMING_ALARM))
                {
                    eventNotiType = eventType;
                }

                string tickerText = "Pelnelia-i 모바일 서비스";
                string contentTitle = "알림 발생";
                string postData = "";
                // The JSON body is built by concatenation. It holds one key in registration_ids,
                // plus a data object with the fixed ticker text and title and the notification
                // type.
                postData += "{";
                postData += "  \"registration_ids\": [ \"" + mobileKey + "\" ]";
                postData += ", \"data\": {";
                postData += "                 \"TickerText\":\"" + tickerText + "\"";
                postData += "               , \"ContentTitle\":\"" + contentTitle + "\"";
                postData += "               , \"Noti_Type\": \"" + eventNotiType.ToString() + "\"";
                postData += "            }";
                postData += "}";

                // ROAMING_ALARM pushes use the second configured key, and every other type uses
                // the default key. Any exception, including one from the HTTP call, is logged by
                // message and dropped.
                strApiKey = Settings.Default.PushNotifyAppKey;
                if (eventType == EventTypeEnum.ROAMING_ALARM)
                {
                    strApiKey = Settings.Default.PushNotifyRensAppKey;
                }

                strMessage = SendGCMNotification(strApiKey, postData);
                LogWriter.InfoWrite("SendPushNotify( mobileKey={0}, response={1} ).", mobileKey, strMessage);
            }
            catch (System.Exception err)
            {
                LogWriter.ErrorWrite("SendPushNotify(ex:{0}).", err.Message);
            }
        }

        /// <summary>
        /// Posts the JSON to the configured push URL with an Authorization header of the form
        /// key=&lt;apiKey&gt;. The handler added to ServicePointManager applies to HTTPS requests
        /// across the process. ContentLength is the UTF-8 byte count, set before the body is
        /// written. Errors while sending propagate to the caller; a failure getting or reading the
        /// response returns the literal error.
        /// </summary>
        private string SendGCMNotification(string apiKey, string postData)
        {
            const string contentType = "application/json";

            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
            byte[] byteArray = Encoding.UTF8.GetBytes(postData);

            HttpWebRequest connectionRequest = (HttpWebRequest)WebRequest.Create(Settings.Default.PushNotifyUrl);
            connectionRequest.Method = "POST";
            connectionRequest.KeepAlive = false;
            connectionRequest.ContentType = contentType;
            connectionRequest.Headers.Add(string.Format("Authorization: key={0}", apiKey));
            connectionRequest.ContentLength = byteArray.Length;

            System.IO.Stream dataStream = connectionRequest.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();

            try
            {
                WebResponse webResponse = connectionRequest.GetResponse();

                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                string responseText = sr.ReadToEnd();
                sr.Close();

                return responseText;
            }
            catch (Exception)
            {
            }

            return "error";
        }
        /// <summary>
        /// Returns the stored event log's time, read from the database and converted to local time,
        /// or now when the ID is not found.
        /// </summary>
        private DateTime GetEventTime(int eventLogID)
        {
            Teldalia.Common.Entities.EventLog eventLog = DataStore.FindEntityInDB<Teldalia.Common.Entities.EventLog>(eventLogID);
            if (eventLog != null)
            {
                return eventLog.LogDateTime.ToLocalTime();
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Resolves an alarm check's category name through its resource ID. Returns empty when the
        /// check, its category, any text for that resource, or a language-2 text is missing.
        /// </summary>
        private string GetAlarmCategoryName(int alarmCheckID)
        {
            AlarmCheck sourceCheck = DataStore.FindEntityInDB<AlarmCheck>(alarmCheckID);
            if (sourceCheck != null)
            {
                if (sourceCheck.AlarmCategory != null)
                {
                    SortedBindingList<ResourceText> _lstText;
                    _lstText = DataStore.GetEntityList<ResourceText>().Filter(EntityField.ResourceText_ResourceID, sourceCheck.AlarmCategory.CategoryNameResID);
                    if ((_lstText != null) &&
                        (_lstText.Count > 0))
                    {

                        ResourceText _textKorean = _lstText.Find(EntityField.ResourceText_LanguageID, 2);        // 2:ko-KR
                        if (_textKorean != null)
                        {
                            return _textKorean.Text;
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns true only when the handshake reports no policy errors, so a chain, name or
        /// missing-certificate error rejects the connection.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Runs on the adapter's event thread and stays short. It drops actions that
        /// MakeContentsCommand would reject for type, connection or empty XML. The rest are queued
        /// under the list lock as a new ActionFiredArgs built from e.ActionMessage, and the worker
        /// is signalled.
        /// </summary>
        private void actionHandler_ActionFired(object sender, ActionFiredArgs e)
        {
            if ((e.ActionItem.ActionTypeEnum != ActionTypeEnum.AssignAlarm) || (_remoteAdapter.IsConnected == false))
                return;
            if (string.IsNullOrEmpty(e.ActionItem.ActionBehaviorXml)) return;

            ActionFiredArgs eClone = new ActionFiredArgs(e.ActionMessage);
            lock (_lstActionFired)
            {
                _lstActionFired.Add(eClone);

                // Signal the event
                _actionFiredEventSignal.Set();
            }
        }

        /// <summary>
        /// Queues only obstacle and roaming events; every other event type is ignored here.
        /// </summary>
        private void eventReceiver_EventFired(object sender, EventFiredArgs e)
        {
            if ((e.EventInstance.EventType == EventTypeEnum.OBSTACLE_DETECTION) ||
                (e.EventInstance.EventType == EventTypeEnum.ROAMING_ALARM))
            {
                EventFiredArgs eClone = new EventFiredArgs(e.EventInstance);
                lock (_lstEventFired)
                {
                    _lstEventFired.Add(eClone);

                    // Signal the event
                    _eventFiredEventSignal.Set();
                }
            }
        }

        #endregion
    }
}

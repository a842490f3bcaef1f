/*
 * Starts the remote client and adapts the shared client-application flow: Main builds the app and
 * hands it the saved settings, and the overrides supply the context, program arguments, login form
 * and instance handling. When the arguments ask for auto-login, StartClientSession first polls the
 * configured server address over TCP. The polling stops when a connection succeeds, when the tries
 * run out, or when CancelAutoLogin stops it during a second start request. The polling loop and
 * CancelAutoLogin share the socket and the cancel and finished flags under one lock, plus an event
 * that cuts the pause between tries short.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Properties;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;


using Teldalia.SharedResources;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.RemoteClient.Properties;
using DevExpress.XtraEditors;

[assembly: System.Security.SecurityRules(System.Security.SecurityRuleSet.Level1, SkipVerificationInFullTrust = true)]

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// Remote Client Application 的啟動類別
    /// </summary>
    class RemoteClientApp : ClientApplicationBase
    {
        /// <summary>
        /// 網路狀態偵測
        /// </summary>
        Socket socketNetChecker;

        /// <summary>
        /// 中斷網路偵測的旗標
        /// </summary>
        bool cancelNetChecking = false;

        /// <summary>
        /// 跑完網路偵測的旗標
        /// </summary>
        bool isNetCheckFinished = false;
        /// <summary>
        /// 程式進入點
        /// </summary>
        [STAThread]
        static void Main()
        {
            RemoteClientApp app = new RemoteClientApp();
            app.StartApplication(Settings.Default);
        }
       
        /// <summary>
        /// 啟動以前可執行的動作
        /// </summary>
        /// <returns></returns>
        protected override bool BeforeStartApplication()
        {
            // The error pop-up hook is installed only when the settings ask for it; otherwise
            // logging runs with no after-log action.
            if (Settings.Default.ShowErrorMessage)
                
                    LogWriter.AfterLoggingHandler = new LogWriterEventHandler(AfterLogWriter);
               

            return base.BeforeStartApplication();
        }

        /// <summary>
        /// 未處理的 Exception 就會把它 Write 到 LogWriter裡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            
                    try
            {
                Exception ex = (Exception)e.ExceptionObject;
                LogWriter.WriteLogEntry(ex.Message, LogType.Error);

            }
                        catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex.StackTrace, LogType.Error);
            }
               
            
        }

        /// <summary>
        /// 記錄完 Log 之後作些事情，這邊只有通知訊息
        /// </summary>
        /// <param name="module"></param>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <param name="logType"></param>
        /// <param name="isDebugOutput"></param>
        /// <param name="includeCaller"></param>
        static void AfterLogWriter(string module, string message, Exception ex, LogType logType, bool isDebugOutput, bool includeCaller)
        {
            // Entries logged without an exception show nothing; with one, a modal OK error box is
            // built from the exception's message and its ToString text.
            if (ex != null)
            {

                CustomMessageBoxOptions opt = new CustomMessageBoxOptions(null, ex.Message, true, ex.ToString(), "Error", PageButtonsType.OK, System.Windows.Forms.MessageBoxIcon.Error, false, ex.ToString(), 0, CustomDialogResult.None, true, true);
                CustomMessageBox.Show(opt);
            }
        }

        /// <summary>
        /// 所有的Context物件都是由此Abstarct Object來產生的。
        /// </summary>
        /// <returns></returns>
        public override ClientContextBase CreateClientContext()
        {
            return new RemoteClientContext(this);
        }

        /// <summary>
        /// 主程式的 Client Type，每個主程式都有所不同
        /// </summary>
        public override ClientApplicationType ApplicationType
        {
            get { return ClientApplicationType.RemoteClient; }
        }

        /// <summary>
        /// 是否有唯讀模式
        /// </summary>
        public override bool AllowReadOnlyMode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 找出是否有存在的實體
        /// </summary>
        /// <returns></returns>
        protected override IClientInstance GetExistingInstance()
        {

            // In develop mode no running instance is reported, and the base lookup is skipped.
            if (Utilities.IsDevelopMode())
                return null;

            return base.GetExistingInstance();
        }

        /// <summary>
        /// 中止所有的實體
        /// </summary>
        protected override void TerminateAllExistInstance()
        {
            // In develop mode other running instances are left alone.
            if (Utilities.IsDevelopMode())
                return;

            base.TerminateAllExistInstance();
        }

        /// <summary>
        /// 產生登入畫面
        /// </summary>
        /// <returns></returns>
        protected override ILoginForm CreateLoginForm()
        {
            //2007/12/21: 取得原本的物件
            ILoginForm frm = base.CreateLoginForm();

            //2007/12/21: 改變更Icon與標題
            frm.Icon = Teldalia.SharedResources.SharedResources.RemoteClient;

            // The title depends on UseVESOnly; the icon is set the same way in both cases.
            if (Settings.Default.UseVESOnly)
                frm.Title = Resources.LoginVesManager;
            else
                frm.Title = Resources.LoginRemoteClient;
            // Centers the form on the monitor given by ClientSettings.Login_StartUpMonitor when
            // UseStartUpMonitor is set, otherwise on monitor 1.
            Utilities.SetCenterLocation(frm as Form, Settings.Default.UseStartUpMonitor ? ClientSettings.Login_StartUpMonitor : 1);
            return frm;
        }

        /// <summary>
        /// 建立程式啟動的參數
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override ClientProgramArgs CreateProgramArgs(List<string> args)
        {
            return new RemoteClientArgs(args);
        }

        /// <summary>
        /// 啟動此次的 Client 連線
        /// </summary>
        protected override bool StartClientSession()
        {
            // Only auto-login runs the network wait. The start-request handler is attached before
            // the wait so a second launch during it can cancel it, and it is detached on both
            // exits. The removal works because a new delegate to the same method and instance
            // compares equal.
            if ((ProgramArguments as RemoteClientArgs).IsAutoLogin)
            {
                Global.AppStartRequested += new StartRequestHandler(Global_AppStartRequested);
                CheckNetworkStatus();

                // A cancelled wait turns auto-login off and reports the session start as failed
                // without reaching the base login.
                if (cancelNetChecking)
                {
                    (ProgramArguments as RemoteClientArgs).IsAutoLogin = false;
                    Global.AppStartRequested -= new StartRequestHandler(Global_AppStartRequested);
                    return false;
                }

                // An empty password is replaced by the MD5 hash of the empty string before the
                // login proceeds.
                if (string.IsNullOrEmpty((ProgramArguments as RemoteClientArgs).UserPassword))
                    (ProgramArguments as RemoteClientArgs).UpdatePassword(TeldaliaEncryption.GetMd5Hash(string.Empty));

                (ProgramArguments as RemoteClientArgs).IsAutoLogin = false;
                Global.AppStartRequested -= new StartRequestHandler(Global_AppStartRequested);
            }

            // This point is reached both after a successful check and after all tries fail, with
            // auto-login already switched off.
            return base.StartClientSession();
        }

        /// <summary>
        /// Returns false only while auto-login is active and this call manages to cancel the
        /// network check; when auto-login is off or the check has already finished, it returns
        /// true.
        /// </summary>
        bool Global_AppStartRequested(List<string> cmdLineArgs)
        {
            if (!(ProgramArguments as RemoteClientArgs).IsAutoLogin || !CancelAutoLogin())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Blocks the caller for up to 30 attempts, each on a fresh TCP socket with at most a 10 s
        /// connect wait. Each attempt is padded to about 10 s, so with no server and no cancel the
        /// loop lasts roughly 30 × 10 s = 300 s.
        /// </summary>
        protected void CheckNetworkStatus()
        {
            int nTries = 30;
            cancelNetChecking = false;

            do
            {
                DateTime startDateTime = DateTime.UtcNow;

                // Any exception in an attempt, including a refused connect, is swallowed and
                // counts as a failed try.
                try
                {
                    // The socket is created and later closed under the lock because
                    // CancelAutoLogin may close it and null it from another thread.
                    lock (lockNetChecker)
                        socketNetChecker = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    try
                    {
                        IAsyncResult result = socketNetChecker.BeginConnect((ProgramArguments as RemoteClientArgs).BRANELORAddress, (ProgramArguments as RemoteClientArgs).BRANELORPort, null, null);

                        // The wait can end early when CancelAutoLogin closes the socket; Connected
                        // is then false, and the loop goes on to test the cancel flag.
                        if (result.AsyncWaitHandle.WaitOne(10000, true))
                        {
                            if (socketNetChecker.Connected)
                                break;
                        }
                    }
                    finally
                    {
                        // The null check is needed because CancelAutoLogin may already have closed
                        // and cleared the socket.
                        lock (lockNetChecker)
                        {
                            if (socketNetChecker != null)
                            {
                                socketNetChecker.Close();
                                socketNetChecker = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    //DoNothing
                }

                TimeSpan elapsedTimeSpan = DateTime.UtcNow - startDateTime;
                // Pads each attempt to about 10 s. For example, a refusal after 3.4 s leaves 6.6
                // s; Convert.ToInt32 rounds that to 7, so the pause is 7000 ms. CancelAutoLogin
                // sets the event to end the pause at once.
                if (elapsedTimeSpan < TimeSpan.FromSeconds(10))
                    eventNetChecker.WaitOne(Convert.ToInt32(10 - elapsedTimeSpan.TotalSeconds) * 1000);

                --nTries;
            } while (!cancelNetChecking && (nTries > 0));

            // The finished flag is set under the lock, so a later CancelAutoLogin sees it and
            // returns false instead of cancelling.
            lock (lockNetChecker)
                isNetCheckFinished = true;
        }

        /// <summary>
        /// 中斷自動登入的動作
        /// </summary>
        /// <returns></returns>
        public bool CancelAutoLogin()
        {
            // Testing the finished flag and setting the cancel flag inside one lock keeps a cancel
            // from being reported after the loop has already ended.
            lock (lockNetChecker)
            {
                if (isNetCheckFinished)
                    return false;

                cancelNetChecking = true;
            }

            // Wakes the pause between tries so the loop sees the cancel flag without waiting out
            // the remaining seconds.
            eventNetChecker.Set();

            lock (lockNetChecker)
            {
                // Closing a socket with a pending connect ends the 10 s connect wait early.
                if (socketNetChecker != null)
                {
                    socketNetChecker.Close();
                    socketNetChecker = null;
                }
            }

            return true;
        }

        /// <summary>
        /// AutoResetEvent: one Set releases one waiting pause and then resets; a Set with nobody
        /// waiting stays signaled and shortens the next pause instead.
        /// </summary>
        private AutoResetEvent eventNetChecker = new AutoResetEvent(false);
        private object lockNetChecker = new object();
    }
}

using System;
using System.ServiceProcess;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.InteropServer
{
    /// <summary>
    /// Interop service에 대한 원격호출(주로 설정)들은 interop service 의 thread context에서 일어나고 
    /// timer나 worker의 조작은 service의 thread context에서 일어나므로 service 관련 object들에 대해서는 
    /// lock을 사용하지 않고 접근할 수 있다.
    /// 
    /// 동작상태를 알리는 monitor object들은 service의 worker에 의해 갱신되지만 원격 호출에서 접근할 수 있으므로
    /// lock 을 획득한 상황에서만 interop service thread context에서 접근하도록 작성되어져 있다.
    /// </summary>
    public class InteropServer : ServiceBase
    {
        private System.Threading.AutoResetEvent exitServerEvent = new AutoResetEvent(false);
        private bool runInteractive;
        private ServerContext _context = null;


        #region [ property ]

        public bool RunInteractive
        {
            get { return runInteractive; }
            set { runInteractive = value; }
        }
        #endregion [ property ]

        public InteropServer()
        {
            this.InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            StartService();
            base.OnStart(args);
        }

        protected override void OnStop()
        {
            StopService();
            base.OnStop();
        }

        public void StartService()
        {
            // Show blank line before start.
            LogWriter.WriteEmptyLine();
            // The start banner is padded with '=' to 50 characters.
            LogWriter.WriteLogEntry(("Starting InteropServer (ver " + GlobalProperties.Version + ")").PadRight(50, '='), false);

            // Instantiate the server context obj.
            _context = new ServerContext();
            _context.ServerStopped += new EventHandler(_context_ServerStopped);

            _context.StartServer();

            // Platform is being run interactively.  Hold the thread and
            // wait for the server to stop.

            if (runInteractive == true)
                exitServerEvent.WaitOne();
        }
        
        public void StopService()
        {
            LogWriter.WriteLogEntry(("Stopping InteropServer (ver " + GlobalProperties.Version + ")").PadRight(50, '='), false);
            
            // The context is disposed and cleared, so StopService must not be called again without
            // a StartService first.
            _context.StopServer(true);
            _context.Dispose();
            _context = null;
        }

        void _context_ServerStopped(object sender, EventArgs e)
        {
            if (runInteractive == true)
                exitServerEvent.Set();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "Service1";
        }

    }
}

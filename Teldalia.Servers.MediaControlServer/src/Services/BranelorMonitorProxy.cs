/*
 * Combines the health of the data, video, event and security services held by a
 * BranelorServiceManager into one ProcessStatusInfo and serves it through the remoting monitor
 * interface. The constructor starts a background thread. On every pass that thread calls
 * GetServiceStatus and saves the result for ServerType.MediaControlServer through
 * LocalServerProcessStatus. When more than five minutes have passed since the last snapshot, it
 * also writes a process memory snapshot to the file log. Remote callers and the thread can run
 * status checks on the same serviceManager at the same time, and StopService aborts the thread
 * before it shuts the manager down.
 */
using System;
using System.Text;
using System.Threading;
using System.Diagnostics;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;
using Teldalia.Common.Security;
using Teldalia.Common.Watchdog;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Teldalia.Servers.MediaControlServer.Properties;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.Servers.MediaControlServer.Services
{
    /// <summary>
    /// Reports the combined health of the BRANELOR services. A background thread regularly writes this
    /// status to the DB and logs process memory figures.
    /// </summary>
    public class BranelorMonitorProxy : MarshalByRefForever, IMonitorProxy
    {
        /// <summary>
        /// Value that GetVersion returns to remote callers.
        /// </summary>
        private const double SERVICE_VERSION = 1.0;
        
        /// <summary>
        /// Holds the sub-services that GetServiceStatus polls; StopService also shuts it down.
        /// </summary>
        BranelorServiceManager serviceManager;
        /// <summary>
        /// Polling thread started in the constructor and kept so that StopService can abort it.
        /// </summary>
        Thread checkLocalServerThread;

        
        
        
        /// <summary>
        /// Monitoring starts at once, so the manager's services must be usable when this runs; the
        /// first status check runs immediately, not after one interval.
        /// </summary>
        public BranelorMonitorProxy(BranelorServiceManager _serviceManager)
        {

            serviceManager = _serviceManager;

            checkLocalServerThread = new Thread(CheckLocalServerStatus);
            // As a background thread it does not keep the process alive after the foreground
            // threads end.
            checkLocalServerThread.IsBackground = true;
            checkLocalServerThread.Start();
            
        
        }


        private void CheckLocalServerStatus()
        {
            // MinValue makes the first pass write the memory snapshot at once, because the gap to
            // now is far more than five minutes.
            DateTime lastLogTimed = DateTime.MinValue;
            // Loops for the life of the thread, which ends only when it is aborted or the process
            // exits.
            while (true)
            {
                // An exception in one pass is logged and the loop goes on, so a failed check or DB
                // write does not stop monitoring.
                try
                {
                    //서버 상태 체크
                    ProcessStatusInfo statusInfo = this.GetServiceStatus();

                    //DB에 상태 저장
                    LocalServerProcessStatus.SaveChanges(statusInfo.Status, ServerType.MediaControlServer, Settings.Default.CheckLocalServerInterval, statusInfo.StatusMessage);
                           
                    
                    // Fetched on every pass, though it is only read when the memory snapshot is
                    // written.
                    Process m_Process = Process.GetCurrentProcess();
                    
                    //####### log c# memory
                    if ((DateTime.Now - lastLogTimed).TotalMinutes > 5)
                    {
                        // Reset before writing, so the next snapshot waits another five minutes
                        // even if the write throws into the catch below.
                        lastLogTimed = DateTime.Now;

                        // GC.GetTotalMemory(true) forces a full collection before it measures, so
                        // every snapshot also triggers a garbage collection.
                        LogWriter.WriteLogEntry(string.Format("[#] HEALTH CHECK :  Started Time={0}, HandleCount={1}, ThreadCount={2}, GC Memory={3}, MemorySize={4}, WorkingSet={5},  PagedMemorySize={6}, VirtualMemorySize={7}, PagedSystemMemorySize={8}, PeakPagedMemorySize={9}, PeakVirtualMemorySize={10}\r\n",
                        Process.GetCurrentProcess().StartTime, 
                        m_Process.HandleCount, 
                        m_Process.Threads.Count, 
                        System.GC.GetTotalMemory(true),
                        m_Process.PrivateMemorySize64,
                        m_Process.WorkingSet64, 
                        m_Process.PagedMemorySize64,
                        m_Process.VirtualMemorySize64,
                        m_Process.PagedSystemMemorySize64,
                        m_Process.PeakPagedMemorySize64,
                        m_Process.PeakVirtualMemorySize64
                        ), LogType.FileOnly);
                    }

                }
                catch (Exception ex)
                {
                    // Logged to file only; the loop then sleeps and retries on the next pass.
                    LogWriter.WriteLogEntry(ex, LogType.FileOnly);
                }
                // The configured interval is in seconds and is the same value passed to
                // SaveChanges; for example 30 gives a 30000 ms pause after each pass's work, so
                // passes run a little more than 30 s apart.
                Thread.Sleep(Settings.Default.CheckLocalServerInterval * 1000);
            }
        }

        #region implementation of IMonitorService
        /// <summary>
        /// Starts at OK and drops to Error as soon as any checked service reports anything other
        /// than OK, with one message line per checked service. Video is checked only when it
        /// exists, and event and security only after gateway services have started. Example: data
        /// OK, no video service and no gateways gives OK with just the data line.
        /// </summary>
        public ProcessStatusInfo GetServiceStatus()
        {
            try
            {
                ProcessStatus status = ProcessStatus.OK;
                StringBuilder sb = new StringBuilder();

                //DataService
                ProcessStatusInfo dataServiceStatus = serviceManager.DataService.GetServiceStatus();
                // Any status other than OK counts as a failure here, not just Error.
                if (dataServiceStatus.Status != ProcessStatus.OK)
                {
                    status = ProcessStatus.Error;
                    sb.AppendLine("Data Service reported the following status: " + dataServiceStatus.StatusMessage);
                }
                else
                {
                    // The embedded \r\n plus AppendLine's own line break leaves a blank line after
                    // each OK entry.
                    sb.AppendLine("Data Service Status OK!\r\n");
                }

                //VideoService
                if (serviceManager.VideoService != null)
                {
                    ProcessStatusInfo BRANELORVideoServiceStatus = serviceManager.VideoService.GetServiceStatus();

                    if (BRANELORVideoServiceStatus.Status != ProcessStatus.OK)
                    {
                        status = ProcessStatus.Error;
                        sb.AppendLine("Video Service reported the following status: " + BRANELORVideoServiceStatus.StatusMessage);
                    }
                    else
                    {
                        sb.AppendLine("Video Service Status OK!\r\n");
                    }
                }

                // Until the manager reports gateway services started, event and security are left
                // out of both the status and the message.
                if (serviceManager.IsGatewayServicesStarted)
                {
                    //EventService
                    ProcessStatusInfo eventServiceStatus = serviceManager.EventService.GetServiceStatus();
                    if (eventServiceStatus.Status != ProcessStatus.OK)
                    {
                        status = ProcessStatus.Error;
                        sb.AppendLine("Event Service reported the following status: " + eventServiceStatus.StatusMessage);
                    }
                    else
                    {
                        sb.AppendLine("Event Service Status OK!\r\n");
                    }
                    //SecurityService
                    ProcessStatusInfo securityServiceStatus = serviceManager.SecurityService.GetServiceStatus();
                    if (securityServiceStatus.Status != ProcessStatus.OK)
                    {
                        status = ProcessStatus.Error;
                        sb.AppendLine("Security Service reported the following status: " + securityServiceStatus.StatusMessage);
                    }
                    else
                    {
                        sb.AppendLine("Security Service Status OK!\r\n");
                    }
                }

                // Failures are written to the file log here, so the monitoring thread logs the
                // full text on every failing pass.
                if (status == ProcessStatus.Error)
                {
                    LogWriter.WriteLogEntry(string.Format("BranelorMonitorProxy.GetServiceStatus Error = {0}", sb.ToString()), LogType.FileOnly);
                }


                return new ProcessStatusInfo(status, sb.ToString());
            }
            catch (Exception ex)
            {
                // An exception from any service call ends the check with Error and only the
                // exception message; lines gathered so far are dropped.
                LogWriter.WriteLogEntry("BranelorMonitorProxy.GetServiceStatus", "", ex, LogType.FileOnly, false, false);
                return new ProcessStatusInfo(ProcessStatus.Error, ex.Message);
            }
        }
        #endregion

        #region Implementaion of IMarshalByRefObject
        /// <summary>
        /// Always true; getting any answer shows the remote object can be reached.
        /// </summary>
        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }

        /// <summary>
        /// Aborts the polling thread first so that no more status is saved while the manager shuts
        /// down.
        /// </summary>
        public void StopService()
        {
            if (checkLocalServerThread != null)
            {
                checkLocalServerThread.Abort();
            }
            serviceManager.ShutdownService();
        }
        #endregion

        /// <summary>
        /// This proxy does not serve health data by category; every call throws.
        /// </summary>
        public IHealthData GetHealthData(string category)
        {
            throw new NotSupportedException();
        }
    }
}

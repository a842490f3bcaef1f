/*
 * Watched process backed by an arbitrary executable path and its command-line arguments. Its
 * identity and process name come from that path, and Clone and Copy extend the base copy with the
 * two path fields.
 */
using System;
using System.IO;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Watchdog
{
    [Serializable()]
    public class ExternalProcess : WatchedProcess
    {
        public ExternalProcess()
        { 
        }

        /// <summary>
        /// Only the path and arguments are taken from monitoredProc; IP and every base-class
        /// setting keep their defaults.
        /// </summary>
        public ExternalProcess(MonitoredProc monitoredProc)
        {
            this.ExecutablePath = monitoredProc.FilePath;
            this.CmdLineArgs = monitoredProc.CmdLineArgs;
        }

        public override WatchedProcessType ProcessType
        {
            get { return WatchedProcessType.ExternalExecutable; }
        }

        public override string ProcessID
        {
            // The identity is the executable path followed by the IP in square brackets.
            get { return this.ExecutablePath + " [" + this.IP + "]"; }
        }

        public string ExecutablePath
        {
            get;
            set;
        }

        public string CmdLineArgs
        {
            get;
            set;
        }

        public override string ProcessName
        {
            // File name without its extension, or null when ExecutablePath is null. The base class
            // uses it to find running processes and to name the CPU counter instance.
            get { return Path.GetFileNameWithoutExtension(ExecutablePath); }
        }

        public override WatchedProcess Clone(bool includeStatusData)
        {
            ExternalProcess mproc = new ExternalProcess();
            this.Copy(mproc, includeStatusData);

            return mproc;
        }

        public override void Copy(WatchedProcess target, bool includeStatusData)
        {
            base.Copy(target, includeStatusData);

            // The cast is reached only for targets that report ExternalExecutable; any other
            // target receives only the base fields.
            if (target.ProcessType == WatchedProcessType.ExternalExecutable)
            {
                ((ExternalProcess)target).ExecutablePath = this.ExecutablePath;
                ((ExternalProcess)target).CmdLineArgs = this.CmdLineArgs;
            }
        }
    }
}

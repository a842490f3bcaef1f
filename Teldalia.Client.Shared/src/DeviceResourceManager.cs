using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Teldalia.Client.Shared.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Finds and runs the device makers' programs kept under the device resource folder, one folder
    /// per maker holding "&lt;file type&gt;.exe" (Setup.exe, ClipBackup.exe...), and ends the processes it started.
    /// </summary>
    public class DeviceResourceManager
    {
        private string resourceFolder = string.Empty;
        private readonly List<Process> processes = new List<Process>();

        public void Load(string folder)
        {
            resourceFolder = folder ?? string.Empty;
        }

        private string GetFilePath(Device device, DeviceFileTypeEnum fileType)
        {
            if (device == null || string.IsNullOrEmpty(resourceFolder)) return null;
            string maker = device.ManufacturerName ?? string.Empty;
            return Path.Combine(Path.Combine(resourceFolder, maker), fileType.ToString() + ".exe");
        }

        public bool HaveFile(Device device, DeviceFileTypeEnum fileType)
        {
            string path = GetFilePath(device, fileType);
            return path != null && File.Exists(path);
        }

        /// <summary>
        /// Starts the program with the device's address, the OEM code and the owner window; null
        /// when the device has no such program.
        /// </summary>
        public Process Execute(Device device, DeviceFileTypeEnum fileType, int oemCode, IntPtr owner)
        {
            if (!HaveFile(device, fileType)) return null;
            ProcessStartInfo info = new ProcessStartInfo(GetFilePath(device, fileType),
                string.Format("{0} {1} {2}", device.NetAddress, oemCode, owner.ToInt64()));
            Process process = Process.Start(info);
            if (process == null) return null;
            process.EnableRaisingEvents = true;
            lock (processes) processes.Add(process);
            return process;
        }

        public void TerminateProcess(int processID)
        {
            lock (processes)
            {
                Process process = processes.Find(p => p.Id == processID);
                if (process == null) return;
                processes.Remove(process);
                if (!process.HasExited) process.Kill();
            }
        }

        public void TerminateProcesses()
        {
            lock (processes)
            {
                foreach (Process process in processes)
                {
                    try { if (!process.HasExited) process.Kill(); }
                    catch (InvalidOperationException) { }
                }
                processes.Clear();
            }
        }
    }
}

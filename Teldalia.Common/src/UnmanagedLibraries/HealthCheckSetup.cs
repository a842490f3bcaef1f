/*
 * Wraps a setup-kind instance of the native health-check library: it connects to a device, changes
 * a user's password, exports logs over a time range, and reads back log lines and log formats. It
 * calls native functions that are looked up by name through GetProcAddress. Native messages arrive
 * in OnMessageHandler, which updates the connection status. On Connected or Disconnected it also
 * signals connectEvent, so the waiting Connect overload can return. ExportLog records the end of
 * the range it asked for in LastLogTime, and GetLastLogs reads the native log lines one index at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.UnmanagedLibraries
{
    public class HealthCheckSetup : HealthCheckBase, IHealthCheckSetup
    {
        /// <summary>
        /// Set by the Connect overload that takes a string purpose; it stays null until that
        /// overload runs.
        /// </summary>
        private string checkPurpose;
        /// <summary>
        /// Set by ExportLog to the end of the requested range; stays DateTime.MinValue until then.
        /// </summary>
        private DateTime lastLogTime = DateTime.MinValue;
        /// <summary>
        /// None of this class's methods change it; callers set it through LastExportTime.
        /// </summary>
        private DateTime lastExportTime = DateTime.MinValue;
        /// <summary>
        /// Signalled by Connected and Disconnected messages and by Disconnect; only the waiting
        /// Connect overload resets it and blocks on it.
        /// </summary>
        private ManualResetEvent connectEvent = new ManualResetEvent(false);

        public HealthCheckSetup(Device device, string filePath)
            : base(device, filePath)
        {
        }

        public DateTime LastLogTime
        {
            get { return this.lastLogTime; }
        }

        public DateTime LastExportTime
        {
            get { return this.lastExportTime; }
            set { this.lastExportTime = value; }
        }

        public string CheckPurpose
        {
            get { return this.checkPurpose; }
        }

        public bool SyncMode
        {
            get
            {
                // The setter writes "1" or "0"; "True" text is accepted as well.
                string value = Convert.ToString(this.GetProperty(PropertyType.SyncMode));
                return value == "1" || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
            }
            set
            {
                // Stored as text, so the getter's "1" check reads back what was written here.
                this.SetProperty(PropertyType.SyncMode, value ? "1" : "0");
            }
        }

        /// <summary>
        /// Reports InstanceKind.Setup to the base class.
        /// </summary>
        protected override InstanceKind Kind
        {
            get { return InstanceKind.Setup; }
        }

        protected override void OnMessageHandler(IntPtr handle, IntPtr ptrMsg, IntPtr ptrParam)
        {
            // The native HCMessage is copied into a managed struct before its Message code is
            // read.
            HCMessage msg = (HCMessage)Marshal.PtrToStructure(ptrMsg, typeof(HCMessage));
            HealthCheckMessage message = (HealthCheckMessage)msg.Message;
            switch (message)
            {
                case HealthCheckMessage.Connected:
                    ChangeConnectionStatus(HCConnectionStatus.Connected);
                    // Wakes a Connect call blocked in WaitOne.
                    connectEvent.Set();
                    OnMessageRaised(message);
                    break;
                case HealthCheckMessage.Disconnected:
                    ChangeConnectionStatus(HCConnectionStatus.NotConnected);
                    // Set on disconnect too, so a waiting Connect stops on a failed attempt
                    // instead of waiting out its timeout.
                    connectEvent.Set();
                    // Disconnected and LogReceived pass MsgParam as an int; other messages pass
                    // the raw pointer.
                    OnMessageRaised(message, msg.MsgParam.ToInt32());
                    break;
                case HealthCheckMessage.LogReceived:
                    OnMessageRaised(message, msg.MsgParam.ToInt32());
                    break;
                default:
                    OnMessageRaised(message, msg.MsgParam);
                    break;
            }
        }

        public bool Connect(string address, int port, string user, string password, string purpose)
        {
            // The purpose is stored before connecting, so CheckPurpose is set even if the
            // connection fails.
            this.checkPurpose = purpose;
            return base.Connect(address, port, user, password);
        }

        /// <summary>
        /// Connect to target Device and wait for result.
        /// </summary>
        /// <param name="address">IP address</param>
        /// <param name="port">port number</param>
        /// <param name="user">user identification</param>
        /// <param name="password">user password</param>
        /// <param name="waitMSec">millisecond of waiting time, 0 means no waiting</param>
        /// <returns>operation result</returns>
        public bool Connect(string address, int port, string user, string password, int waitMSec)
        {
            bool result = false;
            // Reset happens before the connect request, so an early Connected callback is kept.
            this.connectEvent.Reset();
            result = base.Connect(address, port, user, password);
            // With 0 the result of base.Connect is returned at once and the event is not awaited.
            if (waitMSec == 0)
            {
                return result;
            }
            else
            {
                // The wait result is ignored; after a signal or a timeout the answer comes from
                // IsConnected, not from base.Connect.
                this.connectEvent.WaitOne(waitMSec);
                return this.IsConnected;
            }
        }

        public override void Disconnect()
        {
            // Releases any thread blocked in the waiting Connect before the base disconnects.
            this.connectEvent.Set();
            base.Disconnect();
        }

        /// <summary>
        /// Returns an empty string on success, otherwise a short error key; Connect and
        /// NotConnected both map to ConnectionFail, and any unlisted code maps to Exception.
        /// </summary>
        public string ChangePassword(string user, string password)
        {
            CheckConditions();

            ErrorType error = (ErrorType)this._HCChangePassword(this.ptrHandle, user, password);
            switch (error)
            {
                case ErrorType.OK:
                    return string.Empty;
                case ErrorType.Connect:
                case ErrorType.NotConnected:
                    return "ConnectionFail";
                case ErrorType.UserNotFound:
                    return "UserNotFound";
                case ErrorType.PasswordIncorrect:
                    return "PasswordIncorrect";
                default:
                    return "Exception";
            }
        }

        public bool ExportLog(DateTime startTime, DateTime endTime)
        {
            CheckConditions();

            // An empty or reversed range is rejected before any native call and leaves LastLogTime
            // unchanged.
            if (startTime >= endTime)
            {
                return false;
            }

            // Set before the native call, so it changes whether or not the export then succeeds.
            this.lastLogTime = endTime;
            // Times are sent as seconds since 1970-01-01 without adjusting DateTime.Kind, so
            // 1970-01-02 00:00 becomes 86400; Convert.ToInt64 rounds any fractional seconds.
            DateTime utcTime = new DateTime(1970, 1, 1);

            int result = this._HCExportLog(this.ptrHandle,
                    Convert.ToInt64((startTime - utcTime).TotalSeconds),
                    Convert.ToInt64((endTime - utcTime).TotalSeconds));
            // A native result of 0 means success.
            return result == 0;
        }

        public List<string> GetLastLogs()
        {
            CheckConditions();

            List<string> logs = new List<string>();
            // Lines are read by index from 0 to count-1; a line whose call returns nonzero is
            // skipped, so the list can be shorter than count.
            int count = this._HCGetLogLineCount(this.ptrHandle);
            for (int i = 0; i < count; ++i)
            {
                HCLogLine line = new HCLogLine();
                // StructSize is filled in before the call with the unmanaged struct size, which
                // with Pack = 1 is 16 bytes in a 64-bit process and 12 in a 32-bit one.
                line.StructSize = Marshal.SizeOf(line);
                if (this._HCGetLogLine(this.ptrHandle, i, ref line) == 0)
                {
                    // Data is read as a null-terminated UTF-16 string; Length is not consulted.
                    logs.Add(Marshal.PtrToStringUni(line.Data));
                }
            }
            return logs;
        }

        public LogFormatField[] GetLogFormats()
        {
            CheckConditions();
            return this._HCGetLogFormats(this.ptrHandle);
        }

        #region UnmanagedDelegates

        /// <summary>
        /// Each of these properties looks the native export up by name through GetProcAddress on
        /// every access.
        /// </summary>
        protected HCChangePasswordDelegate _HCChangePassword
        {
            get
            {
                return (HCChangePasswordDelegate)
                    this.GetProcAddress("HCChangePassword", typeof(HCChangePasswordDelegate));
            }
        }

        protected HCExportLogDelegate _HCExportLog
        {
            get
            {
                return (HCExportLogDelegate)
                    this.GetProcAddress("HCExportLog", typeof(HCExportLogDelegate));
            }
        }

        protected HCGetLogLineCountDelegate _HCGetLogLineCount
        {
            get
            {
                return (HCGetLogLineCountDelegate)
                    this.GetProcAddress("HCGetLogLineCount", typeof(HCGetLogLineCountDelegate));
            }
        }

        protected HCGetLogLineDelegate _HCGetLogLine
        {
            get
            {
                return (HCGetLogLineDelegate)
                    this.GetProcAddress("HCGetLogLine", typeof(HCGetLogLineDelegate));
            }
        }

        protected HCGetLogFormatsDelegate _HCGetLogFormats
        {
            get
            {
                return (HCGetLogFormatsDelegate)
                    this.GetProcAddress("HCGetLogFormats", typeof(HCGetLogFormatsDelegate));
            }
        }

        #endregion

        /// <summary>
        /// Change user's password
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="user">user indentity</param>
        /// <param name="password">new password</param>
        /// <returns>error number</returns>
        protected delegate int HCChangePasswordDelegate(IntPtr handle,
            [MarshalAs(UnmanagedType.LPWStr)] string user,
            [MarshalAs(UnmanagedType.LPWStr)] string password);

        /// <summary>
        /// StartTime and EndTime are seconds since 1970-01-01, as computed in ExportLog.
        /// </summary>
        protected delegate int HCExportLogDelegate(IntPtr handle, Int64 StartTime, Int64 EndTime);

        protected delegate int HCGetLogLineCountDelegate(IntPtr handle);

        protected delegate int HCGetLogLineDelegate(IntPtr handle, int index, ref HCLogLine data);

        protected delegate LogFormatField[] HCGetLogFormatsDelegate(IntPtr handle);


        /// <summary>
        /// Pack = 1 lays out StructSize, Length and Data in that order with no padding between
        /// them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct HCLogLine
        {
            public int StructSize;
            public int Length;
            public IntPtr Data;
        }
    }
}

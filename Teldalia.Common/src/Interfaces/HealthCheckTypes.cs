using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// Connection state of a device health checker.
    /// </summary>
    public enum HCConnectionStatus
    {
        NotConnected,
        Connecting,
        Connected,
        Disconnected,
        Waiting
    }

    /// <summary>
    /// Messages raised by a health checker; the native library reports them by number.
    /// </summary>
    public enum HealthCheckMessage
    {
        Connected,
        Disconnected,
        VideoStatusChanged,
        ArchiveStatusChanged,
        RecordStatusChanged,
        LogReceived,
        UpdateVideoStatus,
        UpdateRecordingStatus,
        UpdateStorageStatus
    }

    /// <summary>
    /// How a checker learns the device state.
    /// </summary>
    public enum HealthCheckMethod
    {
        Realtime,
        Direct,
        Indirect,
        DRX
    }

    /// <summary>
    /// Kind of a device failure found by the health check. The files name each kind under
    /// several names (the model records one, the views read another): they are one value.
    /// </summary>
    public enum FailureType
    {
        Connection,
        ConnectionFail = Connection,
        ConnectionError = Connection,
        Disconnected = Connection,
        NetworkFailure = Connection,
        Recording,
        RecordingFail = Recording,
        RecordingServerFileWriteError = Recording,
        VideoLoss,
        CameraError = VideoLoss,
        Disk,
        DiskFailure = Disk,
        DiskOther = Disk,
        Temperature,
        DiskTemperature = Temperature,
        OverTemperature = Temperature
    }

    /// <summary>
    /// One field of a device log line, as the native health check library describes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LogFormatField
    {
    }

    /// <summary>
    /// Health state of one device as its checker last read it.
    /// </summary>
    public interface IHealthCheckData
    {
        int DeviceID { get; }
        string Firmware { get; }
        HCConnectionStatus ConnectionStatus { get; }
        DateTime ConnectionStatusChangedTime { get; }
        bool IsConnected { get; }
        List<RecordingStatus> RecordingStatuses { get; }
        List<StorageStatus> StorageStatuses { get; }
        List<SignalStatus> SignalStatuses { get; }
        DateTime RecordStartTime { get; }
        DateTime RecordEndTime { get; }
    }

    /// <summary>
    /// A status row that a health check fills (recording, storage, signal).
    /// </summary>
    public interface IHealthCheckStatus
    {
        int HealthCheckID { get; set; }
    }

    /// <summary>
    /// State of one recording storage.
    /// </summary>
    public interface IStorageStatus
    {
    }

    /// <summary>
    /// A device health checker that polls or listens to the device.
    /// </summary>
    public interface IHealthChecker : IDisposable
    {
        event EventHandler<HealthCheckEventArgs> MessageRaised;
        HealthCheckMethod CheckMethod { get; }
        int DeviceID { get; }
        HCConnectionStatus ConnectionStatus { get; }
        bool IsConnected { get; }
        DateTime ConnectRequestedTime { get; }
        string Address { get; }
        int Port { get; }
        string LoginName { get; }
        string Password { get; }
        bool StatusUpdated { get; }
        DateTime StatusUpdatedTime { get; }
        bool SupportLogExport { get; }
        bool Connect(string address, int port, string user, string password);
        void Disconnect();
        IHealthCheckData GetHealthData();
        void UpdateStatus();
    }

    /// <summary>
    /// A device setup connection of the health check: password change and log export.
    /// </summary>
    public interface IHealthCheckSetup : IDisposable
    {
        event EventHandler<HealthCheckEventArgs> MessageRaised;
        int DeviceID { get; }
        bool IsConnected { get; }
        string CheckPurpose { get; }
        bool SyncMode { get; set; }
        DateTime LastLogTime { get; }
        bool Connect(string address, int port, string user, string password, string purpose);
        void Disconnect();
        string ChangePassword(string user, string password);
        bool ExportLog(DateTime startTime, DateTime endTime);
        List<string> GetLastLogs();
    }
}

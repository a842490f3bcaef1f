/*
 * Plain data rows for system reports: each class holds the values one report row shows, exposed as
 * get/set properties a report can bind to. CameraReport copies a Device into text fields when
 * constructed. DSIReport and LicenseReport store the values their constructors are given, and
 * LicenseReport can also take host details from an optional ServerLocalInformation.
 * LicenseReport's two registered-against-allowed properties are the only members that read shared
 * state: they query Global.BRANELORConnection.Data each time they are read. LPRStatisticsReport
 * has only a parameterless constructor and is filled entirely through its setters.
 */
using System;
using System.Linq;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    public class CameraReport
    {
        /// <summary>
        /// Every camera value is kept as a string, so numeric and boolean device values are already
        /// converted to text before the report binds to them.
        /// </summary>
        private string _DeviceEnable;
        private string _DeviceName;
        private string _Manufacturer;
        private string _DeviceModelName;
        private string _Description;
        private string _NetAddress;
        private string _Port;
        private string _ChannelNo;
        private string _LoginName;
        private string _LoginPassword;
        private string _DeviceCode;
        private string _CameraCode;

        /// <summary>
        /// Leaves all fields null; used when the caller fills the row through the setters instead
        /// of from a Device.
        /// </summary>
        public CameraReport()
        {
        }

        /// <summary>
        /// Takes a snapshot of the device: later changes to the Device do not reach this row. A
        /// null device throws NullReferenceException at the first read.
        /// </summary>
        public CameraReport(Device device)
        {
            // Uses bool.ToString, so an enabled device shows "True" and a disabled one "False".
            _DeviceEnable = device.Enabled.ToString();
            _DeviceName = device.DeviceName;
            // Manufacturer is optional on the device; a missing one gives an empty string instead
            // of throwing.
            _Manufacturer = device.Manufacturer == null ? string.Empty : device.Manufacturer.Name;
            _DeviceModelName = device.DeviceModelDisplayText;
            _Description = device.Description;
            _NetAddress = device.Address;
            // Port and ChannelNo are turned into plain digit text, e.g. port 554 becomes "554" and
            // channel 1 becomes "1".
            _Port = device.Port.ToString();
            _ChannelNo = device.ChannelNo.ToString();
            _LoginName = device.LoginName;
            _LoginPassword = device.Password;
            _DeviceCode = device.DeviceCode;
            // The linked Camera may be absent, in which case the camera code is an empty string
            // rather than null.
            _CameraCode = device.Camera == null ? string.Empty : device.Camera.CameraCode;
        }
        public string DeviceEnable
        {
            get { return _DeviceEnable; }
            set { _DeviceEnable = value; }
        }
        public string DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; }
        }
        public string Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value; }
        }
        public string DeviceModelName
        {
            get { return _DeviceModelName; }
            set { _DeviceModelName = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string NetAddress
        {
            get { return _NetAddress; }
            set { _NetAddress = value; }
        }
        public string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
        public string ChannelNo
        {
            get { return _ChannelNo; }
            set { _ChannelNo = value; }
        }
        public string LoginName
        {
            get { return _LoginName; }
            set { _LoginName = value; }
        }
        public string LoginPassword
        {
            get { return _LoginPassword; }
            set { _LoginPassword = value; }
        }
        public string DeviceCode
        {
            get { return _DeviceCode; }
            set { _DeviceCode = value; }
        }
        public string CameraCode
        {
            get { return _CameraCode; }
            set { _CameraCode = value; }
        }
    }

    /// <summary>
    /// Holds four values about one file, all as strings the caller has already formatted; nothing
    /// here parses or checks them.
    /// </summary>
    public class DSIReport
    {
        private string _FileName;
        private string _FileVersion;
        private string _FileSize;
        private string _FileCreateTime;

        public DSIReport()
        {
        }

        /// <summary>
        /// Stores the arguments exactly as passed, so any size units or date format come from the
        /// caller.
        /// </summary>
        public DSIReport(string fileName, string fileVersion, string fileSize, string fileCreateTime)
        {
            _FileName = fileName;
            _FileVersion = fileVersion;
            _FileSize = fileSize;
            _FileCreateTime = fileCreateTime;
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        public string FileVersion
        {
            get { return _FileVersion; }
            set { _FileVersion = value; }
        }
        public string FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }
        public string FileCreateTime
        {
            get { return _FileCreateTime; }
            set { _FileCreateTime = value; }
        }
    }

    /// <summary>
    /// License and host details for one report; the stored counts are used as the "allowed" side of
    /// the registered-against-allowed properties below.
    /// </summary>
    public class LicenseReport
    {
        private string _Title;
        private string _SystemID;
        private string _License;
        private string _AboutServer;
        private string _LicenseType;
        private int _AllowStorageServerCount;
        private int _AllowCameraCount;
        private int _ClientConnectedCount;
        private string _LicenseEndTime;
        private string _SiteInformation;
        private string _SiteDescription;
        private string _SiteETC;

        private string _WindowsVersion;
        private string _MomorySize;
        private int _ProcessorCount;
        private string _ComputerName;
        private string _CpuName;
        private string _ServerVersion;

        public LicenseReport()
        {
        }

        /// <summary>
        /// Only serverInformation may be null here. When it is, the six host fields keep their
        /// defaults: null strings and a ProcessorCount of 0.
        /// </summary>
        public LicenseReport(string title, string systemID, string license, string aboutServer, string licenseType, int allowStorageServerCount, int allowCameraCount, int clientConnectedCount, string licenseEndTime, string siteInformation, string siteDescription, string siteETC, ServerLocalInformation serverInformation)
        {
            _Title = title;
            _SystemID = systemID;
            _License = license;
            _AboutServer = aboutServer;
            _LicenseType = licenseType;
            _AllowStorageServerCount = allowStorageServerCount;
            _AllowCameraCount = allowCameraCount;
            _ClientConnectedCount = clientConnectedCount;
            _LicenseEndTime = licenseEndTime;
            _SiteInformation = siteInformation;
            _SiteDescription = siteDescription;
            _SiteETC = siteETC;

            if(serverInformation != null)
            {
                _WindowsVersion = serverInformation.OSVersion;
                // WorkingSet is written as its raw number with no unit or grouping added.
                _MomorySize = serverInformation.WorkingSet.ToString();
                _ProcessorCount = serverInformation.ProcessorCount;
                _ComputerName = serverInformation.MachineName;
                _CpuName = serverInformation.Processor;
                _ServerVersion = serverInformation.ServerVision;
            }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string SystemID
        {
            get { return _SystemID; }
            set { _SystemID = value; }
        }
        public string License
        {
            get { return _License; }
            set { _License = value; }
        }
        public string AboutServer
        {
            get { return _AboutServer; }
            set { _AboutServer = value; }
        }
        public string LicenseType
        {
            get { return _LicenseType; }
            set { _LicenseType = value; }
        }
        public int AllowStorageServerCount
        {
            get { return _AllowStorageServerCount; }
            set { _AllowStorageServerCount = value; }
        }
        public int AllowCameraCount
        {
            get { return _AllowCameraCount; }
            set { _AllowCameraCount = value; }
        }
        public int ClientConnectedCount
        {
            get { return _ClientConnectedCount; }
            set { _ClientConnectedCount = value; }
        }
        /// <summary>
        /// Read-only and recomputed on every read from the storage servers currently in
        /// Global.BRANELORConnection.Data. It shows registered against allowed, e.g. 3 registered of 8
        /// allowed gives "3 / 8".
        /// </summary>
        public string AllowRegisterServer
        {
            get { return string.Format("{0} / {1}", Global.BRANELORConnection.Data.GetEntityList<StorageServer>().Count, _AllowStorageServerCount); }
        }
        /// <summary>
        /// Same live count as AllowRegisterServer but for cameras, read through the
        /// AllowCameraCount property; e.g. 5 cameras with 16 allowed gives "5 / 16". The count is
        /// fetched from the connection data on every read, so it can differ between two reads of
        /// the same object.
        /// </summary>
        public string AllowRegisterCamera
        {
            get { return string.Format("{0} / {1}", Global.BRANELORConnection.Data.GetEntityList<Camera>().Count, AllowCameraCount); }
        }
        public string LicenseEndTime
        {
            get { return _LicenseEndTime; }
            set { _LicenseEndTime = value; }
        }
        public string SiteInformation
        {
            get { return _SiteInformation; }
            set { _SiteInformation = value; }
        }
        public string SiteDescription
        {
            get { return _SiteDescription; }
            set { _SiteDescription = value; }
        }
        public string SiteETC
        {
            get { return _SiteETC; }
            set { _SiteETC = value; }
        }
        public string WindowsVersion
        {
            get { return _WindowsVersion; }
            set { _WindowsVersion = value; }
        }
        public string MomorySize
        {
            get { return _MomorySize; }
            set { _MomorySize = value; }
        }
        public int ProcessorCount
        {
            get { return _ProcessorCount; }
            set { _ProcessorCount = value; }
        }
        public string ComputerName
        {
            get { return _ComputerName; }
            set { _ComputerName = value; }
        }
        public string CpuName
        {
            get { return _CpuName; }
            set { _CpuName = value; }
        }
        public string ServerVersion
        {
            get { return _ServerVersion; }
            set { _ServerVersion = value; }
        }
    }

    /// <summary>
    /// One row of licence plate recognition statistics.
    /// </summary>
    public class LPRStatisticsReport
    {
        /// <summary>
        /// These four strings start empty, so unset columns show blank. _searchTerm starts as null
        /// instead.
        /// </summary>
        private string _username = string.Empty;
        private string _carnumber = string.Empty;
        private string _cameraname = string.Empty;
        private string _userinfo = string.Empty;

        public LPRStatisticsReport()
        {
        }

        /// <summary>
        /// Stays at DateTime.MinValue until a caller sets Searchtime.
        /// </summary>
        private DateTime _searchtime;
        private int _numberindex;
        public int Numberindex
        {
            get { return _numberindex; }
            set { _numberindex = value; }
        }
        public DateTime Searchtime
        {
            get { return _searchtime; }
            set { _searchtime = value; }
        }
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }
        public string Cameraname
        {
            get { return _cameraname; }
            set { _cameraname = value; }
        }
        public string Carnumber
        {
            get { return _carnumber; }
            set { _carnumber = value; }
        }

        /// <summary>
        /// TryCnt, SuccessCnt, FailCnt and DuplicateCnt are independent: nothing here ties their
        /// sum or ratio together, so callers must keep them consistent.
        /// </summary>
        private int _tryCnt;
        public int TryCnt
        {
            get { return _tryCnt; }
            set { _tryCnt = value; }
        }

        private int _successCnt;
        public int SuccessCnt
        {
            get { return _successCnt; }
            set { _successCnt = value; }
        }

        private int _failCnt;
        public int FailCnt
        {
            get { return _failCnt; }
            set { _failCnt = value; }
        }

        private int _duplicateCnt;
        public int DuplicateCnt
        {
            get { return _duplicateCnt; }
            set { _duplicateCnt = value; }
        }

        private string _successRate;

        private string _searchTerm;
        public string SearchTerm
        {
            get { return _searchTerm; }
            set { _searchTerm = value; }
        }
        public string UserInfo
        {
            get { return _userinfo; }
            set { _userinfo = value; }
        }
    }

}

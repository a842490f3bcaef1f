/*
 * Holds one storage server's descriptive values for a system report: names and versions, memory,
 * processor and computer details, camera and video-server totals, a license string and a list of
 * DSIReport entries. Values come either from the full constructor or from the settable properties
 * after the parameterless constructor, and no setter validates or converts anything. The only
 * value worked out on read is CamVideoServerCount, which joins the two totals each time it is
 * read.
 */
namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    public class StorageServerReport
    {
        private string _StorageServerName;
        private string _StorageServerVersion;
        private string _WindowsVersion;
        private string _MomorySize;
        private int _ProcessorCount;
        private string _ComputerName;
        private string _CpuName;
        private int _TotalCameraCount;
        private int _TotalVideoServerCount;
        private string _VALicense;
        /// <summary>
        /// Starts as an empty list, so a report built with the parameterless constructor has a
        /// usable DSIReports; the full constructor replaces it with whatever list the caller
        /// passes, including null.
        /// </summary>
        private System.Collections.Generic.List<DSIReport> _DSIReports = new System.Collections.Generic.List<DSIReport>();

        public StorageServerReport()
        {
        }

        /// <summary>
        /// Copies each argument into its field as given, with no checks, so null strings and
        /// negative counts are kept unchanged.
        /// </summary>
        public StorageServerReport(string storageServerName, string storageServerVersion, string windowsVersion, string momorySize, int processorCount, string computerName, string cpuName, int totalCameraCount, int totalVideoServerCount, string vALicense, System.Collections.Generic.List<DSIReport> dsiReports)
        {
            _StorageServerName = storageServerName;
            _StorageServerVersion = storageServerVersion;
            _WindowsVersion = windowsVersion;
            _MomorySize = momorySize;
            _ProcessorCount = processorCount;
            _ComputerName = computerName;
            _CpuName = cpuName;
            _TotalCameraCount = totalCameraCount;
            _TotalVideoServerCount = totalVideoServerCount;
            _VALicense = vALicense;
            // The caller's list is stored by reference, not copied, so later additions or removals
            // on that list also show up in this report.
            _DSIReports = dsiReports;
        }

        public string StorageServerName
        {
            get { return _StorageServerName; }
            set { this._StorageServerName = value; }
        }

        public string StorageServerVersion
        {
            get { return _StorageServerVersion; }
            set { this._StorageServerVersion = value; }
        }

        public string WindowsVersion
        {
            get { return _WindowsVersion; }
            set { this._WindowsVersion = value; }
        }

        public string MomorySize
        {
            get { return _MomorySize; }
            set { this._MomorySize = value; }
        }

        public int ProcessorCount
        {
            get { return _ProcessorCount; }
            set { this._ProcessorCount = value; }
        }

        public string ComputerName
        {
            get { return _ComputerName; }
            set { this._ComputerName = value; }
        }

        public string CpuName
        {
            get { return _CpuName; }
            set { this._CpuName = value; }
        }

        public int TotalCameraCount
        {
            get { return _TotalCameraCount; }
            set { this._TotalCameraCount = value; }
        }

        public int TotalVideoServerCount
        {
            get { return _TotalVideoServerCount; }
            set { _TotalVideoServerCount = value; }
        }

        /// <summary>
        /// Read-only text with no backing field, built from the two counts on each read, for
        /// example 12 cameras and 3 video servers give "12/3"; setting either count changes the
        /// next result.
        /// </summary>
        public string CamVideoServerCount
        {
            get { return string.Format("{0}/{1}", TotalCameraCount, TotalVideoServerCount); }
        }

        public string VALicense
        {
            get { return _VALicense; }
            set { this._VALicense = value; }
        }

        public System.Collections.Generic.List<DSIReport> DSIReports
        {
            get { return _DSIReports; }
            set { this._DSIReports = value; }
        }
    }
}

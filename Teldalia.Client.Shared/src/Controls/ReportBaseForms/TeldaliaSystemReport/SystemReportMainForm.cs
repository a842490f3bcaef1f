/*
 * Builds one of three read-only reports inside this form and shows it in a PreviewControl that
 * fills the window. The constructor picks the report kind and passes the preview data from private
 * properties, each of which reads the current connection's data store on every access. For the
 * system report, a popup first asks for site details. They are stored in fields before
 * LicenseReport is evaluated as an argument to Activate, so the license report carries them. If
 * the popup is not confirmed, the form closes itself as soon as it is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.SharedResources;
using Teldalia.Common.Data.Licenses;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    public partial class SystemReportMainForm : CustomXtraForm
    {
        public enum TeldaliaReportType
        {
            SystemReport = 0,
            UserReport = 1,
            CameraReport = 2
        }
        private TeldaliaReportType _reportType;
        /// <summary>
        /// Only builds the designer layout; no preview control is added, so the form stays empty.
        /// </summary>
        public SystemReportMainForm()
        {
            InitializeComponent();
        }

        public SystemReportMainForm(TeldaliaReportType reportType)
        {
            InitializeComponent();

            if (reportType == TeldaliaReportType.SystemReport)
            {
                Text = Resources.SystemReport;
                // The three site fields are assigned from this popup before the preview is
                // activated, because the LicenseReport getter copies them when Activate's
                // arguments are evaluated.
                PopupReportInformaion popup = new PopupReportInformaion();
                popup.StartPosition = FormStartPosition.CenterScreen;
                if (popup.ShowDialog() == DialogResult.OK)
                {
                    _siteName = popup.SiteName;
                    _siteDescription = popup.Description;
                    _siteEtc = popup.ETC;

                    PreviewControl pbc = new PreviewControl();
                    pbc.Dock = DockStyle.Fill;
                    pbc.TutorialName = "System Report";
                    pbc.Visible = true;
                    pbc.BringToFront();
                    pbc.Focus();
                    pbc.Activate(LicenseReport, StorageServerReports);
                    Controls.Add(pbc);
                }
                else
                {
                    // Close is deferred to the Shown event, so a cancelled popup makes the form
                    // close itself the moment it appears rather than stay open empty.
                    Shown += (sender, e) => Close();
                }
            }
            else
            {
                // The control is created before the type check, but it is only added for the user
                // and camera kinds, so any other enum value leaves the form without a preview.
                PreviewControl pbc = new PreviewControl();
                pbc.Dock = DockStyle.Fill;
                pbc.Visible = true;
                pbc.BringToFront();
                pbc.Focus();

                if (reportType == TeldaliaReportType.UserReport)
                {
                    Text = Resources.UserReport;
                    pbc.TutorialName = "User Report";
                    // User and camera reports pass null as the second source, since only the
                    // system report has storage-server data.
                    pbc.Activate(UserReports, null);
                    Controls.Add(pbc);
                }
                else if (reportType == TeldaliaReportType.CameraReport)
                {
                    Text = Resources.CameraReport;
                    pbc.TutorialName = "Camera Report";
                    pbc.Activate(CameraReports, null);
                    Controls.Add(pbc);
                }
            }
        }

        #region
        /// <summary>
        /// These stay empty unless the system-report popup returns OK.
        /// </summary>
        private string _siteName = string.Empty;
        private string _siteDescription = string.Empty;
        private string _siteEtc = string.Empty;
        /// <summary>
        /// Returns null when there is no current license, so Activate can get a null license
        /// report. Capacity is read either way. A TrialLocalEndDate of DateTime.MinValue is shown
        /// as the Infinite resource text instead of a date.
        /// </summary>
        private LicenseReport LicenseReport
        {
            get
            {
                var report = default(LicenseReport);
                License license = Global.BRANELORConnection.Data.LicenseManager.CurrentLicense;
                GeneralLicenseCapacity capacity = Global.BRANELORConnection.Data.LicenseManager.CurrentCapacity;

                if (license != null)
                {
                    report = new LicenseReport(OEMResources.ProductName,
                        license.SystemKey,
                        license.LicenseKey,
                        license.ServerName,
                        capacity.LevelType.ToString(),
                        capacity.SSCount,
                        capacity.SSTotalChannel,
                        capacity.ClientCount,
                        license.TrialLocalEndDate == DateTime.MinValue ? Resources.Infinite : license.TrialLocalEndDate.ToString(),
                        _siteName, _siteDescription, _siteEtc,
                        Global.BRANELORConnection.BRANELORMachineInformation);
                }

                return report;
            }
        }

        /// <summary>
        /// Builds one report per storage server. If reading the server information throws, the
        /// message is logged and that server is left out, because serverinfo stays null. If only
        /// SetDeviceCount throws, the server is still reported.
        /// </summary>
        private List<StorageServerReport> StorageServerReports
        {
            get
            {
                var reports = new List<StorageServerReport>();

                foreach (var storageserver in Global.BRANELORConnection.Data.GetEntityList<StorageServer>())
                {
                    var serverinfo = default(ServerLocalInformation);
                    try
                    {
                        var information = storageserver.StorageServerInfo;
                        serverinfo = ServerLocalInformation.GetServerInformation(information);
                        serverinfo.SetDeviceCount(storageserver, Global.BRANELORConnection.Data as TeldaliaDataStore);

                    }
                    catch (Exception exception)
                    {

                        LogWriter.WriteLogEntry(exception.Message);
                    }

                    if (serverinfo != null)
                    {
                        // With no licenses the key reads "None". Otherwise the last entry is used:
                        // with three licenses, index 2.
                        var licensekey = "None";
                        if (storageserver.Server.Licenses.Count > 0)
                        {
                            licensekey = storageserver.Server.Licenses[storageserver.Server.Licenses.Count - 1].LicenseKey;
                        }

                        var dsireports = new List<DSIReport>();
                        foreach (var item in serverinfo.DSIInformations)
                        {
                            // File size is turned into text here; name, version and created value
                            // are passed on as they are.
                            dsireports.Add(new DSIReport(item.Name, item.Version, item.FileSize.ToString(), item.Created));
                        }

                        var report = new StorageServerReport(storageserver.Name,
                                                serverinfo.ServerVision,
                                                serverinfo.OSVersion,
                                                serverinfo.WorkingSet.ToString(),
                                                serverinfo.ProcessorCount,
                                                serverinfo.MachineName,
                                                serverinfo.Processor,
                                                serverinfo.CameraTotalCount,
                                                serverinfo.VideoServerTotalCount,
                                                licensekey,
                                                dsireports);
                        reports.Add(report);
                    }
                }

                return reports;
            }
        }

        /// <summary>
        /// One report per user entity, with no filtering.
        /// </summary>
        private List<UserReport> UserReports
        {
            get
            {
                var reports = new List<UserReport>();
                foreach (var user in Global.BRANELORConnection.Data.GetEntityList<User>())
                {
                    reports.Add(new UserReport(user));
                }

                return reports;
            }
        }

        /// <summary>
        /// Cameras whose Device is null are skipped. Each report is built from the camera's device
        /// rather than from the camera itself.
        /// </summary>
        private List<CameraReport> CameraReports
        {
            get
            {
                var reports = new List<CameraReport>();
                foreach (var camera in Global.BRANELORConnection.Data.GetEntityList<Camera>())
                {
                    if (camera.Device == null)
                    {
                        continue;
                    }

                    reports.Add(new CameraReport(camera.Device));
                }

                return reports;
            }
        }
        #endregion
    }
}

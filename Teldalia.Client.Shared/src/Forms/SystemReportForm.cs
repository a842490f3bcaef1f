/*
 * Shows a saved system report for one machine and lets the user email it, optionally with log
 * files attached. The constructor shows .html and .htm reports in the embedded browser and any
 * other file as read-only text. If that text file cannot be read or is empty, the supplied summary
 * is shown instead. UpdateEmail then checks the SMTP settings and whether the server answers. It
 * either enables the email button or shows one of two warning labels. Switching tabs can swap in
 * another machine's report path and SMTP settings, but only when the per-machine lists line up.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using Teldalia.Common.Net;
using Teldalia.Common.Watchdog;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls;

#endregion

namespace Teldalia.Client.Shared.Forms
{
    public partial class SystemReportForm : CustomXtraForm
    {
        /// <summary>
        /// Indexed in parallel with watchedMachines by tab index. It is read only while both lists
        /// have the same nonzero count.
        /// </summary>
        private List<ReportResult> reportList = new List<ReportResult>();
        private SortedBindingList<WatchedMachine> watchedMachines = new SortedBindingList<WatchedMachine>();
        /// <summary>
        /// May be null, which makes UpdateEmail show the no-settings label. It is replaced when the
        /// selected tab changes.
        /// </summary>
        private SmtpInfo smtpInfo;
        string machineName;
        private string reportSummary;
        string reportFile;
        List<string> logFiles;

        public SystemReportForm(SmtpInfo _smtpInfo, string _machineName, string _reportFile, string _reportSummary, List<string> _logFiles)
        {
            InitializeComponent();
            xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;

            smtpInfo = _smtpInfo;
            machineName = _machineName;
            reportFile = _reportFile;
            reportSummary = _reportSummary;
            logFiles = _logFiles;

            // Appends the machine name and today's date in the current culture's short date
            // format, for example " - PC01 - 3/4/2024". The email subject later reuses this title.
            this.Text += " - " + machineName + " - " + DateTime.Now.ToShortDateString();

            this.txtReportPath.Text = reportFile;

            // The extension is lowercased so that ".HTM" and ".Html" also go to the browser.
            string ext = Path.GetExtension(reportFile).ToLowerInvariant();
            if (ext == ".html" || ext == ".htm")
            {
                memoEditReportBody.Visible = false;
                webBrowserBody.Visible = true;
                // reportFile must be an absolute path here, because new Uri rejects a relative
                // one.
                this.webBrowserBody.Url = new Uri(reportFile);
            }
            else
            {
                webBrowserBody.Visible = false;
                memoEditReportBody.Visible = true;

                string reportText = ReadText(reportFile);
                // An empty result covers both an unreadable file and an empty file. In both cases
                // the summary is shown instead.
                if (reportText == string.Empty)
                {
                    memoEditReportBody.Text = _reportSummary;
                }
                else
                {
                    memoEditReportBody.Text = reportText;
                }
                // Collapses the selection to the start of the text, so the memo does not open with
                // its text selected.
                memoEditReportBody.Select(0, 0);
            }
           
            UpdateEmail();
        }

        /// <summary>
        /// Returns the whole file as one string. Any exception while opening or reading gives
        /// string.Empty instead of propagating.
        /// </summary>
        private string ReadText(string filePath)
        {
            string file = string.Empty;
            try
            {
                StreamReader objStreamReader = File.OpenText(filePath);
                file = objStreamReader.ReadToEnd();
                objStreamReader.Close();
            }
            catch
            {
                return string.Empty;
            }
            return file;
        }

        private void UpdateEmail()
        { 
            if (smtpInfo != null && !string.IsNullOrEmpty(smtpInfo.Host))
            {
                // The button and the log-file checkbox are turned on only when a host is
                // configured and it answers on the configured port.
                if (Utilities.IsServerAvailable(smtpInfo.Host, smtpInfo.Port, 5))
                {
                    this.btnEmail.Enabled = true;
                    this.chkIncludeLogFiles.Visible = true;
                }
                else
                {
                    // Fills the "[X]" placeholder with the host name. Once replaced, the
                    // placeholder is gone, so later calls leave the text as it is.
                    lblCannotReachSmtpServer.Text = lblCannotReachSmtpServer.Text.Replace("[X]", smtpInfo.Host);
                    lblCannotReachSmtpServer.Visible = true;
                }
            }
            else
            {
                lblNoSmtpSettings.Visible = true;
            }
        }

        /// <summary>
        /// Always attaches the report file. The log files are added only when the checkbox is
        /// ticked. The window title becomes the subject, the summary becomes the body, and the
        /// sender comes from the SMTP settings.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            string subject = this.Text;
            List<string> attachments = new List<string>();
            attachments.Add(reportFile);
            if (chkIncludeLogFiles.Checked)
            {
                foreach (var file in logFiles)
                {
                    attachments.Add(file);
                }
            }
            using (EmailForm form = new EmailForm(smtpInfo, "",smtpInfo.FromAddress, "", subject, reportSummary, attachments))
            {
                form.ShowDialog();
            }
        }

        private void xtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            int selectedIndex = xtraTabControl.SelectedTabPageIndex;

            // Guards the index: the lists must be non-empty, equal in length, and long enough for
            // the selected tab. Otherwise the path and SMTP settings are left unchanged.
            if (watchedMachines.Count > 0 && watchedMachines.Count == reportList.Count && selectedIndex < reportList.Count)
            {
                this.txtReportPath.Text = reportList[selectedIndex].ReportFilePath;
                if (watchedMachines[selectedIndex].WatchdogMonitor != null)
                {
                    smtpInfo = watchedMachines[selectedIndex].WatchdogMonitor.SmtpSettings;
                    UpdateEmail();
                }
            }
        }

    }
}

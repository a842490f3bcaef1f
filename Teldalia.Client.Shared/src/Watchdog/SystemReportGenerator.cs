/*
 * Fetches a system report from a watchdog monitor on a background thread while a modal waiting
 * dialog covers the parent form. GetSystemReport sets a busy flag, starts the worker and then
 * shows the dialog. The worker runs the remote call under a 35-second limit while a one-shot
 * 30-second timer races it. Completion, the timer and the dialog's Cancel button all go through
 * TryEndRetrieving, so only the first of them acts; later arrivals are ignored. The worker and the
 * timer reach the UI only through the parent form's Invoke.
 */
using System;
using System.Threading;

using System.Windows.Forms;

using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.Common.Watchdog;

using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Properties;
namespace Teldalia.Client.Shared.Watchdog
{
    public class SystemReportGenerator
    {
        private Form form = null;
        private IWatchdogMonitor monitor = null;
        private IWatchdogGateway gateway = null;
        private WatchedMachine wm = null;
        private SmtpInfo smtpSettings = null;
        private bool isRetrievingReport = false;
        private readonly object reportLock = new object();
        private string selectedIP = string.Empty;
        private WaitingForm waitingForm = new WaitingForm();

        /// <summary>
        /// Uses the monitor of the first machine the gateway lists, and keeps the gateway so
        /// MachineName can look up the machine for a non-empty selectedIP.
        /// </summary>
        public SystemReportGenerator(Form parentForm, IWatchdogGateway watchdogGateway, string selectedIP)
        {
            this.form = parentForm;
            gateway = watchdogGateway;
            monitor = watchdogGateway.GetWatchedMachines()[0].WatchdogMonitor;
            this.selectedIP = selectedIP;
        }

        /// <summary>
        /// Leaves gateway null and selectedIP empty, so the report comes from CreateSystemReport()
        /// with no argument.
        /// </summary>
        public SystemReportGenerator(Form parentForm, IWatchdogMonitor watchdogMonitor)
        {
            this.form = parentForm;
            this.monitor = watchdogMonitor;
        }

        /// <summary>
        /// The flag is set before the thread starts so that a fast worker can still claim it.
        /// ShowWaitingForm shows a modal dialog, so on the UI thread this call returns only after
        /// that dialog closes.
        /// </summary>
        public void GetSystemReport()
        {   
            isRetrievingReport = true;
            Thread sysReportThrd = new Thread(new ThreadStart(RunGetSystemReport));
            sysReportThrd.IsBackground = true;
            sysReportThrd.Start();
            ShowWaitingForm();            
        }

        /// <summary>
        /// Timing example: the timer fires SystemReportTimeout after 30000 ms, but the remote call
        /// may run for up to 35 s. A call that takes 32 s loses the race: the timeout has already
        /// claimed the flag and shown the error, so the late result is dropped.
        /// </summary>
        private void RunGetSystemReport()
        {
            // The vast majority of reports should be done by 30s.  If not,  something is wrong.
            int timeout = 30;

            // Timeout Report
            System.Threading.Timer timer = new System.Threading.Timer(SystemReportTimeout, null, timeout * 1000, System.Threading.Timeout.Infinite);

            // Read on the worker thread: wm feeds MachineName, and smtpSettings goes to the report
            // form.
            wm = monitor.WatchedMachine;
            smtpSettings = monitor.SmtpSettings;

            ReportResult result = null;
            try
            {
                VoidDelegate command; 
                if ( selectedIP == string.Empty )
                {
                    command = new VoidDelegate(() => { result = monitor.CreateSystemReport(); });                
                }
                else
                {
                    command = new VoidDelegate(() => { result = monitor.CreateSystemReport(selectedIP); });                   
                }

                Remoting.ExecuteWithCustomTimeout(timeout + 5, command);
            }
            catch (Exception ex)
            {
                // Failures are only logged; result stays null, which leads to the error box below.
                LogWriter.WriteLogEntry(ex);
            }

            // Stops the timer if it has not fired yet. If it has already fired, the flag is
            // cleared and the block below is skipped.
            timer.Dispose();

            // Invoke needs the UI thread to pump messages, and the modal waiting dialog's loop
            // keeps it doing so while this worker waits.
            if (TryEndRetrieving())
            {
                // Hide waiting form when we are done getting report
                form.Invoke(new MethodInvoker( delegate
                {
                    if (result != null)
                        ShowReportResults(result);
                    else
                    {
                        HideWaitingForm();
                        CustomMessageBox.Show(form,
                                              Resources.sysReportError,
                                              Resources.sysReportErrorTitle,
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                    }
                }));
            }
        }

        /// <summary>
        /// Runs when the waiting dialog's button is clicked. Once the flag is claimed here, the
        /// worker's later result is discarded.
        /// </summary>
        public void EndReportProgress()
        {
            if (TryEndRetrieving())
            {
                // Hide waiting form when we are done getting report
                HideWaitingForm();
            }
        }

        #region Private Methods

        /// <summary>
        /// Runs on a thread-pool thread and re-enters itself through Invoke, so the dialogs below
        /// open on the UI thread.
        /// </summary>
        private void SystemReportTimeout(object obj)
        {
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(delegate
                {
                    SystemReportTimeout(null);                    
                }
                ));

                return;
            }

            if (TryEndRetrieving())
            {
                HideWaitingForm();

                // MessageBox with errors
                CustomMessageBox.Show(form,
                                      Resources.sysReportError,
                                      Resources.sysReportErrorTitle,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Atomic test-and-clear that returns true to exactly one caller per request.
        /// </summary>
        private bool TryEndRetrieving()
        {
            lock (reportLock)
            {
                if (!isRetrievingReport)
                    return false;
                isRetrievingReport = false;
                return true;
            }
        }

        /// <summary>
        /// The report form is built before the waiting dialog is hidden. It is shown modally over
        /// the parent and disposed when it closes.
        /// </summary>
        private void ShowReportResults(ReportResult result)
        {
            SystemReportForm form = new SystemReportForm(smtpSettings, MachineName, result.ReportFilePath, result.ReportSummary, result.LogFilePaths);
            HideWaitingForm();
            if (form != null)
                using (form)
                    form.ShowDialog(this.form);
        }

        private void ShowWaitingForm()
        {
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(delegate
                {
                    ShowWaitingForm();
                }));
                return;
            }

            if (waitingForm != null) waitingForm.Close();

            // Display modal form while getting system report
            waitingForm = new WaitingForm();
            waitingForm.ButtonsType = Pages.PageButtonsType.Cancel;
            waitingForm.VisibleButtons = true;
            waitingForm.CaptionText = Properties.Resources.PleaseWait;
            waitingForm.DefaultResult = DialogResult.Cancel;
            waitingForm.SetTitle(Properties.Resources.sysReportWait);
            ((Form)waitingForm).StartPosition = FormStartPosition.CenterParent;

            (waitingForm).ButtonClicked += delegate(object a, WaitingForm.ButtonClickedEventArgs b)
            {
                // user clicked 'cancel', behave as if dialog has timed out.
                EndReportProgress();
            };

            // show modally over parent form
            ((Form)waitingForm).ShowDialog(form);           
        }

        private void HideWaitingForm()
        {
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(delegate
                {
                    HideWaitingForm();
                }));
                return;
            }

            if (waitingForm == null)
                return;

            waitingForm.Hide();
            waitingForm.Close();

        }

        #endregion

        #region Properties

        /// <summary>
        /// An empty selectedIP uses the machine the worker read from the monitor. Otherwise the
        /// machine is looked up by IP through the gateway, which only the first constructor sets.
        /// </summary>
        private string MachineName
        {
            get
            {
                if (selectedIP == string.Empty)
                {
                    return wm.Name;
                }
                else
                {
                    WatchedMachine m = gateway.GetWatchedMachineByIP(selectedIP);
                    return m.Name;
                }
            }
        }        

        #endregion
    }
}

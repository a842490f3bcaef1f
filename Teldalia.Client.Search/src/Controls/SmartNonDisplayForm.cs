/*
 * Shows a dialog that runs a motion scan through a NonDisplaySearch and reports on its progress.
 * LoadData fills the time labels and the progress bar range, then builds the search, hooks its two
 * events and starts playback at once. Each progress event is run on the UI thread, where it
 * updates the current time, value and bar. A finished event from the search, or a click on Stop,
 * is passed on through the form's own FinishedSearch, and disposing the form disposes the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Search.Pages;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using DevExpress.XtraBars;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Controls.DrawingControl;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Search.Controls
{
    /// <summary>
    /// Dialog that starts the motion scan when its data is loaded, shows the time, value and
    /// progress, and reports when the scan ends.
    /// </summary>
    public class SmartNonDisplayForm : CustomXtraForm
    {
        /// <summary>
        /// Created in LoadData and set back to null in UnInitialize; StopPlay, MotionResult,
        /// StartTime and the Stop button all read it, so they need LoadData to have run first.
        /// </summary>
        NonDisplaySearch smartSearch = null;

        private System.ComponentModel.IContainer components = null;

        #region -- Controls --
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DrawingControl drawingControl1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.LabelControl linkLabelStartTime;
        private DevExpress.XtraEditors.LabelControl linkLabelEndTime;
        private DevExpress.XtraEditors.LabelControl linkLabelCurrentTime;
        private DevExpress.XtraEditors.LabelControl linkLabelValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        #endregion


        public SmartNonDisplayForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call builds and starts a new search; the current time label starts out equal to the
        /// start time and changes only when a frame with motion above zero arrives.
        /// </summary>
        public void LoadData(BRANELORConnection branelor, Size displaySize, VMDLibrary motionLib, Camera camera, SmartSearchStartEventArgs smartOption)
        {
            this.linkLabelStartTime.Text = smartOption.StartTime.ToString("G");
            this.linkLabelEndTime.Text = smartOption.EndTime.ToString("G");
            this.linkLabelCurrentTime.Text = this.linkLabelStartTime.Text;


            // For example, a span from 10:00:00 to 10:10:00.9 gives 600.9 seconds, and the cast
            // below keeps 600 as the bar maximum.
            TimeSpan totalTime = smartOption.EndTime - smartOption.StartTime;
            // The maximum is the span in whole seconds, the same unit as
            // NonDisplaySearch.CurrentPosition.
            this.progressBarControl1.Properties.Maximum = (int)totalTime.TotalSeconds;

            smartSearch = new NonDisplaySearch(branelor);
            smartSearch.LoadData(displaySize, motionLib, camera, smartOption);
            smartSearch.FinishedSearch += new EventHandler(smartSearch_FinishedSearch);
            smartSearch.UpdateSmartSearch += new EventHandler(smartSearch_UpdateSmartSearch);

            // Playback starts at once, so handlers have to be attached before this call or early
            // events are lost.
            smartSearch.StartPlay();
        }

        /// <summary>
        /// Only halts playback through the search; unlike the Stop button, this method raises no
        /// finished event itself.
        /// </summary>
        public void StopPlay()
        {
            this.smartSearch.StopPlay();
        }

        public event EventHandler FinishedSearch;
        /// <summary>
        /// Errors thrown by subscribers are logged here and not passed on to the code that stopped
        /// the scan.
        /// </summary>
        private void OnFinishedSearch()
        {
            try
            {
                if (FinishedSearch != null)
                    FinishedSearch(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Hands out the search's own dictionary rather than a copy, so groups stored while the
        /// scan is still running show up in it.
        /// </summary>
        public Dictionary<DateTime, List<int>> MotionResult
        {
            get
            {
                return smartSearch.MotionResult;
            }
        }

        public DateTime StartTime
        {
            get { return smartSearch.StartTime; }
        }

        /// <summary>
        /// Disposing the search unhooks its stream and drawing handlers and disposes its view;
        /// setting the field to null makes a second call skip the dispose.
        /// </summary>
        private void UnInitialize()
        {
            if (smartSearch != null)
                smartSearch.Dispose();
            smartSearch = null;
        }

        #region -- Event Handler --
        /// <summary>
        /// Reports the search as finished right away, without waiting for the stream to stop.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.smartSearch.StopPlay();
            OnFinishedSearch();
        }

        #region -- SmartSearch --
        /// <summary>
        /// Progress events come from the stream thread, so the call is passed to the UI thread
        /// before any control is touched.
        /// </summary>
        void smartSearch_UpdateSmartSearch(object sender, EventArgs e)
        {
            if ((base.InvokeRequired) == true)
            {
                // tempMethod is always null at the check below, so a new delegate is built on each
                // call; it calls this handler again, which then runs on the UI thread and goes on
                // to the label updates.
                MethodInvoker tempMethod = null;

                try
                {
                    if (tempMethod == null)
                        tempMethod = new MethodInvoker(delegate()
                        {
                            this.smartSearch_UpdateSmartSearch(sender, e);
                        });

                    // Invoke waits for the UI thread, so the stream thread is held until the
                    // labels are updated.
                    base.Invoke(tempMethod);
                }
                catch (Exception ex)
                {
                    // A failed Invoke is only logged and that update is dropped; the return below
                    // keeps the stream thread from touching the controls.
                    LogWriter.WriteLogEntry(ex);
                }

                return;
            }

            // The value is the last motion value above zero and the position counts whole seconds
            // from the start, so both stay where they are while frames show no motion.
            this.linkLabelCurrentTime.Text = this.smartSearch.CurrentStreamTime.ToString("G");
            this.linkLabelValue.Text = this.smartSearch.CurrentResult.ToString();
            this.progressBarControl1.Position = (int)smartSearch.CurrentPosition;
        }

        /// <summary>
        /// Raised by the search when its stream stops or a frame from the camera passes the end
        /// time, and passed on through the same logging wrapper the Stop button uses.
        /// </summary>
        void smartSearch_FinishedSearch(object sender, EventArgs e)
        {
            OnFinishedSearch();
        }
        #endregion
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs on both dispose paths. smartSearch is left unset when LoadData was never called,
            // and this call then skips it.
            this.UnInitialize();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartNonDisplayForm));
            Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance optionAppearance1 = new Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance();
            Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance optionAppearance2 = new Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabelValue = new DevExpress.XtraEditors.LabelControl();
            this.linkLabelCurrentTime = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabelStartTime = new DevExpress.XtraEditors.LabelControl();
            this.linkLabelEndTime = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.drawingControl1 = new Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label4.Appearance.BackColor")));
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.linkLabelValue, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.linkLabelCurrentTime, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // linkLabelValue
            // 
            this.linkLabelValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkLabelValue.Appearance.Font")));
            resources.ApplyResources(this.linkLabelValue, "linkLabelValue");
            this.linkLabelValue.Name = "linkLabelValue";
            // 
            // linkLabelCurrentTime
            // 
            this.linkLabelCurrentTime.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkLabelCurrentTime.Appearance.Font")));
            resources.ApplyResources(this.linkLabelCurrentTime, "linkLabelCurrentTime");
            this.linkLabelCurrentTime.Name = "linkLabelCurrentTime";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.progressBarControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnStop, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // progressBarControl1
            // 
            resources.ApplyResources(this.progressBarControl1, "progressBarControl1");
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ShowTitle = true;
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // linkLabelStartTime
            // 
            resources.ApplyResources(this.linkLabelStartTime, "linkLabelStartTime");
            this.linkLabelStartTime.Name = "linkLabelStartTime";
            // 
            // linkLabelEndTime
            // 
            resources.ApplyResources(this.linkLabelEndTime, "linkLabelEndTime");
            this.linkLabelEndTime.Name = "linkLabelEndTime";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.linkLabelStartTime, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.linkLabelEndTime, 3, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // drawingControl1
            // 
            this.drawingControl1.DrawAreaControl = null;
            optionAppearance1.Alpha = 0.5F;
            this.drawingControl1.OptionNormalAppearance = optionAppearance1;
            optionAppearance2.Alpha = 0.5F;
            this.drawingControl1.OptionSelectAppearance = optionAppearance2;
            // 
            // SmartNonDisplayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartNonDisplayForm";
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * A configuration page that shows a weekly schedule grid tied to a PmodSchedule presentation
 * model. LoadData attaches a model and copies its time coverages into the grid, and each edit in
 * the grid is written back to the model through UpdateTimeCoverages. When the model finishes a
 * save or a cancel, the page updates its binding sources on the UI thread, and a cancel also
 * reloads the grid. Dispose calls BeforeDisposeComponents, which unsubscribes from the model's
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.ScheduleViewControl;
using ScheduleViewControl = Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewControl;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageScheduleStandard : ConfigPageBase
    {
        public PageScheduleStandard()
        {
            InitializeComponent();

            // The designer sets dark colours, so any skin whose name lacks "Metropolis Dark" gets
            // a light palette instead.
            if (!UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
            {
                scheduleViewControl1.BackColor = Color.White;
                scheduleViewControl1.BorderColor = Color.LightGray;
                scheduleViewControl1.ColumnHeaderBackColor = Color.LightSteelBlue;
                scheduleViewControl1.RowHeaderBackColor = Color.LightSteelBlue;
                scheduleViewControl1.NormalInnerCellBackColor = Color.White;
                scheduleViewControl1.FontColor = Color.Black;
                scheduleViewControl1.TimeGuidLineColor = Color.Green;
                scheduleViewControl1.SelectInnerCellBackColor = Color.DodgerBlue;
                picDisabledColor.BackColor = Color.White;
            }

            // The legend swatches copy the grid's selected and unselected cell colours, so this
            // must run after the skin branch.
            picEnabledColor.BackColor = scheduleViewControl1.SelectInnerCellBackColor;
            picDisabledColor.BackColor = scheduleViewControl1.NormalInnerCellBackColor;
        }

        private PmodSchedule pmodSchedule;

        protected PmodSchedule PresentationModel
        {
            get { return pmodSchedule; }
            set { pmodSchedule = value; }
        }

        /// <summary>
        /// LoadData calls this only while no model is attached.
        /// </summary>
        private void Initialize(PmodSchedule model)
        {
            PresentationModel = model;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
        }

        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
            }
        }

        /// <summary>
        /// Dispose calls this before the components are disposed, so the page stops receiving the
        /// model's events.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// The handler is detached around SetScheduledData so that any ScheduleItemChanged raised
        /// by the load is not written back to the model.
        /// </summary>
        private void UpdateScheduleViewControl()
        {
            scheduleViewControl1.ScheduleItemChanged -= scheduleViewControl1_ScheduleItemChanged;
            scheduleViewControl1.SetScheduledData(PresentationModel.RelatedTimeCoverages);
            scheduleViewControl1.ScheduleItemChanged += scheduleViewControl1_ScheduleItemChanged;

        }

        /// <summary>
        /// Only the first model passed is kept; a later call with a different model still refreshes
        /// from the first one.
        /// </summary>
        public void LoadData(PmodSchedule model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            UpdateScheduleViewControl();
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // The model may raise this off the UI thread; Invoke re-enters the same handler on the
            // UI thread.
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            EndEditBindingSources();
            ResetEditBindingSources();
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();

            // Reloads the model's coverages so the grid drops the edits that were cancelled.
            UpdateScheduleViewControl();
        }

        /// <summary>
        /// Each change copies the grid's whole schedule to the model.
        /// </summary>
        private void scheduleViewControl1_ScheduleItemChanged(object sender)
        {
            PresentationModel.UpdateTimeCoverages(scheduleViewControl1.GetScheduledData());
        }
    }
}

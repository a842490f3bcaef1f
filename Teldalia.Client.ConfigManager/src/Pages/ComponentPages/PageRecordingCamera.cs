using System;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The Options tab of PageRecording: how long the selected camera keeps its recordings
    /// (unlimited, its own number of days, or the storage server's setting) and whether it
    /// recompresses them, edited on PmodRecording and saved by the recording page's Apply.
    /// </summary>
    public class PageRecordingCamera : ConfigPageBase
    {
        private readonly RadioButton rdoUnlimited = new RadioButton { Text = "Unlimited", AutoSize = true };
        private readonly RadioButton rdoSet = new RadioButton { Text = "Keep for days", AutoSize = true };
        private readonly RadioButton rdoInherited = new RadioButton { Text = "Storage server setting", AutoSize = true };
        private readonly NumericUpDown spinRecordDays = new NumericUpDown { Minimum = 1, Maximum = 9999 };
        private readonly CheckBox chkRecompress = new CheckBox { Text = "Recompress recordings", AutoSize = true };
        private PmodRecording pmodRecording;
        private bool loading;

        public PageRecordingCamera()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { rdoUnlimited, rdoSet, spinRecordDays, rdoInherited, chkRecompress });
            Controls.Add(panel);

            // A mode changes the days the model keeps (-1, 30 or the camera's own): shown again.
            rdoUnlimited.CheckedChanged += delegate { if (!loading && rdoUnlimited.Checked) { PresentationModel.IsRecordDaysUnlimited = true; LoadData(PresentationModel); } };
            rdoSet.CheckedChanged += delegate { if (!loading && rdoSet.Checked) { PresentationModel.IsRecordDaysSet = true; LoadData(PresentationModel); } };
            rdoInherited.CheckedChanged += delegate { if (!loading && rdoInherited.Checked) { PresentationModel.IsRecordDaysInherited = true; LoadData(PresentationModel); } };
            spinRecordDays.ValueChanged += delegate { if (!loading) PresentationModel.MaximumRecordDays = (int)spinRecordDays.Value; };
            chkRecompress.CheckedChanged += delegate { if (!loading) PresentationModel.UseRecompress = chkRecompress.Checked; };
        }

        protected PmodRecording PresentationModel
        {
            get { return pmodRecording; }
        }

        /// <summary>
        /// Shows the options of the camera the recording model has loaded.
        /// </summary>
        public void LoadData(PmodRecording model)
        {
            pmodRecording = model;
            if (model.SelectedCamera == null)
                return;

            loading = true;
            try
            {
                rdoUnlimited.Checked = model.IsRecordDaysUnlimited;
                rdoSet.Checked = model.IsRecordDaysSet;
                rdoInherited.Checked = model.IsRecordDaysInherited;
                spinRecordDays.Value = Math.Max(spinRecordDays.Minimum, Math.Min(spinRecordDays.Maximum, model.MaximumRecordDays));
                chkRecompress.Checked = model.UseRecompress;
            }
            finally
            {
                loading = false;
            }
            spinRecordDays.Enabled = rdoSet.Checked;
        }
    }
}

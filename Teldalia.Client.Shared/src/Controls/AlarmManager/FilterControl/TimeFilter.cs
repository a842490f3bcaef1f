/*
 * Edits a duration as days, hours and minutes and keeps it in Model.TextData as
 * "days.hours:minutes" text. On construction, text matching the designer's regex fills the three
 * boxes; otherwise the current box values are written out. Every box change rewrites the text.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace Teldalia.Client.Shared.Controls.AlarmManager.FilterControl
{
    public partial class TimeFilter : BaseFilterControl
    {
        public TimeFilter(FilterControlModel ctrlData)
        {
            InitializeComponent();

            // Model must be set before InitializeData reads TextData.
            Model = ctrlData;
            InitializeData();
        }

        private void InitializeData()
        {
            if (!string.IsNullOrEmpty(Model.TextData) && regex.IsMatch(Model.TextData))
            {
                Match match = regex.Match(Model.TextData);
                // Each assignment raises ValueChanged, which rewrites the text in its plain form,
                // so "1.05:07" becomes "1.5:7".
                numericDay.Value = int.Parse(match.Groups["Days"].Value);
                numericHour.Value = int.Parse(match.Groups["Hours"].Value);
                numericMinutes.Value = int.Parse(match.Groups["Minutes"].Value);
            }
            else
            {
                SetTimeText();
            }
        }

        private void SetTimeText()
        {
            Model.TextData = string.Format("{0}.{1}:{2}", numericDay.Value, numericHour.Value, numericMinutes.Value);
        }

        #region events


        private void btnRemove_Click(object sender, EventArgs e)
        {
            OnFilterRemove();
        }


        #endregion

        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            SetTimeText();
        }
    }
}

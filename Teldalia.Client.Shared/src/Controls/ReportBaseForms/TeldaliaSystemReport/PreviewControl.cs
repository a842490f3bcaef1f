using System.Collections;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    /// <summary>
    /// Preview of a report: its name over one read-only grid per data source given to Activate
    /// (a list gives a row per item, a single report object one row); a null source shows nothing.
    /// </summary>
    public class PreviewControl : UserControl
    {
        private readonly Label title = new Label();
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel();

        public PreviewControl()
        {
            title.Dock = DockStyle.Top;
            title.Font = new System.Drawing.Font(Font.FontFamily, 12f, System.Drawing.FontStyle.Bold);
            pages.Dock = DockStyle.Fill;
            pages.FlowDirection = FlowDirection.TopDown;
            pages.WrapContents = false;
            pages.AutoScroll = true;
            Controls.Add(pages);
            Controls.Add(title);
        }

        public string TutorialName
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public void Activate(params object[] sources)
        {
            pages.Controls.Clear();
            foreach (object source in sources)
            {
                if (source == null)
                    continue;
                DataGridView grid = new DataGridView();
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grid.Width = 760;
                grid.DataSource = source as IList ?? new object[] { source };
                pages.Controls.Add(grid);
            }
        }
    }
}

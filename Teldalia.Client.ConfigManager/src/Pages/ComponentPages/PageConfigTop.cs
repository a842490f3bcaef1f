using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Header strip at the top of a node's settings page. It shows the title of the entity the
    /// page edits (the page sets Title when it loads the entity) in the font and colours of its
    /// Appearance, vertically centred.
    /// </summary>
    public class PageConfigTop : PanelControl
    {
        private string title = string.Empty;

        public string Title
        {
            get { return title; }
            set
            {
                title = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // An empty appearance colour leaves the panel's own colour.
            if (!Appearance.BackColor.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(Appearance.BackColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }

            Color foreColor = Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor;
            TextRenderer.DrawText(e.Graphics, title, Appearance.Font, ClientRectangle, foreColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// A dialog that hosts setup pages directly (a page closes the dialog through its own buttons).
    /// With several pages a list of their titles switches between them.
    /// </summary>
    public class SetupForm : XtraForm
    {
        private readonly List<ISetupPage> setupPages = new List<ISetupPage>();

        public SetupForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        public List<ISetupPage> SetupPages
        {
            get { return setupPages; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (setupPages.Count == 0) return;

            int width = 0, height = 0;
            foreach (ISetupPage page in setupPages)
            {
                width = Math.Max(width, page.Width);
                height = Math.Max(height, page.Height);
                page.Dock = DockStyle.Fill;
                Controls.Add((Control)page);
                page.LoadData();
            }

            if (setupPages.Count > 1)
            {
                ListBox listPages = new ListBox();
                listPages.Dock = DockStyle.Left;
                listPages.Width = 150;
                foreach (ISetupPage page in setupPages) listPages.Items.Add(page.Title);
                listPages.SelectedIndexChanged += delegate
                {
                    if (listPages.SelectedIndex >= 0) setupPages[listPages.SelectedIndex].BringToFront();
                };
                Controls.Add(listPages);
                width += listPages.Width;
            }

            ClientSize = new Size(width, height);
            setupPages[0].BringToFront();
        }
    }
}

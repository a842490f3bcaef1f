using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// A TreeListController that also says whether a filtered tree keeps its structure and offers
    /// option pages: with pages added, an option button drops them down below the bar.
    /// </summary>
    public class TreeListControllerEx : TreeListController
    {
        private readonly List<Control> optionPages = new List<Control>();
        private readonly SimpleButton butOption = new SimpleButton();
        private ToolStripDropDown optionDropDown;
        private bool preserveTreeStructure;

        public TreeListControllerEx()
        {
            this.butOption.Text = "...";
            this.butOption.Width = 22;
            this.butOption.Dock = DockStyle.Right;
            this.butOption.Visible = false;
            this.butOption.Click += new EventHandler(this.butOption_Click);
            this.Controls.Add(this.butOption);
        }

        /// <summary>
        /// A filtered tree keeps the parents of the matching nodes when true, and lists only the
        /// matching nodes when false.
        /// </summary>
        public bool PreserveTreeStructure
        {
            get { return this.preserveTreeStructure; }
            set
            {
                this.preserveTreeStructure = value;
                if (this.TreeList != null)
                    this.TreeList.FilterSettings.PreserveTreeStructure = value;
                this.ApplyFilter();
            }
        }

        public void AddOptionPage(Control page)
        {
            this.optionPages.Add(page);
            this.butOption.Visible = true;
            this.optionDropDown = null;
        }

        public void ClearOptionPages()
        {
            this.optionPages.Clear();
            this.butOption.Visible = false;
            this.optionDropDown = null;
        }

        private void butOption_Click(object sender, EventArgs e)
        {
            if (this.optionDropDown == null)
            {
                this.optionDropDown = new ToolStripDropDown();
                foreach (Control page in this.optionPages)
                    this.optionDropDown.Items.Add(new ToolStripControlHost(page));
            }
            this.optionDropDown.Show(this.butOption, 0, this.butOption.Height);
        }
    }
}

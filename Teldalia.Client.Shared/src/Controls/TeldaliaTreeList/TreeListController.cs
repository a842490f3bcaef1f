using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// The bar above a tree list: a find box that filters the tree by the nodes' text (as the
    /// text is typed, or on Enter when ImmediatelyUpdate is false) and buttons that expand and
    /// collapse every node.
    /// </summary>
    public class TreeListController : XtraUserControl
    {
        private readonly TextEdit txtFind = new TextEdit();
        private readonly SimpleButton butExpand = new SimpleButton();
        private readonly SimpleButton butCollapse = new SimpleButton();
        private TeldaliaTreeList treeList;
        private bool immediatelyUpdate = true;

        public TreeListController()
        {
            this.butCollapse.Text = "-";
            this.butCollapse.Width = 22;
            this.butCollapse.Dock = DockStyle.Right;
            this.butCollapse.Click += new EventHandler(this.butCollapse_Click);
            this.butExpand.Text = "+";
            this.butExpand.Width = 22;
            this.butExpand.Dock = DockStyle.Right;
            this.butExpand.Click += new EventHandler(this.butExpand_Click);
            this.txtFind.Dock = DockStyle.Fill;
            this.txtFind.TextChanged += new EventHandler(this.txtFind_TextChanged);
            this.txtFind.KeyDown += new KeyEventHandler(this.txtFind_KeyDown);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.butExpand);
            this.Controls.Add(this.butCollapse);
            this.Height = this.txtFind.Height;
        }

        /// <summary>Held: the bar offers no node type choice.</summary>
        public bool AllowNodeTypeSelection { get; set; }

        /// <summary>Held: the bar offers no custom grouping.</summary>
        public bool AllowCustomGrouping { get; set; }

        public bool ImmediatelyUpdate
        {
            get { return this.immediatelyUpdate; }
            set { this.immediatelyUpdate = value; }
        }

        protected TeldaliaTreeList TreeList
        {
            get { return this.treeList; }
        }

        public void SetTreeList(TeldaliaTreeList treeList)
        {
            this.SetTreeList(treeList, true);
        }

        /// <summary>
        /// Serves the given tree from now on; with clearFilter the find box starts empty,
        /// otherwise its text filters the new tree at once.
        /// </summary>
        public void SetTreeList(TeldaliaTreeList treeList, bool clearFilter)
        {
            if (this.treeList != null && this.treeList != treeList)
                this.treeList.ApplyFilter(null);
            this.treeList = treeList;
            if (clearFilter)
                this.txtFind.Text = string.Empty;
            this.ApplyFilter();
        }

        protected void ApplyFilter()
        {
            if (this.treeList != null)
                this.treeList.ApplyFilter(this.txtFind.Text);
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            if (this.immediatelyUpdate)
                this.ApplyFilter();
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.ApplyFilter();
        }

        private void butExpand_Click(object sender, EventArgs e)
        {
            if (this.treeList != null)
                this.treeList.ExpandAll();
        }

        private void butCollapse_Click(object sender, EventArgs e)
        {
            if (this.treeList != null)
                this.treeList.CollapseAll();
        }
    }
}

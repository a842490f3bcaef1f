using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// A page holding one tree that fills it; the host fills and handles the tree through TreeList.
    /// </summary>
    public class PageTreeView : TeldaliaPageBase
    {
        private readonly TeldaliaTreeList treeList = new TeldaliaTreeList();

        public PageTreeView()
        {
            this.treeList.Dock = DockStyle.Fill;
            this.Controls.Add(this.treeList);
        }

        public TeldaliaTreeList TreeList
        {
            get { return this.treeList; }
        }

        public bool UseDefaultSettings
        {
            get { return this.treeList.UseDefaultSettings; }
            set { this.treeList.UseDefaultSettings = value; }
        }
    }
}

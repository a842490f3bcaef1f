using Teldalia.Common.Client;

using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ITreePopupHandler
    {
        /// <summary>
        /// Two entry points: Teldalia tree nodes with an explicit parent, or a raw DevExpress
        /// TreeListNode.
        /// </summary>
        bool DisplayContextMenu(TeldaliaTreeList control, ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, Point location);
        bool DisplayContextMenu(TeldaliaTreeList control, TreeListNode node, Point location);

        bool MenuVisible { get; }
    }
}

// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms): a tree with columns, over a TreeView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView { }
    public class TreeListMultiSelection { }
    public class TreeListHitInfo { }
    public class VirtualTreeGetChildNodesInfo { }
    public class NodeEventArgs : EventArgs { }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs { }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class BeforeFocusNodeEventArgs : CancelEventArgs { }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public class BeforeDragNodeEventArgs : NodeEventArgs { }
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);
    public class CellValueChangedEventArgs : NodeEventArgs { }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class ColumnChangedEventArgs : EventArgs { }
    public delegate void ColumnChangedEventHandler(object sender, ColumnChangedEventArgs e);
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnChangedEventArgs e);
    public class CustomDrawColumnHeaderEventArgs : EventArgs { }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs { }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class CustomDrawNodeImagesEventArgs : EventArgs { }
    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);
    public class DragObjectOverEventArgs : EventArgs { }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);
    public class GetCustomNodeCellEditEventArgs : EventArgs { }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public class GetCustomNodeCellStyleEventArgs : EventArgs { }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public class GetNodeDisplayValueEventArgs : EventArgs { }
    public class InvalidNodeExceptionEventArgs : EventArgs { }
    public delegate void InvalidNodeExceptionEventHandler(object sender, InvalidNodeExceptionEventArgs e);
    public class TreeListMenuEventArgs : EventArgs { }
    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);
    public class ValidateNodeEventArgs : NodeEventArgs { }
    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);
    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode { }
    public class TreeListNodes { }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component { }
}

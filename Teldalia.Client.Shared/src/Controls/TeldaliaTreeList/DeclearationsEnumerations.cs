#region Using Directives

using System;

using Teldalia.Common.Client;

#endregion

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Edit Mode Enum.
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// Find Mode Edit.
        /// </summary>
        Find,
        /// <summary>
        /// Filter Mode Edit.
        /// </summary>
        Filter
    };

    /// <summary>
    /// Call back Methods.
    /// </summary>
    internal delegate void CallbackRefresh();

    /// <summary>
    /// CallbackRefreshDataSource
    /// </summary>
    /// <param name="keepExpansion">Keep Expansion</param>
    /// <param name="keepPosition">Keep Position</param>
    internal delegate void CallbackRefreshDataSource(bool keepExpansion, bool keepPosition);

    /// <summary>
    /// Helper delegate.
    /// </summary>
    /// <param name="node">Node</param>
    /// <param name="defaultValue">Default Value</param>
    public delegate void GetNodeBoolValueHandler(ITeldaliaTreeNode node, out bool? defaultValue);

    /// <summary>
    /// Delegate for the events.
    /// </summary>
    /// <param name="treeNode">tree node</param>
    public delegate void TreeNodeEventHandler(ITeldaliaTreeNode treeNode);

    /// <summary>
    /// TreeNode Drag and Drop handler.
    /// </summary>
    /// <param name="source">Drag source node</param>
    /// <param name="target">Drop target node</param>
    /// <param name="effects">Drop effect</param>
    public delegate void TreeNodeDragDropHandler(ITeldaliaTreeNode source, ITeldaliaTreeNode target, System.Windows.Forms.DragDropEffects effects);

    /// <summary>
    /// Viewer Type
    /// </summary>
    /// <remarks>
    /// Virtual Tree configuration depend on the from which the tree is being accessed.(Live or Search)
    /// </remarks>
    public enum ViewerUsingType
    {
        /// <summary>
        /// Used from the Live Form
        /// </summary>
        Live,
        /// <summary>
        /// Used from the Search Form
        /// </summary>
        Search
    }

}

#region Using Directives


#endregion

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    #region QueryNodeCellTextEventHandler

    /// <summary>
    /// The QueryNodeCellText event handler.
    /// </summary>
    /// <param name="sender">sender object (TeldaliaTreeList)</param>
    /// <param name="e">QueryNodeCellTextEventArgs event args</param>
    public delegate void QueryNodeCellTextEventHandler(object sender, QueryNodeCellTextEventArgs e);
    #endregion

    #region QueryNodeImageEventHandler

    /// <summary>
    /// The QueryNodeImage event handler.
    /// </summary>
    /// <param name="sender">sender object (TeldaliaTreeList)</param>
    /// <param name="e">QueryNodeImageEventArgs event args</param>
    public delegate void QueryNodeImageEventHandler(object sender, QueryNodeImageEventArgs e);
    #endregion

    #region QueryNodeStateImageEventHandler

    /// <summary>
    /// The QueryNodeStateImage event handler.
    /// </summary>
    /// <param name="sender">sender object (TeldaliaTreeList)</param>
    /// <param name="e">QueryNodeStateImageEventArgs event args</param>
    public delegate void QueryNodeStateImageEventHandler(object sender, QueryNodeStateImageEventArgs e);
    #endregion

    /// <summary>
    /// The VirtualTreeGetCustomChildData event handler.
    /// </summary>
    /// <param name="sender">sender object (TeldaliaTreeList)</param>
    /// <param name="e">VirtualTreeGetCustomChildDataEventArgs event args</param>
    public delegate void VirtualTreeGetCustomChildDataEventHandler(object sender, VirtualTreeGetCustomChildDataEventArgs e);

}

#region Using Directives


#endregion

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    #region ChartType Enum

    /// <summary>
    /// Chart Type Enum - Specify Stick or Line
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// Stick Type
        /// </summary>
        Stick,
        /// <summary>
        /// Line Type
        /// </summary>
        Line
    }
    #endregion

    #region ChangeResource Delegate

    /// <summary>
    /// Resource Value Changed event handler.
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ChangedResourceValue</param>
    public delegate void ChangeResource(object sender, ChangedResourceValue e);
    #endregion
}

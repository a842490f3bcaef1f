#region Using Directives

using System;

#endregion

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Cancel The Check EventHandler.
    /// </summary>
    /// <param name="sender">TeldaliaTreeList</param>
    /// <param name="e"></param>
    public delegate void CancelCheckEventHandler(object sender, CancelCheckEventArgs e);
}

#region Using Directives

using System;

#endregion

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    #region ChangedResourceValue Class
    /// <summary>
    /// Resource Changed Value class.
    /// </summary>
    public class ChangedResourceValue : EventArgs
    {
        /// <summary>
        /// New Changed Value
        /// </summary>
        public float NewValue = float.MinValue;
    }
    #endregion
}

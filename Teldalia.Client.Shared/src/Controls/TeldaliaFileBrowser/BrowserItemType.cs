#region Using Directives

using System;

#endregion

namespace Teldalia.Client.Shared.Controls.TeldaliaFileBrowser
{
    /// <summary>
    /// Browser Item type.
    /// </summary>
    public enum BrowserItemType 
    {
        /// <summary>
        /// Undefined Type. 
        /// </summary>
        Undefined,
        /// <summary>
        /// Logical drive.
        /// </summary>
        Drive,
        /// <summary>
        /// File Sytem Directory
        /// </summary>
        Directory,
        /// <summary>
        /// File System File.
        /// </summary>
        File
    }
}

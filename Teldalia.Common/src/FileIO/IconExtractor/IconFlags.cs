namespace Teldalia.Common.FileIO.IconExtractor
{
    /// <summary>
    /// Contains various flags which are used when obtaining icons.
    /// </summary>
    public enum IconFlags
    {
        /// <summary>
        /// Get Large (32X32) icon.
        /// </summary>
        Icon = 0x100, //256

        /// <summary>
        /// Put a link overlay on icon.
        /// </summary>
        LinkOverlay = 0x8000, //32768

        /// <summary>
        /// Show icon in selected state.
        /// </summary>
        Selected = 0x10000, //65536

        /// <summary>
        /// Get large icon.
        /// </summary>
        LargeIcon = 0x0,        //Large icon

        /// <summary>
        /// Get small icon.
        /// </summary>
        SmallIcon = 0x1,        //Small icon

        /// <summary>
        /// Get open icon.
        /// </summary>
        OpenIcon = 0x2,         //Open icon            

        /// <summary>
        /// Get shell size icon
        /// </summary>
        ShellIconSize = 0x4    //Shell Size icon
    }
}

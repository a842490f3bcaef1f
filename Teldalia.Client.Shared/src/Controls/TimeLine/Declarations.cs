using System;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    /// <summary>
    /// Specified Display Type
    /// </summary>
    [Flags]
    public enum DataDisplayTypeEnum
    {
        /// <summary>
        /// No Display
        /// </summary>
        None = 0,

        /// <summary>
        /// Only Horizontal Display
        /// </summary>
        Horz = 1,

        /// <summary>
        /// Only Vertical Display
        /// </summary>
        Vert = 2,

        /// <summary>
        /// Both Horizontal and Vertical Display
        /// </summary>
        Both = 3,
        SearchOptionCustom
    }

    /// <summary>
    /// Horizontal Scroll Direction
    /// </summary>
    public enum HorzScrollDirection
    {
        /// <summary>
        /// None means no scrolling is in progress.
        /// </summary>
        None,
        Forward,
        Backward
    }

    /// <summary>
    /// DisplayAreaType
    /// </summary>
    [Flags]
    public enum DisplayAreaType
    {
        /// <summary>
        /// Threshold is 16, not 4, so it can be combined with Label and TimeLine as a separate bit.
        /// </summary>
        None = 0,
        Label = 1,
        TimeLine = 2,
        Threshold = 16
    }

    /// <summary>
    /// Search Type
    /// </summary>
    public enum SearchTypeEnum
    {
        /// <summary>
        /// None means no search is active, and the other values each name a kind of recorded data
        /// search.
        /// </summary>
        None,
        Status,
        Motion,
        Preview,
        Smart,
        VideoSearch,
        ManualSearch,
        AllEvents,
        Instant_Playback
    }

    /// <summary>
    /// TimeLine drawing mode
    /// </summary>
    public enum TimeLineDrawModeEnum
    {
        /// <summary>
        /// Horizontal drawing mode.
        /// </summary>
        Horz,

        /// <summary>
        /// Verrical drawing mode.
        /// </summary>
        Vert
    }


    /// <summary>
    /// Time Scale Type
    /// </summary>
    public enum TimeScaleTypeEnum
    {
        /// <summary>
        /// The scales run from finest to coarsest, so stepping to the next value zooms the timeline
        /// out.
        /// </summary>
        Second,
        Second10,
        Minute,
        Minute10,
        Minute30,
        Hour,
        Hour6,

        /// <summary>
        /// CountsOfType is a sentinel that gives the number of real scales (7 here); it must stay
        /// last and never be used as a scale.
        /// </summary>
        CountsOfType,
        None
    }

    /// <summary>
    /// Vertical Zoom Level
    /// </summary>
    public enum VerticalZoomLevel
    {
        /// <summary>
        /// Expressed as 1 Percent
        /// </summary>
        One = 1,

        /// <summary>
        /// Expressed as 2 Percent
        /// </summary>
        Two = 2,

        /// <summary>
        /// Expressed as 4 Percent
        /// </summary>
        Four = 4
    }
}

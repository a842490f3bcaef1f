namespace Teldalia.Client.Shared.Export.AVI
{
    public enum SubtitleType
    {
        /// <summary>
        /// stNone is 0 and therefore the default value of this type.
        /// </summary>
        stNone,
        stSrt,
        stSmi,
        /// <summary>
        /// The frame time written into each frame, at its bottom left.
        /// </summary>
        BottomLeft
    }
}

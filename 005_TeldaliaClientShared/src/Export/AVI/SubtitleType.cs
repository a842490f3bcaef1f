namespace Teldalia.Client.Shared.Export.AVI
{
    public enum SubtitleType
    {
        /// <summary>
        /// stNone is 0 and therefore the default value of this type.
        /// </summary>
        stNone,
        stSrt,
        stSmi
    }
}

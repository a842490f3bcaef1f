/*
 * Categories of report items, from Normal and Information to Error, Alarm and Thumbnail.
 */
namespace Teldalia.Client.Shared.Forms.ReportMessage
{
    public enum ReportItemType
    {
        Normal, 
        Information,
        Warning,
        Error,
        Alarm,
        Thumbnail
    }
}

/*
 * Minimal contract for a report entry: a name and a ReportItemType category.
 */
namespace Teldalia.Client.Shared.Forms.ReportMessage
{
    public interface IReportItem
    {
        string Name { get; }
        ReportItemType ItemType { get; }
    }
}

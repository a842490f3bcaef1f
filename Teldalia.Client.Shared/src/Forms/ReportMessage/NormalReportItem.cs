/*
 * Report item with only the base name and type.
 */
namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public class NormalReportItem : ReportItemBase
	{
		public NormalReportItem( ReportItemType itemType, string name )
			: base( itemType, name )
		{
		}
	}
}

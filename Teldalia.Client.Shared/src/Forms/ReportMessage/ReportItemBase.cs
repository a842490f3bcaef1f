/*
 * Base for report items holding a name and a severity type. Name carries the default fill-width
 * column, and subclasses may override it.
 */
namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public abstract class ReportItemBase : IReportItem
	{
		protected string reportName;
		protected ReportItemType reportItemType;

		public ReportItemBase( ReportItemType itemType, string name )
		{
			reportName = name;
			reportItemType = itemType;
		}

		#region IReportItem 멤버

		[ReportItemColumn( ColumnTitle="Name", ColumnIndex=0, ColumnWidth=-1 )]
		public virtual string Name
		{
			get { return reportName; }
		}

		public virtual ReportItemType ItemType
		{
			get { return reportItemType; }
		}

		#endregion
	}
}

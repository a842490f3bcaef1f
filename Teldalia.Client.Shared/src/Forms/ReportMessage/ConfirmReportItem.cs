/*
 * Report item that carries a message and a timestamp along with a confirmed flag. The flag starts
 * false, and only DoConfirm sets it. The list form shows unconfirmed items in bold.
 */
using System;

namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public class ConfirmReportItem : ReportItemBase, IConfirmReportItem
	{
		private bool confirmed;
		private string reportMessage;
		private DateTime reportDateTime;

		public ConfirmReportItem( ReportItemType itemType, string name, string message, DateTime time )
			: base( itemType, name )
		{
			this.reportMessage = message;
			this.reportDateTime = time;
		}

		#region IReportItem 멤버

		public string Message
		{
			get { return reportMessage; }
		}

		public bool IsConfirmed
		{
			get { return confirmed; }
		}
		#endregion

		[ReportItemColumn( ColumnTitle="Time", ColumnIndex=1, ColumnWidth=200 )]
		public string MessageTimeText
		{
			// ToLocalTime converts according to the stored value's Kind, and "G" gives the
			// culture's general date-and-time format.
			get { return this.reportDateTime.ToLocalTime().ToString( "G" ); }
		}

		public DateTime MessageTime
		{
			get { return this.reportDateTime; }
		}

		public void DoConfirm()
		{
			confirmed = true;
		}
	}
}

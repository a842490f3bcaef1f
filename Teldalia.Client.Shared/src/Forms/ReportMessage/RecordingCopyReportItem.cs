/*
 * Report item that ties a message to a device and a schedule. Its attributed properties give the
 * list form Device and Schedule columns, plus a Message column that fills the remaining width.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public class RecordingCopyReportItem : ReportItemBase
	{
		private Device targetDevice;
		private Schedule relatedSchedule;

		public RecordingCopyReportItem( ReportItemType itemType, string name, Device device, Schedule schedule )
			: base( itemType, name )
		{
			targetDevice = device;
			relatedSchedule = schedule;
		}

		[ReportItemColumn( ColumnTitle = "Device", ColumnIndex = 0, ColumnWidth = 200 )]
		public string DeviceFullPath
		{
			get { return targetDevice.FullPath; }
		}

		[ReportItemColumn( ColumnTitle = "Schedule", ColumnIndex = 1, ColumnWidth = 200 )]
		public string ScheduleName
		{
			get { return relatedSchedule.ScheduleName; }
		}

		/// <summary>
		/// Overridden only to attach this column attribute; the value is still the base name.
		/// </summary>
		[ReportItemColumn( ColumnTitle = "Message", ColumnIndex = 2, ColumnWidth = -1 )]
		public override string Name
		{
			get
			{
				return base.Name;
			}
		}
	}
}

/*
 * Marks a property as a list column with a title, an index and a width; a negative width fills the
 * remainder.
 */
using System;



namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	[AttributeUsage( AttributeTargets.Property )]
	public class ReportItemColumnAttribute : Attribute
	{
		public string ColumnTitle
		{
			get;
			set;
		}

		public int ColumnIndex
		{
			get;
			set;
		}

		public int ColumnWidth
		{
			get;
			set;
		}

		public ReportItemColumnAttribute()
		{
		}


	}
}

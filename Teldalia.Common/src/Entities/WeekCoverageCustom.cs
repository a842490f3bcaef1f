using System;

namespace Teldalia.Common.Entities
{
	public partial class WeekCoverage
	{
		/// <summary>
		/// True when the date's day of the week is this coverage's day, or falls in its group
		/// (Weekday is Monday to Friday, Weekend is Saturday and Sunday).
		/// </summary>
		public bool IsWeekdayCovered(DateTime date)
		{
			switch (Weekday)
			{
				case WeekdayEnum.Weekday:
					return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
				case WeekdayEnum.Weekend:
					return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
				default:
					return (int)Weekday == (int)date.DayOfWeek;
			}
		}
	}
}

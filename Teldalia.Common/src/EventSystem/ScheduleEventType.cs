/*
 * Schedule edge types: Rise is 0 and Fall is 1.
 */
namespace Teldalia.Common.EventSystem
{
	public enum ScheduleEventType
	{
		Rise,
		Fall
	}
}

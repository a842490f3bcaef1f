/*
 * Bounds and default for an after-record time value: 0 to 3000, default 10.
 */
namespace Teldalia.Common.Actions
{
	public enum AfterRecordTimeRange
	{
		Min		= 0,
		Max		= 3000,
		Default	= 10
	}
}

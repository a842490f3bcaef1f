/*
 * Bounds and default for a before-record time value: 0 to 3000, default 10.
 */
namespace Teldalia.Common.Actions
{
	public enum BeforeRecordTimeRange
	{
		Min = 0,
		Max = 3000,
		Default = 10
	}
}

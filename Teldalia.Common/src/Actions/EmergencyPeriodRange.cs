/*
 * Bounds and default for an emergency period: 1 to 60, default 10.
 */
namespace Teldalia.Common.Actions
{
	public enum EmergencyPeriodRange
	{
		Min		= 1,
		Max		= 60,
		Default = 10
	}
}

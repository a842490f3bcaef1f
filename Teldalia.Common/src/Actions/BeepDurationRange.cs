/*
 * Bounds and default for a beep duration value: 0 to 0x1388, default 500.
 */
namespace Teldalia.Common.Actions
{
	public enum BeepDurationRange
	{
		Min = 0,
		Max = 0x1388,
		Default = 500
	}
}

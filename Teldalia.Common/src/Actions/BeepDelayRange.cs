/*
 * Bounds and default for a beep delay value: 0 to 0x1388, default 0.
 */
namespace Teldalia.Common.Actions
{
	public enum BeepDelayRange
	{
		Min = 0,
		Max = 0x1388,
		Default = 0
	}
}

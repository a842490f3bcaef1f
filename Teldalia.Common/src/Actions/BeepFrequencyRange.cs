/*
 * Bounds and default for a beep frequency value: 37 to 0x7fff, default 0x1388.
 */
namespace Teldalia.Common.Actions
{
	public enum BeepFrequencyRange
	{
		Min = 37,
		Max = 0x7fff,
		Default = 0x1388
	}
}

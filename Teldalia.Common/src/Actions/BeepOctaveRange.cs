/*
 * Bounds and default for a beep octave: 0 to 10, default 4.
 */
namespace Teldalia.Common.Actions
{
	public enum BeepOctaveRange
	{
		Min = 0,
		Max = 10,
		Default = 4
	}
}

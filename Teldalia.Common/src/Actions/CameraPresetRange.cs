/*
 * Bounds and default for a camera preset number: 1 to 0xFFFF, default 1.
 */
namespace Teldalia.Common.Actions
{
	public enum CameraPresetRange
	{
		Min		= 1,
		Max		= 0xFFFF,
		Default	= 1
	}
}

/*
 * Tracking directions; NONE is first, so it is the zero default.
 */
namespace Teldalia.Common.Data
{
	public enum TrackingDirection
	{
		NONE,
		LEFT,
		RIGHT,
		UP,
		DOWN
	}

}

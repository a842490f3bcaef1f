/*
 * Two VAType values: Motion is 0 and Advanced is 1.
 */
namespace Teldalia.Common.Entities
{
	public enum VAType
	{
		Motion,
		Advanced,
	}
}

/*
 * Callback with no parameters and no return value.
 */
namespace Teldalia.Common.Generic
{
	public delegate void VoidDelegate();
}

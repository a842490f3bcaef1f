/*
 * Generic callback taking one T argument and returning nothing.
 */
namespace Teldalia.Common.Generic
{
	public delegate void ParamDelegate<T>(T param);
}

/*
 * A predicate that tests one item against an untyped criteria object.
 */
namespace Teldalia.Common.Generic
{
	public delegate bool CriteriaMethod<T>(T item, object criteria);
}

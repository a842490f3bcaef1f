/*
 * A test over one ITeldaliaTreeNode that returns true when the node passes the caller's condition.
 */
namespace Teldalia.Common.Client
{
	public delegate bool TreeNodeTestDelegate(ITeldaliaTreeNode node);
}

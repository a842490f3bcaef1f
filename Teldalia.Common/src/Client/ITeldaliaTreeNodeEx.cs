/*
 * Extends the tree node contract with a read-only Enabled flag.
 */
namespace Teldalia.Common.Client
{
	public interface ITeldaliaTreeNodeEx : ITeldaliaTreeNode
	{
		bool Enabled { get; }
	}
}

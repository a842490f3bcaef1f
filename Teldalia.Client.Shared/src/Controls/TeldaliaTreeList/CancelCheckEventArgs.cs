using System.ComponentModel;


namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
	// Cancellable event arguments concerning a particular node.
	public class CancelCheckEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// Set only in the constructor. A handler can cancel through Cancel but cannot replace the
		/// node.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode;

		// A constructor that takes a particular node
		public CancelCheckEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode node) : this(node, false) {}

		// A constructor that takes a particular node and a cancel flag
		public CancelCheckEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool cancel) : base(cancel) 
		{
			treeListNode = node;
		}
	
		// A property that just returns the associated node
		public DevExpress.XtraTreeList.Nodes.TreeListNode Node 
		{
			get 
			{
				return treeListNode;
			}
		}
	}							     
}

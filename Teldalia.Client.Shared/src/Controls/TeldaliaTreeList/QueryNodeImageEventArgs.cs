using System;
using System.Drawing;


namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
	// Event arguments for queries concerning a particular node and it's displayed cell.
	public class QueryNodeImageEventArgs : EventArgs 
	{
		/// <summary>
		/// Node and bounds are fixed at construction. Only Image is writable, so a handler answers
		/// the query by setting it.
		/// </summary>
		private  DevExpress.XtraTreeList.Nodes.TreeListNode _node;
		private Rectangle _bounds;
		private Image _image;

		
		// A constructor that takes a particular node and it's display rectangle
		public QueryNodeImageEventArgs(Rectangle bounds,  DevExpress.XtraTreeList.Nodes.TreeListNode node) : this(bounds, node, null) { }

		// A constructor that takes a particular node, it's display rectangle, and a default value
		public QueryNodeImageEventArgs(Rectangle bounds, DevExpress.XtraTreeList.Nodes.TreeListNode node, Image image) 
		{
			// Image starts as the given default, or null. A handler that leaves it alone returns
			// that value unchanged.
			_bounds = bounds;
			_node = node;
			_image = image;
		}

		// A property that returns the Rectangle where the cell is drawn
		public  Rectangle Bounds { get { return _bounds; } }
	
		// A property that just returns the associated node
		public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get { return _node; } }

		// A property that returns the image associated with the cell; may
		// be set by the event handler

		public  Image Image { get { return _image; } set { _image = value; } }
	}

	/// <summary>
	/// Adds a read-only state image index. It uses the two-argument base constructor, so Image
	/// starts null.
	/// </summary>
	public class QueryNodeStateImageEventArgs : QueryNodeImageEventArgs {
		private int _stateImageIndex;

		public QueryNodeStateImageEventArgs(Rectangle bounds,  DevExpress.XtraTreeList.Nodes.TreeListNode node, int stateImageIndex) : base(bounds, node) {
			_stateImageIndex = stateImageIndex;
		}

		public  int StateImageIndex { get { return _stateImageIndex; } }
	}
}

/*
 * Picks which items of a tree's context menu are shown and pops that menu up for a chosen node.
 * DisplayContextMenu stores the tree and the selected record, hides every menu link, then runs the
 * add, edit and delete Arrange methods that the flags ask for. It shows the menu only if some link
 * ended up visible. The Exist methods run the same Arrange methods in query mode to report whether
 * such items exist. The base GetPopupMenu returns null, so without an override the Exist and
 * DisplayContextMenu methods report false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Pages{
	public class TreePopupHandlerBase : PopupHandlerBase, ITreePopupHandler{
		#region Fields

		protected TeldaliaTreeList treeControl;
		protected ContainerControl popupContainer;
		/// <summary>
		/// Record of the node the menu was last opened for; set on each DisplayContextMenu call and
		/// null when no node was given.
		/// </summary>
		protected ITeldaliaTreeNode selectedTreeNode;
		/// <summary>
		/// Set and cleared by the menu open and close events and read through MenuVisible.
		/// </summary>
		protected bool menuVisible;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors

		/// <summary>
		/// Passes nulls, so the handler is neither sized to zero nor added to any container.
		/// </summary>
		public TreePopupHandlerBase():	this(null, null, null, null){
		}

		public TreePopupHandlerBase(ContainerControl containerControl, object pmod, ICommandsModel command, IDataService data):
				base(pmod, command, data){
			InitializeComponent();
			this.popupContainer = containerControl;
			// With a model, the handler is sized to zero at the origin, so it takes up no room in
			// its container.
			if(pmod != null){
				this.Size = new Size(0, 0);
				this.Location = new Point(0, 0);
			}
			if(containerControl != null){
				containerControl.Controls.Add(this);
			}
		}

		#endregion

		#region Properties

		protected TeldaliaTreeList TreeControl{
			get { return this.treeControl; }
			set{ 
				if(this.treeControl == value){
					return;
				}
				this.treeControl = value;
			}
		}

		public bool MenuVisible{
			get{ return menuVisible;}
		}

		#endregion

		#region Methods

		protected override void OnPopupMenuOpened(){
			menuVisible = true;
			base.OnPopupMenuOpened();
		}

		protected override void OnPopupMenuClosed(){
			menuVisible = false;
			base.OnPopupMenuClosed();
		}

		protected ITeldaliaTreeNode GetDataRecordByNode(TreeListNode node){
			return GetDataRecordByNode(this.TreeControl, node);
		}

		/// <summary>
		/// A null node gives a null record, so a root node's missing ParentNode yields a null
		/// parent record.
		/// </summary>
		protected ITeldaliaTreeNode GetDataRecordByNode(TeldaliaTreeList control, TreeListNode node){
			if(control == null || node == null){
				return null;
			}
			// The record bound to the node must implement ITeldaliaTreeNode, or the cast throws.
			return (ITeldaliaTreeNode)control.GetDataRecordByNode(node);
		}

		/// <summary>
		/// Uses the tree stored by the last DisplayContextMenu call, so TreeControl must be set
		/// before this is called.
		/// </summary>
		protected TreeListNode GetTreeNode(object data){
			return this.TreeControl.FindNodeByData(data);
		}

		protected virtual bool ArrangeAddMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query){
			PopupMenu menu = GetPopupMenu();
			if(menu == null){
				return false;
			}
			// The base version changes no visibility and ignores the query flag; it returns true
			// as soon as a visible link is tagged "Add". The tag is cast to string, so any
			// non-null tag must be a string.
			foreach(BarItemLink link in menu.ItemLinks){
				if(link.Item.Tag != null && string.Equals((string)link.Item.Tag, "Add", StringComparison.Ordinal)
						&& link.Item.Visibility == DevExpress.XtraBars.BarItemVisibility.Always){
					return true;
				}
			}
			return false;
		}
		
		protected virtual bool ArrangeEditMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query){
			PopupMenu menu = GetPopupMenu();
			if(menu == null){
				return false;
			}
			foreach(BarItemLink link in menu.ItemLinks){
				// Untagged links count as edit items, so any visible link without a tag makes this
				// return true.
				if(link.Item.Tag == null && link.Item.Visibility == DevExpress.XtraBars.BarItemVisibility.Always){
					return true;
				}
			}
			return false;
		}
		
		protected virtual bool ArrangeDeleteMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query){
			PopupMenu menu = GetPopupMenu();
			if(menu == null){
				return false;
			}
			foreach(BarItemLink link in menu.ItemLinks){
				// Same test as the add check, but for links tagged "Delete".
				if(link.Item.Tag != null && string.Equals((string)link.Item.Tag, "Delete", StringComparison.Ordinal)
						&& link.Item.Visibility == DevExpress.XtraBars.BarItemVisibility.Always){
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True maps to Always and false to Never, the two values the visibility checks compare
		/// against.
		/// </summary>
		protected virtual BarItemVisibility ConvertToVisibility(bool visible){
			if(visible){
				return BarItemVisibility.Always;
			}
			else{
				return BarItemVisibility.Never;
			}
		}

		protected virtual PopupMenu GetPopupMenu(){
			return null;
		}

		public virtual bool ExistAddMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode){
			return ArrangeAddMenuItems(treeNode, parentNode, true);
		}

		/// <summary>
		/// Returns false until a tree has been stored; node must not be null, since its ParentNode
		/// is read.
		/// </summary>
		public virtual bool ExistAddMenuItems(TreeListNode node){
			if(TreeControl == null){
				return false;
			}
			return ExistAddMenuItems(GetDataRecordByNode(node), GetDataRecordByNode(node.ParentNode));
		}

		public virtual bool ExistEditMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode){
			return ArrangeEditMenuItems(treeNode, parentNode, true);
		}

		/// <summary>
		/// Same as the node form of ExistAddMenuItems, but runs the edit check.
		/// </summary>
		public virtual bool ExitEditMenuItems(TreeListNode node){
			if(TreeControl == null){
				return false;
			}
			return ExistEditMenuItems(GetDataRecordByNode(node), GetDataRecordByNode(node.ParentNode));
		}

		public virtual bool ExistDeleteMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode){
			return ArrangeDeleteMenuItems(treeNode, parentNode, true);
		}

		public virtual bool ExistDeleteMenuItems(TreeListNode node){
			if(TreeControl == null){
				return false;
			}
			return ExistDeleteMenuItems(GetDataRecordByNode(node), GetDataRecordByNode(node.ParentNode));
		}

		public virtual bool DisplayContextMenu(TeldaliaTreeList control, ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, Point location){
			return DisplayContextMenu(control, treeNode, parentNode, location, PopupMenuItemsType.All);
		}

		public virtual bool DisplayContextMenu(TeldaliaTreeList control, TreeListNode node, Point location, PopupMenuItemsType containItems){
			if(control == null){
				return false;
			}
			ITeldaliaTreeNode treeNode = null;
			ITeldaliaTreeNode parentNode = null;
			// With no node, both records stay null and the Arrange methods see no selection.
			if(node != null){
				treeNode = GetDataRecordByNode(control, node);
				parentNode = GetDataRecordByNode(control, node.ParentNode);
			}
			return DisplayContextMenu(control, treeNode, parentNode, location, containItems);
		}

		public virtual bool DisplayContextMenu(TeldaliaTreeList control, TreeListNode node, Point location){
			return DisplayContextMenu(control, node, location, PopupMenuItemsType.All);
		}

		public virtual bool DisplayContextMenu(TeldaliaTreeList control, ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, Point location, PopupMenuItemsType containItems){
			this.TreeControl = control;
			this.selectedTreeNode = treeNode;
			
			PopupMenu menu = GetPopupMenu();
			if(menu == null){
				return false;
			}
			// Hiding every link first keeps items shown for a previous node from staying visible.
			foreach(BarItemLink link in menu.ItemLinks){
				link.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			// Each flag is tested on its own. For AddItem|DeleteItem, the add and delete steps run
			// and the edit step is skipped.
			if(Convert.ToBoolean(containItems & PopupMenuItemsType.AddItem)){
				ArrangeAddMenuItems(treeNode, parentNode, false);
			}
			if(Convert.ToBoolean(containItems & PopupMenuItemsType.EditItem)){
				ArrangeEditMenuItems(treeNode, parentNode, false);
			}
			if(Convert.ToBoolean(containItems & PopupMenuItemsType.DeleteItem)){
				ArrangeDeleteMenuItems(treeNode, parentNode, false);
			}
			bool hasItem = false;
			foreach(BarItemLink link in menu.ItemLinks){
				if(link.Item.Visibility == DevExpress.XtraBars.BarItemVisibility.Always){
					hasItem = true;
					break;
				}
			}
			// If no step left a link visible, the menu is not shown and false is returned.
			if(!hasItem){
				return false;
			}
			menu.ShowPopup(location);
			return true;
		}

		protected override void Dispose(bool disposing){
			// Frees the designer components before the base class disposes the control.
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.SuspendLayout();
			// 
			// TreePopupHandlerBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "TreePopupHandlerBase";
			this.Text = "TreePopupHandler";
			this.ResumeLayout(false);
		}

		#endregion
	}
}

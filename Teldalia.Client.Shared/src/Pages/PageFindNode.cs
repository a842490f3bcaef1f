/*
 * Lets the user pick one node, or check several, either from a flat column list limited to one
 * node type or from a whole tree view, and confirm with OK. InitConfigPage must supply the
 * presentation model before Load, because InitDataBindingSource reads it at once. The type combo
 * drives everything: each new combo value goes through cboNodeType_EditValueChanged, which stores
 * selectedFindType, reshapes the columns and rebuilds the tree in LoadTreeData. Focus changes in
 * single mode, or check changes in multi mode, push the selection into the model and toggle OK.
 * The OK button and a double-click both pass IsOK before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Properties;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

using System.Drawing;
using System.ComponentModel;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;

namespace Teldalia.Client.Shared.Pages
{
	public partial class PageFindNode : TeldaliaPageBase
	{
		#region Variables

		/// <summary>
		/// Holds a TeldaliaNodeType for node search or a FindViewType for view search; null until
		/// the combo has a value.
		/// </summary>
		private object selectedFindType;

		/// <summary>
		/// Backing field for PresentationModel, set only through InitConfigPage; nothing here
		/// guards against it being null.
		/// </summary>
		private IPmodFindData pmodFindData;
		/// <summary>
		/// Node Ids whose cells CustomDrawNodeCell paints red.
		/// </summary>
		private List<int> foundNodeIndex = new List<int>();
		/// <summary>
		/// Mirrors pageButtons1.Visible; starts true, matching the buttons' initial state.
		/// </summary>
		private bool showCloseButtons = true;

		#endregion

		#region Constructors

		public PageFindNode()
		{
			InitializeComponent();

			// Binds the controller to the result tree so the two work on the same list.
			treeListControllerEx1.SetTreeList(treeFoundNodes);

			// OK starts disabled and is enabled only by a selection handler once
			// ExistSelectedNodes passes.
			this.pageButtons1.EnableButton(PageButton.OK, false);
		}

		#endregion

		#region Properties

		protected IPmodFindData PresentationModel
		{
			get { return this.pmodFindData; }
			set { this.pmodFindData = value; }
		}

		[Browsable(false)]
		public bool AllowMultiSelection
		{
			// Single and multi mode are the tree's check-box switch itself, so the selection logic
			// below branches on this value.
			get { return this.treeFoundNodes.ShowCheckBoxes; }
			set { this.treeFoundNodes.ShowCheckBoxes = value; }
		}

		[Browsable(false)]
		public bool ShowCloseButtons
		{
			get { return this.showCloseButtons; }
			set
			{
				// Skips the work when the value is unchanged.
				if (this.showCloseButtons == value)
					return;

				this.showCloseButtons = value;
				this.pageButtons1.Visible = value;
			}
		}

		#endregion

		#region Methods

		#region Load data

		private void InitDataBindingSource()
		{
			// selectedFindType may still be null here, so UpdateTreeColumns shows only DisplayText
			// until the combo gets a value.
			UpdateFindMethodTypes();
			UpdateTreeColumns();

			this.cboNodeType.Properties.DataSource = PresentationModel.FindNodeTypeInfos;
			// With an empty type list the combo stays empty, selectedFindType stays null and
			// LoadTreeData returns early, leaving the tree blank.
			if (PresentationModel.FindNodeTypeInfos.Count > 0)
			{
				this.cboNodeType.EditValue = PresentationModel.FindNodeTypeInfos[0].Tag;
			}

			if (!AllowMultiSelection)
			{
				if (PresentationModel.SelectedNode != null)
				{
					treeFoundNodes.FocusNodeByData(PresentationModel.SelectedNode);
				}
			}
			else
			{
				List<ITeldaliaTreeNode> selectedNodes = new List<ITeldaliaTreeNode>();
				selectedNodes.AddRange(PresentationModel.SelectedNodes.ToArray());
				this.treeFoundNodes.CheckedItems = selectedNodes;

				// OK is enabled here only for exactly one preselected node; with two or more, it
				// waits for a check change.
				if (selectedNodes.Count == 1)
				{
					treeFoundNodes.FocusNodeByData(selectedNodes[0]);

					if (treeFoundNodes.ShowCheckBoxes)
						this.pageButtons1.EnableButton(PageButton.OK, true);
				}
			}
		}

		/// <summary>
		/// Handlers are detached first so that rebuilding the data does not push intermediate focus
		/// into the model or toggle OK.
		/// </summary>
		private void LoadTreeData()
		{
			// Validate
			//
			if (this.selectedFindType == null)
				return;

			// Remove events
			//
			this.treeFoundNodes.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(treeFoundNodes_FocusedNodeChanged);
			this.treeFoundNodes.SelectionChanged -= new EventHandler(treeFoundNodes_SelectionChanged);

			// Save settings
			//
			object focusedNode = this.treeFoundNodes.FocusedDataRecord;
			// The property filter is replaced, not merged, with the model's criteria on every
			// load.
			this.treeFoundNodes.FilterSettings.PropertyFilter.Clear();
			foreach (FilterCriteria criteria in PresentationModel.GetPropertyFilter())
				this.treeFoundNodes.FilterSettings.PropertyFilter.Add(criteria);

			// Load data
			//

			// Find nodes
			//
			if (selectedFindType is TeldaliaNodeType)
			{
				// Node-type mode is a flat, column-headed list restricted to the one chosen type.
				this.treeFoundNodes.FilterSettings.PreserveTreeStructure = false;
				this.treeFoundNodes.FilterSettings.ShowMatchChildren = false;
				this.treeFoundNodes.OptionsView.ShowColumns = true;
				this.treeFoundNodes.OptionsView.ShowRoot = false;
				this.treeFoundNodes.AllowedDisplayTypes.Clear();
				this.treeFoundNodes.AllowedDisplayTypes.Add((TeldaliaNodeType)selectedFindType);
				this.treeFoundNodes.ForceInitialize();
				this.treeFoundNodes.TreeData = PresentationModel.GetFilteredView((TeldaliaNodeType)selectedFindType);
			}
			// Find trees
			//
			else
			{
				// View mode keeps the tree shape with no headers; which nodes can be focused,
				// hidden or filtered all comes from the model.
				this.treeFoundNodes.FilterSettings.PreserveTreeStructure = true;
				this.treeFoundNodes.FilterSettings.ShowMatchChildren = false;
				this.treeFoundNodes.OptionsView.ShowColumns = false;
				this.treeFoundNodes.OptionsView.ShowRoot = true;
				this.treeFoundNodes.AllowedDisplayTypes.Clear();

				this.treeFoundNodes.AllowedFocusTypes.Clear();
				this.treeFoundNodes.AllowedFocusTypes.AddRange(PresentationModel.GetFindNodeTypes());

				this.treeFoundNodes.ExcludedDisplayTypes.Clear();
				this.treeFoundNodes.ExcludedDisplayTypes.AddRange(PresentationModel.GetExcludedNodeTypes());

				this.treeFoundNodes.EnableFilteredNodes = true;
				this.treeFoundNodes.AllowedFilterNodes.Clear();
				this.treeFoundNodes.AllowedFilterNodes.AddRange(PresentationModel.GetFilterNodes());
				this.treeFoundNodes.DeniedDisplayChildNodes.Clear();
				this.treeFoundNodes.DeniedDisplayChildNodes.AddRange(PresentationModel.DeniedChildNodes);

				this.treeFoundNodes.ForceInitialize();
				this.treeFoundNodes.TreeData = PresentationModel.GetView((FindViewType)selectedFindType);
			}
			// Runs after TreeData is assigned so the tree reads the new source.
			this.treeFoundNodes.CustomRefreshDataSource(false);

			// Navigate settings
			//
			this.treeFoundNodes.ExpandAll();

			if (focusedNode != null)
				this.treeFoundNodes.FocusNodeByData(focusedNode);

			// Add events
			//
			this.treeFoundNodes.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeFoundNodes_FocusedNodeChanged);
			this.treeFoundNodes.SelectionChanged += new EventHandler(treeFoundNodes_SelectionChanged);

			// This runs with the handlers attached again. In single mode, if a node was focused,
			// FocusedNodeChanged then finds no focus and disables OK.
			this.treeFoundNodes.FocusedNode = null;
		}

		/// <summary>
		/// Maps the node type to its entity type and picks columns by that type's class name. For
		/// example, "Device" shows DisplayText, IP, Port, ChannelNo and Description. View mode and
		/// unknown names show DisplayText only, and the ID column stays hidden in every case here.
		/// </summary>
		private void UpdateTreeColumns()
		{
			Type searchType = null;
			if (selectedFindType != null && selectedFindType is TeldaliaNodeType)
				searchType = TeldaliaNodeTypeInfo.GetRelatedEntityType((TeldaliaNodeType)selectedFindType);

			// The update lock batches the visibility changes, and the finally block unlocks the
			// tree even if a step throws.
			this.treeFoundNodes.BeginUpdate();
			try
			{
				// Select columns
				//
				foreach (TreeListColumn column in this.treeFoundNodes.Columns)
					column.Visible = false;

				if (searchType == null)
					this.colDisplayText.Visible = true;
				else
					switch (searchType.Name)
					{
						case "Server":
							this.colDisplayText.Visible = true;
							this.colHostName.Visible = true;
							this.colIP.Visible = true;
							this.colPort.Visible = true;
							break;
						case "Device":
							this.colDisplayText.Visible = true;
							this.colIP.Visible = true;
							this.colPort.Visible = true;
							this.colChannelNo.Visible = true;
							this.colDescription.Visible = true;
							break;
						case "User":
							this.colDisplayText.Visible = true;
							this.colFirstName.Visible = true;
							this.colLastName.Visible = true;
							this.colDescription.Visible = true;
							this.colMail.Visible = true;
							this.colTelephone.Visible = true;
							this.colMobile.Visible = true;
							break;
						case "Role":
							this.colDisplayText.Visible = true;
							this.colDescription.Visible = true;
							break;
						default:
							this.colDisplayText.Visible = true;
							break;
					}
			}
			finally
			{
				this.treeFoundNodes.EndUpdate();
			}
		}
		
		private void UpdateFindMethodTypes()
		{
		}

		#endregion

		#region Validate data

		/// <summary>
		/// In multi mode a selection means at least one checked item; in single mode it means a
		/// focused node.
		/// </summary>
		private bool ExistSelectedNodes()
		{
			if (AllowMultiSelection)
			{
				if (treeFoundNodes.CheckedItems.Count <= 0)
					return false;
			}
			else
			{
				if (this.treeFoundNodes.FocusedNode == null)
					return false;
			}

			return true;
		}

		/// <summary>
		/// In node-type mode, every chosen node must also be of exactly that type. For example,
		/// with Device chosen, one checked node of another type makes this false, so OK does
		/// nothing. View mode accepts any selection.
		/// </summary>
		private bool IsOK()
		{
			// Validate selected nodes
			//
			if (!ExistSelectedNodes())
				return false;

			// Validate node types 
			//
			if (selectedFindType != null && selectedFindType is TeldaliaNodeType)
			{
				if (AllowMultiSelection)
				{
					foreach (ITeldaliaTreeNode checkedNode in this.treeFoundNodes.CheckedItems)
						if (checkedNode.GetNodeType() != (TeldaliaNodeType)selectedFindType)
							return false;
				}
				else if (this.treeFoundNodes.FocusedTeldaliaTreeNode.GetNodeType() != (TeldaliaNodeType)selectedFindType)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Called from Dispose before the components are released, so the handlers below can see
		/// ControlDisposing and return early.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			ControlDisposing = disposing;
		}
		#endregion

		#endregion

		#region IPageInterface methods

		/// <summary>
		/// Must be called before the page loads.
		/// </summary>
		public void InitConfigPage(IPmodFindData model)
		{
			PresentationModel = model;
		}

		#endregion

		#region Event handlers

		private void treeFoundNodes_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{
			try
			{
				if (ControlDisposing)
					return;

				if (foundNodeIndex.Contains(e.Node.Id))
					e.Appearance.BackColor = Color.Red;
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}

		private void cboNodeType_EditValueChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
				return;

			// Order matters: the type is stored first, because UpdateTreeColumns and LoadTreeData
			// both read it.
			selectedFindType = this.cboNodeType.EditValue;

			UpdateTreeColumns();
			UpdateFindMethodTypes();

			LoadTreeData();
		}

		private void treeFoundNodes_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (ControlDisposing)
				return;

			// Validate selected nodes
			//
			if (AllowMultiSelection)
				return;

			if (!ExistSelectedNodes())
			{
				this.pageButtons1.EnableButton(PageButton.OK, false);
				return;
			}

			PresentationModel.SetSelectedNode(this.treeFoundNodes.FocusedTeldaliaTreeNode);

			this.pageButtons1.EnableButton(PageButton.OK, true);
		}

		private void treeFoundNodes_CheckedChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
				return;

			// Validate selected nodes
			//
			if (!ExistSelectedNodes())
			{
				this.pageButtons1.EnableButton(PageButton.OK, false);
				return;
			}

			// Display selected nodes
			//
			SortedBindingList<ITeldaliaTreeNode> selectedNodes = new SortedBindingList<ITeldaliaTreeNode>();
			foreach (ITeldaliaTreeNode teldaliaTreeNode in this.treeFoundNodes.CheckedItems)
				selectedNodes.Add(teldaliaTreeNode);

			PresentationModel.SetSelectedNodes(selectedNodes);
			this.pageButtons1.EnableButton(PageButton.OK, true);
		}

		private void treeFoundNodes_SelectionChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
				return;
		}

		/// <summary>
		/// Double-click closes only in single mode. Inside a popup form it sets OK and disposes the
		/// page; inside a popup container it just disposes the page.
		/// </summary>
		private void treeFoundNodes_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
		{
			if (!IsOK())
				return;

			if (AllowMultiSelection)
				return;

			if ((this.Parent is IPopupForm))
			{
				IPopupForm dialog = this.FindForm() as IPopupForm;
				dialog.DialogResult = DialogResult.OK;
				this.Dispose();
			}
			else if (this.Parent is PopupContainerControl)
			{
				this.Dispose();
			}
		}

		private void PageFindNode_Load(object sender, System.EventArgs e)
		{
			InitDataBindingSource();
		}
		#endregion

		#region Button events

		/// <summary>
		/// An invalid selection leaves the form open; a valid one closes the parent form with OK.
		/// </summary>
		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			if (!IsOK())
				return;

			//Close
			//
			this.ParentForm.DialogResult = DialogResult.OK;
			this.ParentForm.Close();
		}

		#endregion

		/// <summary>
		/// Only for the CustomGroup view: children of custom group entities skip the default child
		/// nodes by setting UseDefaultNodes to false. Any other parent or mode is left untouched.
		/// </summary>
		private void treeFoundNodes_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
		{
			TeldaliaBase teldaliaBase = e.ParentNodeData as TeldaliaBase;
			if (teldaliaBase == null || !(selectedFindType is FindViewType))
				return;

			if ((FindViewType)selectedFindType == FindViewType.CustomGroup
				&& teldaliaBase.EntityType == EntityType.CustomGroup)
			{
				e.UseDefaultNodes = false;
			}
		}
	}
}

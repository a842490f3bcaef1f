using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer.TreeViewHandlers
{
    public class ViewPopupHandler : ITreePopupHandler
    {
        #region Members
        #region Private
        private PmodSystemView model;
        private DisplayControl displayControl;

        private bool menuVisible;

        // Context menu object and items to use in it
        private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        /// <summary>
        /// These items are created once and kept; DisplayContextMenu clears the strip and adds the
        /// fitting ones back on each show.
        /// </summary>
        private ToolStripMenuItem newSequenceItem = new ToolStripMenuItem();
        private ToolStripMenuItem editSequenceItem = new ToolStripMenuItem();
        private ToolStripMenuItem deleteSequenceItem = new ToolStripMenuItem();

        private ToolStripMenuItem newViewItem = new ToolStripMenuItem();
        private ToolStripMenuItem editViewItem = new ToolStripMenuItem();
        private ToolStripMenuItem deleteViewItem = new ToolStripMenuItem();
        #endregion

        // The enum for the menu item types
        private enum ViewContextItem
        {
            NewView,
            EditView,
            DeleteView,
            NewSequence,
            EditSequence,
            DeleteSequence
        }

        /// <summary>
        /// The control calling the PopupHandlers
        /// </summary>
        protected TeldaliaTreeList TreeControl { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// The menu items are given their text, tags and click handlers here, before the strip can
        /// be opened.
        /// </summary>
        public ViewPopupHandler(PmodSystemView model )
        {
            // Initalize the control
            InitializeControl(model);
            //Add the event handlers for opening and closing the context menu
            this.contextMenuStrip.Opened +=
                new System.EventHandler(this.contextMenuStrip_Opened);
            this.contextMenuStrip.Closed +=
                new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip_Closed);
        }
        /// <summary>
        /// Wraps the live viewer model in a new PmodSystemView, which this handler then holds as
        /// its only model.
        /// </summary>
        public ViewPopupHandler(PmodLiveViewer model)
            : this(new PmodSystemView(model))
        {
        }
        #endregion

        #region ITreePopupHandler Members

        /// <summary>
        /// Whether this PopupHandler is showing a context menu
        /// </summary>
        public bool MenuVisible { get { return this.menuVisible; } }

        /// <summary>
        /// <seealso cref="ITreePopupHandler.CreateMenuItems"/>
        /// </summary>
        public void CreateMenuItems()
        {
            // Create all the menu items for this control
            // to use in the context menu
            this.newSequenceItem.Text = Resources.Sequence_New;
            // The tag carries the command that ExecuteCommand switches on; each item must have
            // exactly one of these enum values.
            this.newSequenceItem.Tag = ViewContextItem.NewSequence;
            // CreateMenuItems is public and adds a Click handler on each call, so calling it again
            // after construction would run each command more than once per click.
            this.newSequenceItem.Click += new EventHandler(ToolItem_Click);

            this.editSequenceItem.Text = Resources.Sequence_Edit;
            this.editSequenceItem.Tag = ViewContextItem.EditSequence;
            this.editSequenceItem.Click += new EventHandler(ToolItem_Click);

            this.deleteSequenceItem.Text = Resources.Sequence_Delete;
            this.deleteSequenceItem.Tag = ViewContextItem.DeleteSequence;
            this.deleteSequenceItem.Click += new EventHandler(ToolItem_Click);

            this.newViewItem.Text = Resources.View_New;
            this.newViewItem.Tag = ViewContextItem.NewView;
            this.newViewItem.Click += new EventHandler(ToolItem_Click);

            this.editViewItem.Text = Resources.View_Edit;
            this.editViewItem.Tag = ViewContextItem.EditView;
            this.editViewItem.Click += new EventHandler(ToolItem_Click);

            this.deleteViewItem.Text = Resources.View_Delete;
            this.deleteViewItem.Tag = ViewContextItem.DeleteView;
            this.deleteViewItem.Click += new EventHandler(ToolItem_Click);
        }

        public void SetDisplayControl(DisplayControl displayControl)
        {
            this.displayControl = displayControl;
        }

        #region Node Popup Action Handlers

        public void ShowSequenceNew(object node)
        {
            // Check whether the sequence is system or user specific
            bool system = true;

            // A null node means the call came from the menu, so the focused tree node is used; an
            // explicit node must itself be a TreeNodeExtendedData, not the sequence it wraps.
            TreeNodeExtendedData tData = node == null ? this.TreeControl.FocusedNode.Tag as TreeNodeExtendedData :
                node as TreeNodeExtendedData;

            if (tData != null)
            {
                // If the node is for a node group
                if (tData.CustomData is GroupNode)
                {
                    GroupNode groupNode = tData.CustomData as GroupNode;
                    // Any group other than the global sequences group makes a user sequence; the
                    // test compares display text, so it depends on the group being titled with
                    // that resource string.
                    if (groupNode != null &&
                        groupNode.DisplayText != Resources.GlobalSequences)
                        system = false;
                }
                else
                {
                    Sequence sequence = tData.CustomData as Sequence;
                    // A sequence with UserID 0 counts as system, so a new sequence created from it
                    // stays system; a missing tData or an unknown node type also leaves it system.
                    if (sequence != null && sequence.UserID != 0)
                        system = false;
                }
            }

            FormSequenceUpdate updatePage = new FormSequenceUpdate(
                new Client.PresentationModel.LiveViewer.PmodSequenceUpdate(this.model.LiveViewModel), system);
            if (updatePage.ShowDialog() == DialogResult.OK)
            {
                this.model.UpdateSeqViewLists();
            }
            updatePage.Dispose();
        }

        public void ShowSequenceDelete(object node)
        {
            if (CustomMessageBox.Show(Resources.Sequence_DeleteQuestion,
                Resources.Sequence_Delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == CustomDialogResult.No)
                return;

            Sequence sequence = null;
            // Unlike ShowSequenceNew, a non-null node here must be the Sequence itself, and a null
            // node reads the focused data record rather than the node tag.
            if (node == null)
                sequence = this.TreeControl.FocusedDataRecord as Sequence;
            else
                sequence = node as Sequence;

            // When nothing resolves to a Sequence the user has still been asked to confirm, but
            // nothing is deleted and DeleteSequence is not raised.
            if (sequence != null)
            {
                this.model.LiveViewModel.DataModel.DeleteEntity<Sequence>(sequence.SequenceID);
                // Raised only after the delete call returns, so listeners can stop a sequence that
                // is playing in the main display.
                OnDeleteSequence();
            }
        }

        #endregion
        #endregion

        #region Initialization
        private void InitializeControl(PmodSystemView model)
        {
            this.model = model;

            // Create the menu items
            CreateMenuItems();
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Common event handler for the toolstrip items so we know which
        /// one they are and can take the right action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi != null)
                ExecuteCommand(mi);
        }

        #endregion

        /// <summary>
        /// This method takes the ToolStripMenuItem and determines
        /// what is should do (add item, edit item, delete item, etc)
        /// </summary>
        /// <param name="mi"></param>
        private void ExecuteCommand(ToolStripMenuItem mi)
        {
            // Every menu item gets a ViewContextItem tag in CreateMenuItems; an item with any
            // other tag would throw here on the unboxing cast.
            ViewContextItem decoded = (ViewContextItem)mi.Tag;
            switch (decoded)
            {
                case ViewContextItem.NewView:
                    FormViewUpdate newFormViewUpdate = new FormViewUpdate(new PmodViewUpdate(this.model.LiveViewModel));
                    newFormViewUpdate.ShowDialog();
                    newFormViewUpdate.Dispose();
                    break;
                case ViewContextItem.EditView:
                    ShowViewLayoutEdit();
                    // This makes sure the list is updated, in case the item name was altered
                    OnUpdateCustomViews();
                    break;
                case ViewContextItem.DeleteView:
                    ViewLayout layout = this.TreeControl.FocusedDataRecord as ViewLayout;
                    // Call the delete routine on the name of the user view selected
                    if (layout != null)
                    {
                        // Only administrators or the layout's owner may delete it; the same rule
                        // guards editing in ShowViewLayoutEdit.
                        if (!this.model.LiveViewModel.Connection.User.IsAdministrator &&
                            layout.UserID != this.model.LiveViewModel.Connection.User.UserID)
                        {
                            // This user cannot delete views that aren't associated with them
                            CustomMessageBox.Show(Resources.CustomViews_DeletePermissionError,
                                                  Resources.CustomViews_DeletePermissionErrorTitle, MessageBoxButtons.OK);
                            // Return instead of break, since nothing follows the switch and the
                            // dialog has already told the user why.
                            return;
                        }

                        // Unlike a sequence delete, no event is raised after a layout is deleted.
                        this.model.LiveViewModel.DataModel.DeleteEntity<ViewLayout>(layout.ID);
                    }
                    break;
                case ViewContextItem.NewSequence:
                    ShowSequenceNew(null);
                    break;
                case ViewContextItem.EditSequence:
                    ShowSequenceEdit();
                    // The lists are refreshed whether or not the dialog saved anything, and also
                    // when no sequence was focused.
                    this.model.UpdateSeqViewLists();
                    break;
                case ViewContextItem.DeleteSequence:
                    ShowSequenceDelete(null);
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// Show the Sequence edit dialog
        /// </summary>
        private void ShowSequenceEdit()
        {
            // FocusedNode is assumed non-null here; this method is only reached from a menu item
            // shown for a focused sequence node.
            TreeNodeExtendedData tData = this.TreeControl.FocusedNode.Tag as TreeNodeExtendedData;
            if (tData != null)
            {
                Sequence sequence = tData.CustomData as Sequence;
                if (sequence != null)
                {
                    FormSequenceUpdate updatePage = new FormSequenceUpdate(new Client.PresentationModel.LiveViewer.PmodSequenceUpdate(this.model.LiveViewModel, sequence));
                    updatePage.ShowDialog();
                    updatePage.Dispose();
                }
            }
        }

        /// <summary>
        /// Show the ViewLayout edit dialog
        /// </summary>
        private void ShowViewLayoutEdit()
        {
            TreeNodeExtendedData tData = this.TreeControl.FocusedNode.Tag as TreeNodeExtendedData;
            if (tData != null)
            {
                ViewLayout layout = tData.CustomData as ViewLayout;
                if (layout != null)
                {
                    // Non-admins may edit only their own layouts; the delete-error strings are
                    // reused for this message.
                    if (!this.model.LiveViewModel.Connection.User.IsAdministrator &&
                            layout.UserID != this.model.LiveViewModel.Connection.User.UserID)
                    {
                        // This user cannot edit views that aren't associated with them
                        CustomMessageBox.Show(Resources.CustomViews_DeletePermissionError,
                                              Resources.CustomViews_DeletePermissionErrorTitle, MessageBoxButtons.OK);
                        return;
                    }

                    // Close all the currently playing video before configuration begins
                    if(this.displayControl != null) this.displayControl.StopAllVideo();

                    // Create view layout edit page
                    FormViewUpdate updatePage = new FormViewUpdate(new PmodViewUpdate(this.model.LiveViewModel, layout));
                    updatePage.ShowDialog();
                    updatePage.Dispose();
                }
            }
        }

        /// <summary>
        /// <seealso cref="ITreePopupHandler.DisplayContextMenu(TeldaliaTreeList, ITeldaliaTreeNode, ITeldaliaTreeNode, Point)"/>
        /// </summary>
        /// <returns>bool</returns>
        public bool DisplayContextMenu(TeldaliaTreeList control, ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, Point location)
        {
            // First check to see if this is the global user views group or a service code group
            // If so, don't display the menu
            if (treeNode is GroupNode)
            {
                GroupNode node = treeNode as GroupNode;
                if(node != null && node.DisplayText == Resources.ViewsGlobalUser)
                    return false;

                // The service code list is read from the data model on every right-click, so a new
                // service code group is suppressed without rebuilding this handler.
                foreach (ServiceCode sc in this.model.LiveViewModel.DataModel.GetEntityList<ServiceCode>())
                {
                    if (node != null && node.DisplayText == sc.ServiceCodeName)
                        return false;
                }
            }

            // Save the current treelist control
            this.TreeControl = control;

            // Clear out the current context menu
            this.contextMenuStrip.Items.Clear();

            // Create the new context menu from the calling node
            if(treeNode != null)
                CreateContextMenu(treeNode);

            // Show the context menu at the point selected
            if (this.contextMenuStrip.Items.Count > 0)
            {
                this.contextMenuStrip.Show(location);
                return true;
            }

            // If there was no context menu returned or create, return false so the parents 
            // menu can be shown
            return false;
        }

        /// <summary>
        /// Convenience method to use when passing a generic tree node object
        /// </summary>
        /// <param name="control"></param>
        /// <param name="node"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool DisplayContextMenu(TeldaliaTreeList control, TreeListNode node, Point location)
        {
            ITeldaliaTreeNode treeNode = null;
            ITeldaliaTreeNode parentNode = null;

            if (node != null)
            {
                // Both records are read through the node's own TreeList, not the control passed
                // in; records that are not ITeldaliaTreeNode become null, and a null treeNode
                // yields no menu.
                treeNode = node.TreeList.GetDataRecordByNode(node) as ITeldaliaTreeNode;
                if(node.ParentNode != null)
                    parentNode = node.TreeList.GetDataRecordByNode(node.ParentNode) as ITeldaliaTreeNode;
            }

            return DisplayContextMenu(control, treeNode, parentNode, location);
        }

        /// <summary>
        /// Creates the context menu for the calling node type passed
        /// </summary>
        /// <param name="node"></param>
        public void CreateContextMenu(ITeldaliaTreeNode node)
        {
            if (node != null)
            {
                // First determine what type of node we're making the context menu for
                TeldaliaNodeType nodeType = node.GetNodeType();
                // Other node types add nothing and produce no menu.
                switch (nodeType)
                {
                    case TeldaliaNodeType.SequenceGroup:
                        this.contextMenuStrip.Items.Add(this.newSequenceItem);
                        break;
                    case TeldaliaNodeType.Sequence:
                        this.contextMenuStrip.Items.Add(this.newSequenceItem);
                        this.contextMenuStrip.Items.Add(this.editSequenceItem);
                        this.contextMenuStrip.Items.Add(this.deleteSequenceItem);
                        break;
                    case TeldaliaNodeType.ViewLayoutGroup:
                        // Without the custom-view permission no view items are added, so the strip
                        // stays empty and DisplayContextMenu returns false.
                        if (!this.model.LiveViewModel.CurrentUser.HasSystemPermission(PermissionsEnum.System_ModifyLayouts))
                            return;

                        this.contextMenuStrip.Items.Add(this.newViewItem);
                        break;
                    case TeldaliaNodeType.ViewLayout:
                        if (!this.model.LiveViewModel.CurrentUser.HasSystemPermission(PermissionsEnum.System_ModifyLayouts))
                            return;

                        this.contextMenuStrip.Items.Add(this.newViewItem);
                        this.contextMenuStrip.Items.Add(this.editViewItem);
                        this.contextMenuStrip.Items.Add(this.deleteViewItem);
                        break;
                }
            }
        }

        #region Custom events
        /// <summary>
        /// Added this to catch no "Delete" events coming from the
        /// main display, in case a sequence is deleted in this TreeView for
        /// the selected playing sequence
        /// </summary>
        public event System.EventHandler DeleteSequence;
        private void OnDeleteSequence()
        {
            // Copying to a local is not done; this event is raised on the UI thread from menu
            // clicks.
            if (this.DeleteSequence != null)
                this.DeleteSequence(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Added this to update the local and main view customview lists
        /// on an edit view action in this tree
        /// </summary>
        public event System.EventHandler UpdateCustomViews;
        private void OnUpdateCustomViews()
        {
            if (this.UpdateCustomViews != null)
                this.UpdateCustomViews(this, System.EventArgs.Empty);
        }
        #endregion

        #region ContextMenuStrip Event Handlers

        private void contextMenuStrip_Opened(object sender, System.EventArgs e)
        {
            // MenuVisible follows the strip's real Opened and Closed events, not the calls to
            // Show.
            this.menuVisible = true;
        }

        private void contextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.menuVisible = false;
        }

        #endregion

    }
}

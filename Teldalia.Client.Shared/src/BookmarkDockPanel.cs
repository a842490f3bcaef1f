/*
 * Shows the bookmarks from a presentation model in a tree, filtered by a lookup to either the
 * personal list or the full list, and shows details of the focused bookmark. Initialize stores the
 * model, subscribes to its events and sets the filter; that assignment raises EditValueChanged,
 * which reloads the matching list and rebuilds the tree. Focus changes in the tree drive
 * UpdateStatusModifyControls, which picks the wizard page and enables the Apply, Modify and Delete
 * buttons. Model events can come from any thread and are marshalled onto the UI thread before they
 * refresh the list or the buttons. Apply and double-click raise BookmarkSelected with the chosen
 * bookmark, while Modify and Delete act through the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// The panel holds the filter lookup, the bookmark tree, and a panel with the detail wizard and
    /// the three buttons. Members that read PresentationModel or the filter value rely on
    /// Initialize having run first.
    /// </summary>
    public class BookmarkDockPanel : XtraUserControl
    {
        /// <summary>
        /// Backing delegate for BookmarkSelected. It is null while no handler is attached, and
        /// OnBookmarkSelected checks for that before invoking it.
        /// </summary>
        private BookmarkSelectedEventHandler bookmarkSelected;
        /// <summary>
        /// Created lazily by FilterItems and null until that property is first read.
        /// </summary>
        private SortedBindingList<GenericListItem> filterItems;
        /// <summary>
        /// The model passed to Initialize. It supplies the bookmark lists, edit rights and
        /// read-only mode, and raises the events this panel handles. It is null until Initialize
        /// runs.
        /// </summary>
        private IPmodBookmark itfBookmark;

        private System.ComponentModel.IContainer components = null;
        private PanelControl panelControl1;
        private LookUpEdit cboFilters;
        private PanelControl panelControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstBookmarks;
        private PanelControl panelControl3;
        private GroupControl groupControl1;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl6;
        private MultiLineLabel lblDescription;
        private LabelControl lblName;
        private LabelControl lblEndedTime;
        private LabelControl lblStartedTime;
        private PanelControl panelControl4;
        private PanelControl panelControl5;
        private TipLabelControl tipLabelControl1;
        private PanelControl panelControl6;
        private TipLabelControl tipLabelControl2;
        private MultiLineLabel multiLineLabel1;
        private MultiLineLabel lblTip;
        private TreeListControllerEx treeListControllerEx1;
        private SimpleButton butApply;
        private SimpleButton butDelete;
        private SimpleButton butModify;
        /// <summary>
        /// Shows one page at a time, chosen by assigning a TabPages value to PageIndex. Its own
        /// navigation buttons are hidden.
        /// </summary>
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wizardPage1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wizardPage2;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wizardPage3;
        private TreeListColumn treeListColumn1;

        /// <summary>
        /// Raised with the chosen Bookmark when the user double-clicks a bookmark node or presses
        /// Apply.
        /// </summary>
        public event BookmarkSelectedEventHandler BookmarkSelected
        {
            // Add and remove lock on this instance, so concurrent subscribers cannot overwrite
            // each other's delegate combination.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                bookmarkSelected = (BookmarkSelectedEventHandler)Delegate.Combine(bookmarkSelected, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                bookmarkSelected = (BookmarkSelectedEventHandler)Delegate.Remove(bookmarkSelected, value);
            }
        }

        /// <summary>
        /// Built once on first use. Each item's Tag is a BookmarkFilterType, which cboFilters
        /// returns as EditValue through ValueMember.
        /// </summary>
        private SortedBindingList<GenericListItem> FilterItems
        {
            get
            {
                if (filterItems == null)
                {
                    filterItems = new SortedBindingList<GenericListItem>();

                    filterItems.Add(new GenericListItem(Resources.BookmarksPersonal,
                        BookmarkFilterType.Personal));

                    filterItems.Add(new GenericListItem(Resources.BookmarksAll,
                        BookmarkFilterType.All));
                }
                return filterItems;
            }
        }

        /// <summary>
        /// Setting this property does not subscribe to model events. Only Initialize does that.
        /// </summary>
        protected IPmodBookmark PresentationModel
        {
            get
            {
                return this.itfBookmark;
            }
            set
            {
                this.itfBookmark = value;
            }
        }

        /// <summary>
        /// Only the double-click handler is attached here. The focus handlers are first attached by
        /// UpdateBookmarkList, so focus changes before the first list load do not reach them.
        /// </summary>
        public BookmarkDockPanel()
        {
            InitializeComponent();
            this.lstBookmarks.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.lstBookmarks_TreeNodeDoubleClicked);
            // The client virtual root folder can never receive focus.
            this.lstBookmarks.DeniedFocusTypes.Add(TeldaliaNodeType.BookmarkGroup);
        }

        /// <summary>
        /// Runs the subscribers synchronously on the calling thread. With no subscribers nothing
        /// happens.
        /// </summary>
        private void OnBookmarkSelected(Bookmark bookmark)
        {
            if (bookmarkSelected != null)
            {
                bookmarkSelected(this, new BookmarkSelectedEventArgs(bookmark));
            }
        }

        /// <summary>
        /// Rebinds the tree to the model's current list for the selected filter without asking the
        /// model to reload it. SelectBookmarkListType does ask the model to reload.
        /// </summary>
        private void UpdateBookmarkList(bool keepStatus)
        {
            // EditValue must already hold a BookmarkFilterType. A null value makes the unboxing
            // cast throw, so this may only run after Initialize has set the filter. Filter values
            // other than Personal and All leave the list unchanged.
            BookmarkFilterType currentFilter = (BookmarkFilterType)this.cboFilters.EditValue;
            switch (currentFilter)
            {
                case BookmarkFilterType.Personal:
                    this.UpdateBookmarkList(PresentationModel.PersonalBookmarks, keepStatus);
                    break;
                case BookmarkFilterType.All:
                    this.UpdateBookmarkList(PresentationModel.AllBookmarks, keepStatus);
                    break;
            }
        }

        /// <summary>
        /// keepStatus goes straight to CustomRefreshDataSource. BookmarkListUpdated and a
        /// successful Modify pass true, and a filter change passes false.
        /// </summary>
        private void UpdateBookmarkList(SortedBindingList<ITeldaliaTreeNode> bookmarks, bool keepStatus)
        {
            // The controller is bound to the tree again on every rebuild.
            this.treeListControllerEx1.SetTreeList(lstBookmarks);
            // Both focus handlers are detached while the tree data is swapped and refreshed, so
            // the rebuild cannot run UpdateStatusModifyControls or focus filtering half way
            // through. The explicit UpdateStatusModifyControls call after reattaching replaces the
            // focus events that were suppressed.
            this.lstBookmarks.BeforeFocusNode -= new BeforeFocusNodeEventHandler(lstBookmarks_BeforeFocusNode);
            this.lstBookmarks.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(lstBookmarks_FocusedNodeChanged);
            // The new list is assigned before the refresh so that the refresh renders it and not
            // the old data.
            this.lstBookmarks.TreeData = bookmarks;
            this.lstBookmarks.CustomRefreshDataSource(keepStatus);
            this.lstBookmarks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstBookmarks_FocusedNodeChanged);
            this.lstBookmarks.BeforeFocusNode += new BeforeFocusNodeEventHandler(lstBookmarks_BeforeFocusNode);
            this.UpdateStatusModifyControls();
        }

        /// <summary>
        /// Worked example: with no focused node and three items in the current list, the wizard
        /// shows NoSelected and all buttons are disabled. With an empty list it shows Empty. With a
        /// focused bookmark it shows Information, and the buttons then depend on read-only mode and
        /// edit rights.
        /// </summary>
        private void UpdateStatusModifyControls()
        {
            // The as cast yields null both when nothing is focused and when the focused node is
            // not a Bookmark. Both cases take the no-selection path.
            Bookmark bookmark = this.lstBookmarks.FocusedTeldaliaTreeNode as Bookmark;
            if (bookmark == null)
            {
                //將畫面設定為無選擇的情況，但仍要判斷是否為空白畫面
                SortedBindingList<ITeldaliaTreeNode> bookmarkList = GetCurrentBookmarkList();
                // A null list, which happens when the filter matches no case, is treated like an
                // empty list and shows the empty page.
                if (bookmarkList == null || bookmarkList.Count <= 0)
                {
                    //此情況為空白畫面情形
                    this.wizard1.PageIndex = (int)TabPages.Empty;
                }
                else
                {
                    //此情況為非空白畫面情形
                    this.wizard1.PageIndex = (int)TabPages.NoSelected;
                }
            }
            else
            {
                //將畫面設定為基本資訊功能頁籤
                this.wizard1.PageIndex = (int)TabPages.Information;
                // Start and end are shown in local time as the short date followed by the long
                // time, using the current culture's formats.
                this.lblStartedTime.Text = String.Format("{0} {1}", bookmark.LocalStartTime.ToShortDateString(),
                    bookmark.LocalStartTime.ToLongTimeString());
                // The labels trim with an ellipsis, so the tooltip carries the full text.
                this.lblStartedTime.ToolTip = lblStartedTime.Text;

                this.lblEndedTime.Text = String.Format("{0} {1}", bookmark.LocalEndTime.ToShortDateString(),
                    bookmark.LocalEndTime.ToLongTimeString());
                this.lblEndedTime.ToolTip = lblEndedTime.Text;

                this.lblName.Text = bookmark.Name;
                this.lblName.ToolTip = lblName.Text;

                this.lblDescription.Text = bookmark.Description;
                this.lblDescription.ToolTip = lblDescription.Text;
            }
            // Apply needs only a focused bookmark outside read-only mode. Modify and Delete also
            // need the model to allow editing that bookmark.
            if (bookmark != null && (!PresentationModel.IsReadOnlyMode))
            {
                this.butApply.Enabled = true;
                this.butModify.Enabled = PresentationModel.IsBookmarkEditable(bookmark);
                this.butDelete.Enabled = PresentationModel.IsBookmarkEditable(bookmark);
            }
            else
            {
                this.butApply.Enabled = false;
                this.butModify.Enabled = false;
                this.butDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Its only caller is the filter's EditValueChanged handler, so it runs once for each real
        /// filter change.
        /// </summary>
        private void SelectBookmarkListType()
        {
            // The unboxing cast is safe here only because EditValueChanged is detached while
            // Initialize sets EditValue to null.
            BookmarkFilterType currentFilter = (BookmarkFilterType)this.cboFilters.EditValue;
            switch (currentFilter)
            {
                case BookmarkFilterType.Personal:
                    // A filter change first reloads that list in the model, then rebuilds the tree
                    // without keeping the previous status.
                    PresentationModel.UpdatePersonalBookmarks();
                    this.UpdateBookmarkList(PresentationModel.PersonalBookmarks, false);
                    break;
                case BookmarkFilterType.All:
                    PresentationModel.UpdateAllBookmarks();
                    this.UpdateBookmarkList(PresentationModel.AllBookmarks, false);
                    break;
            }
        }

        /// <summary>
        /// Returns the model list for the selected filter, or null for any other filter value.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> GetCurrentBookmarkList()
        {
            BookmarkFilterType currentFilter = (BookmarkFilterType)this.cboFilters.EditValue;
            SortedBindingList<ITeldaliaTreeNode> bookmarkList = null;
            switch (currentFilter)
            {
                case BookmarkFilterType.Personal:
                    bookmarkList = PresentationModel.PersonalBookmarks;
                    break;
                case BookmarkFilterType.All:
                    bookmarkList = PresentationModel.AllBookmarks;
                    break;
            }
            return bookmarkList;
        }

        /// <summary>
        /// Sets all three buttons to the same state, without looking at the focused bookmark.
        /// </summary>
        private void UpdateControlsStateForMode(bool readOnly)
        {
            // Leaving read-only mode does not use this method, because it has to recheck the
            // focused bookmark. See PresentationModel_ReadOnlyModeLeave.
            this.butApply.Enabled = !readOnly;
            this.butModify.Enabled = !readOnly;
            this.butDelete.Enabled = !readOnly;
        }

        /// <summary>
        /// Called by the Delete button and the Delete key. Example: selecting bookmarks A and B
        /// plus a group shows the multi-item prompt with A and B on separate lines, and only A and
        /// B are deleted.
        /// </summary>
        private void DeleteBookmarks()
        {
            // With nothing selected, no prompt is shown and nothing is deleted.
            if (this.lstBookmarks.Selection.Count <= 0)
            {
                return;
            }

            // Only Bookmark items in the selection are deleted. Their display texts
            // are joined with CRLF for the confirmation.
            List<ITeldaliaTreeNode> deleteItems = new List<ITeldaliaTreeNode>();
            StringBuilder names = new StringBuilder();
            // Nodes that are not bookmarks, such as groups, are skipped. A selection that holds
            // only groups therefore ends silently at the count check below.
            foreach (TreeListNode node in this.lstBookmarks.Selection)
            {
                ITeldaliaTreeNode item = this.lstBookmarks.GetDataRecordByNode(node) as ITeldaliaTreeNode;
                if (item != null && item.GetNodeType() == TeldaliaNodeType.Bookmark)
                {
                    deleteItems.Add(item);
                    if (names.Length > 0)
                    {
                        names.Append("\r\n");
                    }
                    names.Append(item.DisplayText);
                }
            }
            if (deleteItems.Count <= 0)
            {
                return;
            }
            // For several items, the names go in the message body. For a single item, the name is
            // put in parentheses after the prompt text.
            if (deleteItems.Count > 1)
            {
                // Only an explicit Yes continues. Any other result cancels the whole deletion.
                if (CustomMessageBox.Show(this, Properties.Resources.ConfirmRemoveItem,
                    names.ToString(),
                    Properties.Resources.Delete,
                    PageButtonsType.YesNo,
                    MessageBoxIcon.Question) != CustomDialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (CustomMessageBox.Show(this, String.Format("{0} ({1})", Properties.Resources.ConfirmRemoveItem, names.ToString()),
                    String.Empty,
                    Properties.Resources.Delete,
                    PageButtonsType.YesNo,
                    MessageBoxIcon.Question) != CustomDialogResult.Yes)
                {
                    return;
                }
            }
            // Each bookmark is deleted by ID through the model. The list is not refreshed here.
            foreach (ITeldaliaTreeNode item in deleteItems)
            {
                // An exception from one call ends the loop, so later items in deleteItems are not
                // deleted.
                PresentationModel.DeleteBookmark(item.ID);
            }
        }

        /// <summary>
        /// Binds the panel to a model and loads the first filter's list. Each call adds the three
        /// model handlers again.
        /// </summary>
        public void Initialize(IPmodBookmark pmod)
        {
            PresentationModel = pmod;
            PresentationModel.BookmarkListUpdated += new EventHandler(PresentationModel_BookmarkListUpdated);
            PresentationModel.ReadOnlyModeEnter += new EventHandler(PresentationModel_ReadOnlyModeEnter);
            PresentationModel.ReadOnlyModeLeave += new EventHandler(PresentationModel_ReadOnlyModeLeave);

            // EditValueChanged stays detached while the lookup is configured and EditValue is
            // cleared to null. It is reattached before the first item's Tag is assigned, so that
            // assignment is always a change and always loads the list, even when Initialize runs
            // again.
            this.cboFilters.EditValueChanged -= new EventHandler(cboFilters_EditValueChanged);
            // ValueMember "Tag" makes EditValue the BookmarkFilterType of the chosen item, and
            // DisplayMember shows its resource text.
            this.cboFilters.Properties.DataSource = this.FilterItems;
            this.cboFilters.Properties.Columns.Clear();
            this.cboFilters.Properties.Columns.Add(new LookUpColumnInfo("DisplayText"));
            this.cboFilters.Properties.DisplayMember = "DisplayText";
            this.cboFilters.Properties.ValueMember = "Tag";
            this.cboFilters.EditValue = null;
            this.cboFilters.EditValueChanged += new EventHandler(cboFilters_EditValueChanged);
            // Raises EditValueChanged, which runs SelectBookmarkListType and loads the list for
            // whichever item is at index 0.
            this.cboFilters.EditValue = this.FilterItems[0].Tag;
        }

        #region PresentationModel events handler
        /// <summary>
        /// Model events may arrive off the UI thread. Invoke blocks the raising thread until the UI
        /// thread has run the handler again. The refresh keeps the expand and focus status of the
        /// list.
        /// </summary>
        private void PresentationModel_BookmarkListUpdated(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_BookmarkListUpdated), sender, e);
                return;
            }
            UpdateBookmarkList(true);
        }

        /// <summary>
        /// Disables all three buttons whatever is focused, and leaves the wizard page unchanged.
        /// </summary>
        private void PresentationModel_ReadOnlyModeEnter(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_ReadOnlyModeEnter), sender, e);
                return;
            }
            this.UpdateControlsStateForMode(true);
        }

        /// <summary>
        /// Recomputes the buttons as UpdateStatusModifyControls does outside read-only mode,
        /// without changing the wizard page. Apply follows focus alone, while Modify and Delete
        /// also follow IsBookmarkEditable.
        /// </summary>
        private void PresentationModel_ReadOnlyModeLeave(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_ReadOnlyModeLeave), sender, e);
                return;
            }
            Bookmark bookmark = this.lstBookmarks.FocusedTeldaliaTreeNode as Bookmark;
            bool editable = bookmark != null && PresentationModel.IsBookmarkEditable(bookmark);
            this.butApply.Enabled = bookmark != null;
            this.butModify.Enabled = editable;
            this.butDelete.Enabled = editable;
        }
        #endregion

        #region Control events handler
        /// <summary>
        /// Reloads the list for the newly chosen filter from the model.
        /// </summary>
        private void cboFilters_EditValueChanged(object sender, EventArgs e)
        {
            this.SelectBookmarkListType();
        }

        private void lstBookmarks_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Focus events can still fire while the control is being disposed. The guard keeps the
            // handler from updating controls that are being torn down.
            if (this.Disposing)
            {
                return;
            }
            this.UpdateStatusModifyControls();
        }

        /// <summary>
        /// Builds a modal popup around a PageBookmark bound to the model, loads the focused
        /// bookmark into the model, and shows the dialog centred on its parent.
        /// </summary>
        private void butModify_Click(object sender, EventArgs e)
        {
            if (this.lstBookmarks.FocusedTeldaliaTreeNode == null)
            {
                return;
            }
            Bookmark bookmark = this.lstBookmarks.FocusedTeldaliaTreeNode as Bookmark;

            PopupForm configForm = new PopupForm();
            PageBookmark confBookmark = new PageBookmark();
            confBookmark.LoadData(PresentationModel, false);
            configForm.Text = Resources.ModifyBookmark;
            configForm.LoadConfigPage(confBookmark);
            PresentationModel.Load(bookmark);
            configForm.StartPosition = FormStartPosition.CenterParent;
            if (configForm.ShowDialog() == DialogResult.OK)
            {
                // The list is reloaded only when the dialog returns OK, and the current status is
                // kept.
                UpdateBookmarkList(true);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly.
            configForm.Dispose();
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            this.DeleteBookmarks();
        }

        /// <summary>
        /// Works together with DeniedFocusTypes set in the constructor, but it runs only while the
        /// handler is attached by UpdateBookmarkList.
        /// </summary>
        private void lstBookmarks_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }
            // A null node is let through, and CanFocus keeps its default.
            if (e.Node == null)
            {
                return;
            }
            // A direct cast: every data record in this tree must be an ITeldaliaTreeNode. Only
            // Bookmark nodes may take focus.
            ITeldaliaTreeNode item = (ITeldaliaTreeNode)lstBookmarks.GetDataRecordByNode(e.Node);
            // A null data record also leaves CanFocus unchanged.
            if (item != null)
            {
                if (item.GetNodeType() != TeldaliaNodeType.Bookmark)
                {
                    e.CanFocus = false;
                }
            }
        }

        /// <summary>
        /// Wired in the constructor, so double-clicks reach this handler even before Initialize.
        /// </summary>
        private void lstBookmarks_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            // Double-clicks raise BookmarkSelected only for bookmark nodes. The cast relies on
            // Bookmark nodes being Bookmark instances.
            if (treeNode.GetNodeType() !=
                TeldaliaNodeType.Bookmark)
            {
                return;
            }
            OnBookmarkSelected((Bookmark)treeNode);
        }

        private void butApply_Click(object sender, EventArgs e)
        {
            // The node type is checked again here because BeforeFocusNode is detached during
            // refresh, so focus set then is not filtered.
            if (this.lstBookmarks.FocusedTeldaliaTreeNode == null ||
                this.lstBookmarks.FocusedTeldaliaTreeNode.GetNodeType() != TeldaliaNodeType.Bookmark)
            {
                return;
            }

            OnBookmarkSelected((Bookmark)this.lstBookmarks.FocusedTeldaliaTreeNode);
        }

        /// <summary>
        /// Delete removes the selected bookmarks. Right expands the focused node and Left collapses
        /// it.
        /// </summary>
        private void lstBookmarks_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    this.DeleteBookmarks();
                    break;
                case Keys.Right:
                    // Right and Left do nothing when no node is focused. The Delete key goes
                    // through the same confirmation as the Delete button.
                    if (this.lstBookmarks.FocusedNode == null)
                    {
                        return;
                    }
                    this.lstBookmarks.FocusedNode.Expanded = true;
                    break;
                case Keys.Left:
                    if (this.lstBookmarks.FocusedNode == null)
                    {
                        return;
                    }
                    this.lstBookmarks.FocusedNode.Expanded = false;
                    break;
                default:
                    break;
            }
        }
        #endregion                     

        /// <summary>
        /// Disposes the designer container when called with disposing true. The base call disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer code. It creates the child controls, wires the button clicks and the tree's
        /// KeyDown, and loads layout and texts from the resource file. The tree allows multi-select
        /// and node dragging but no editing, and shows only the DisplayText column without headers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BookmarkDockPanel));
            this.panelControl1 = new PanelControl();
            this.cboFilters = new LookUpEdit();
            this.panelControl2 = new PanelControl();
            this.groupControl1 = new GroupControl();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wizardPage1 = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl4 = new PanelControl();
            this.labelControl3 = new LabelControl();
            this.lblDescription = new MultiLineLabel();
            this.labelControl4 = new LabelControl();
            this.lblName = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.lblEndedTime = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.lblStartedTime = new LabelControl();
            this.wizardPage2 = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl5 = new PanelControl();
            this.tipLabelControl1 = new TipLabelControl();
            this.wizardPage3 = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl6 = new PanelControl();
            this.tipLabelControl2 = new TipLabelControl();
            this.multiLineLabel1 = new MultiLineLabel();
            this.panelControl3 = new PanelControl();
            this.butDelete = new SimpleButton();
            this.butModify = new SimpleButton();
            this.butApply = new SimpleButton();
            this.lstBookmarks = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.lblTip = new MultiLineLabel();
            this.treeListControllerEx1 = new TreeListControllerEx();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.cboFilters.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            ((ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            ((ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.tipLabelControl2.SuspendLayout();
            ((ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((ISupportInitialize)(this.lstBookmarks)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.cboFilters);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // cboFilters
            // 
            resources.ApplyResources(this.cboFilters, "cboFilters");
            this.cboFilters.Name = "cboFilters";
            this.cboFilters.Properties.Appearance.BackColor = ((Color)(resources.GetObject("cboFilters.Properties.Appearance.BackColor")));
            this.cboFilters.Properties.Appearance.Options.UseBackColor = true;
            this.cboFilters.Properties.Appearance.Options.UseFont = true;
            this.cboFilters.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboFilters.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboFilters.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboFilters.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboFilters.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboFilters.Properties.BorderStyle = BorderStyles.NoBorder;
            this.cboFilters.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("cboFilters.Properties.Buttons"))))});
            this.cboFilters.Properties.NullText = resources.GetString("cboFilters.Properties.NullText");
            this.cboFilters.Properties.ShowHeader = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.Options.UseFont = true;
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Controls.Add(this.panelControl3);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.wizard1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // wizard1
            // 
            this.wizard1.Appearance.Font = ((Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wizardPage1);
            this.wizard1.Controls.Add(this.wizardPage2);
            this.wizard1.Controls.Add(this.wizardPage3);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
                this.wizardPage1,
                this.wizardPage2,
                this.wizardPage3});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.panelControl4);
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Name = "wizardPage1";
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.Options.UseFont = true;
            this.panelControl4.BorderStyle = BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.lblDescription);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Controls.Add(this.lblName);
            this.panelControl4.Controls.Add(this.labelControl5);
            this.panelControl4.Controls.Add(this.lblEndedTime);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.lblStartedTime);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblDescription.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.AutoMultiLine = true;
            this.lblDescription.Name = "lblDescription";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblName.AutoEllipsis = true;
            this.lblName.Name = "lblName";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // lblEndedTime
            // 
            resources.ApplyResources(this.lblEndedTime, "lblEndedTime");
            this.lblEndedTime.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblEndedTime.Name = "lblEndedTime";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // lblStartedTime
            // 
            resources.ApplyResources(this.lblStartedTime, "lblStartedTime");
            this.lblStartedTime.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.lblStartedTime.Name = "lblStartedTime";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.panelControl5);
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.IsFinishPage = false;
            this.wizardPage2.Name = "wizardPage2";
            // 
            // panelControl5
            // 
            this.panelControl5.Appearance.Options.UseFont = true;
            this.panelControl5.BorderStyle = BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.tipLabelControl1);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            // 
            // tipLabelControl1
            // 
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Appearance.BackColor = ((Color)(resources.GetObject("tipLabelControl1.Appearance.BackColor")));
            this.tipLabelControl1.Appearance.Font = ((Font)(resources.GetObject("tipLabelControl1.Appearance.Font")));
            this.tipLabelControl1.Appearance.ForeColor = ((Color)(resources.GetObject("tipLabelControl1.Appearance.ForeColor")));
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.Appearance.Options.UseForeColor = true;
            this.tipLabelControl1.Appearance.Options.UseTextOptions = true;
            this.tipLabelControl1.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.tipLabelControl1.AutoMultiLine = false;
            this.tipLabelControl1.LabelFont = new Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.panelControl6);
            resources.ApplyResources(this.wizardPage3, "wizardPage3");
            this.wizardPage3.IsFinishPage = false;
            this.wizardPage3.Name = "wizardPage3";
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.Options.UseFont = true;
            this.panelControl6.BorderStyle = BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.tipLabelControl2);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // tipLabelControl2
            // 
            resources.ApplyResources(this.tipLabelControl2, "tipLabelControl2");
            this.tipLabelControl2.Appearance.BackColor = ((Color)(resources.GetObject("tipLabelControl2.Appearance.BackColor")));
            this.tipLabelControl2.Appearance.Font = ((Font)(resources.GetObject("tipLabelControl2.Appearance.Font")));
            this.tipLabelControl2.Appearance.ForeColor = ((Color)(resources.GetObject("tipLabelControl2.Appearance.ForeColor")));
            this.tipLabelControl2.Appearance.Options.UseBackColor = true;
            this.tipLabelControl2.Appearance.Options.UseFont = true;
            this.tipLabelControl2.Appearance.Options.UseForeColor = true;
            this.tipLabelControl2.Appearance.Options.UseTextOptions = true;
            this.tipLabelControl2.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.tipLabelControl2.AutoMultiLine = false;
            this.tipLabelControl2.Controls.Add(this.multiLineLabel1);
            this.tipLabelControl2.LabelFont = new Font("Tahoma", 9F);
            this.tipLabelControl2.LabelForeColor = Color.Gray;
            this.tipLabelControl2.Name = "tipLabelControl2";
            // 
            // multiLineLabel1
            // 
            resources.ApplyResources(this.multiLineLabel1, "object_691f77ba_fd61_4e1b_a12b_23d71cc67e58");
            this.multiLineLabel1.Appearance.ForeColor = ((Color)(resources.GetObject("object_691f77ba_fd61_4e1b_a12b_23d71cc67e58.Appearance.ForeColor")));
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.multiLineLabel1.Name = "object_691f77ba_fd61_4e1b_a12b_23d71cc67e58";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.butDelete);
            this.panelControl3.Controls.Add(this.butModify);
            this.panelControl3.Controls.Add(this.butApply);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Name = "butDelete";
            this.butDelete.Click += new EventHandler(this.butDelete_Click);
            // 
            // butModify
            // 
            resources.ApplyResources(this.butModify, "butModify");
            this.butModify.Name = "butModify";
            this.butModify.Click += new EventHandler(this.butModify_Click);
            // 
            // butApply
            // 
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.Name = "butApply";
            this.butApply.Click += new EventHandler(this.butApply_Click);
            // 
            // lstBookmarks
            // 
            this.lstBookmarks.AllowCopyByDragDrop = false;
            this.lstBookmarks.CheckboxColumn = null;
            this.lstBookmarks.Columns.AddRange(new TreeListColumn[] {
                this.treeListColumn1});
            resources.ApplyResources(this.lstBookmarks, "lstBookmarks");
            this.lstBookmarks.Name = "lstBookmarks";
            this.lstBookmarks.OptionsBehavior.DragNodes = true;
            this.lstBookmarks.OptionsBehavior.Editable = false;
            this.lstBookmarks.OptionsBehavior.ResizeNodes = false;
            this.lstBookmarks.OptionsMenu.EnableColumnMenu = false;
            this.lstBookmarks.OptionsMenu.EnableFooterMenu = false;
            this.lstBookmarks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstBookmarks.OptionsSelection.MultiSelect = true;
            this.lstBookmarks.OptionsView.ShowColumns = false;
            this.lstBookmarks.OptionsView.ShowHorzLines = false;
            this.lstBookmarks.OptionsView.ShowIndicator = false;
            this.lstBookmarks.OptionsView.ShowVertLines = false;
            this.lstBookmarks.PopupHandler = null;
            this.lstBookmarks.ReadOnly = false;
            this.lstBookmarks.UseCustomCellDrawing = false;
            this.lstBookmarks.UseDefaultImage = true;
            this.lstBookmarks.UsePreFocus = false;
            this.lstBookmarks.KeyDown += new KeyEventHandler(this.lstBookmarks_KeyDown);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Appearance.ForeColor = ((Color)(resources.GetObject("lblTip.Appearance.ForeColor")));
            this.lblTip.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblTip.Name = "lblTip";
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // BookmarkDockPanel
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.lstBookmarks);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.treeListControllerEx1);
            this.Controls.Add(this.panelControl1);
            this.Name = "BookmarkDockPanel";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.cboFilters.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.wizardPage3.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.tipLabelControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.lstBookmarks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// These values are stored as item tags and read back through cboFilters.EditValue.
        /// </summary>
        private enum BookmarkFilterType
        {
            /// <summary>
            /// These are the tags stored in FilterItems. UpdateBookmarkList, SelectBookmarkListType
            /// and GetCurrentBookmarkList each handle exactly these two values.
            /// </summary>
            Personal = 0,
            All = 1,
        }

        /// <summary>
        /// These values are used as wizard1.PageIndex and must follow the order of wizard1.Pages.
        /// Index 0 is wizardPage1, which holds the detail labels. Index 1 is wizardPage2 and index
        /// 2 is wizardPage3.
        /// </summary>
        private enum TabPages
        {
            /// <summary>
            /// Information is used for a focused bookmark. NoSelected is used when the current list
            /// has items but no bookmark is focused. Empty is used when the current list is null or
            /// has no items.
            /// </summary>
            Information = 0,
            NoSelected = 1,
            Empty = 2,
        }
    }
}

/*
 * Shows a popup for browsing and editing custom groups of type UserGroup: a tree on the left lists
 * the top-level groups under one root node, and the right side shows either a hint tab or an edit
 * page for the focused group. InitConfigPage must run first; it stores the config manager, builds
 * the tree and subscribes to the data model's ViewListChanged, which BeforeDisposeComponents later
 * removes. Focus changes run LoadSetupPage, which switches the tab and loads the group into the
 * embedded page. Adding lays a separate PageCustomGroup over it while the list and links are
 * disabled, and that page's disposal restores them. topCustomGroupPage holds the edit page most
 * recently shown, so OK, form closing and dialog keys can save, cancel or hold back on unsaved
 * changes.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    public partial class PageUserGroupPopup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Set to the new-group page by AddNewData and to pageCustomGroup1 by LoadCustomGroupData;
        /// null until either runs, which the OK, closing and dialog-key paths check for.
        /// </summary>
        private PageCustomGroup topCustomGroupPage;
        /// <summary>
        /// Groups in this list cannot be deleted: UpdateEditControls disables the delete link for
        /// them and the Delete key skips them. This class never adds to it; callers fill it through
        /// LockCustomGroups.
        /// </summary>
        private SortedBindingList<CustomGroup> lockCustomGroups = new SortedBindingList<CustomGroup>();

        #region Constructor

        public PageUserGroupPopup()
        {
            InitializeComponent();
            // Tabs are switched only in code by LoadSetupPage, so their headers are hidden.
            tabControlCustomGroup.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in InitConfigPage; before that, DataModel and CustomGroups would
        /// dereference null.
        /// </summary>
        private PmodConfigManager pmodConfigManager;

        protected PmodConfigManager ConfigManager
        {
            get { return this.pmodConfigManager; }
        }

        protected DataModel DataModel
        {
            get { return this.ConfigManager.DataModel; }
        }

        protected SortedBindingList<CustomGroup> CustomGroups
        {
            get { return this.DataModel.CustomGroups; }
        }

        /// <summary>
        /// Null when nothing is focused or the root group node is focused, since only CustomGroup
        /// records pass the cast.
        /// </summary>
        public CustomGroup SelectedCustomGroup
        {
            get
            {
                return lstCustomGroups.FocusedDataRecord as CustomGroup;
            }
        }

        public SortedBindingList<CustomGroup> LockCustomGroups
        {
            get { return this.lockCustomGroups; }
        }

        /// <summary>
        /// Builds a new one-item list on every read: a single root node whose children are the
        /// UserGroup-type groups flagged as top level, sorted by DisplayText.
        /// </summary>
        private List<ITeldaliaTreeNode> CustomGroupView
        {
            get
            {
                List<ITeldaliaTreeNode> customGroupViews = new List<ITeldaliaTreeNode>();
                GroupNode customGroupNode = new GroupNode("UserGroups", TeldaliaNodeType.TopCustomGroup);
                SortedBindingList<CustomGroup> displayCustomGroups = this.CustomGroups.Filter(EntityField.CustomGroup_GroupType, CustomGroupType.UserGroup);
                customGroupNode.ChildNodes = displayCustomGroups.Filter("IsTopLevelCustomGroup", true).ConvertItemType<ITeldaliaTreeNode>().Sort("DisplayText");
                customGroupViews.Add(customGroupNode);
                return customGroupViews;
            }
        }
        #endregion

        #region Initializing Data

        private void InitDataBindingSource()
        {
            lstCustomGroups.FilterSettings.PreserveTreeStructure = false;
            lstCustomGroups.FilterSettings.ShowMatchChildren = false;

            // Force initialization of the tree list before assigning the tree data.
            lstCustomGroups.ForceInitialize();
            lstCustomGroups.TreeData = CustomGroupView;

            lstCustomGroups.CustomRefreshDataSource(false);

            // Expanded so the groups under the single root node are visible at once.
            lstCustomGroups.ExpandAll();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Stored before the child controls are disposed, so handlers that check
            // ControlDisposing can return early during teardown.
            this.controlDisposing = disposing;

            // ConfigManager is null if InitConfigPage never ran, and then there is no subscription
            // to remove.
            if (this.ConfigManager != null)
            {
                this.DataModel.ViewListChanged -= DataModel_ViewListChanged;
            }
        }


        private void AddNewData()
        {
            // Null if the root node or nothing is focused; it is passed on to LoadNewData as it
            // is.
            CustomGroup selectedCustomGroup = lstCustomGroups.FocusedDataRecord as CustomGroup;
            EnableEditControls(false);
            topCustomGroupPage = new PageCustomGroup();
            topCustomGroupPage.LoadNewData(ConfigManager, selectedCustomGroup, TeldaliaNodeType.CustomGroup);
            // When the new group is saved, topCustomGroupPage_SaveChangesFinished focuses it in
            // the tree.
            topCustomGroupPage.PresentationModel.SaveChangesFinished += new EventHandler(topCustomGroupPage_SaveChangesFinished);
            grpCustomGroupInfo.Text = Resources.NewCustomGroupInformation;
            topCustomGroupPage.PageButtonsForClosePage.AddRange(new List<PageButton> { PageButton.OK, PageButton.Cancel });
            topCustomGroupPage.CheckValidation = false;
            grpCustomGroupInfo.Controls.Add(topCustomGroupPage);
            topCustomGroupPage.Dock = DockStyle.Fill;
            topCustomGroupPage.BringToFront();
            topCustomGroupPage.Focus();
            // The embedded page stays hidden until LoadCustomGroupData shows it again.
            pageCustomGroup1.Visible = false;
            // Disposing the new page runs pageCustomGroup_Disposed, which removes it and
            // re-enables the list and links.
            topCustomGroupPage.Disposed += new EventHandler(pageCustomGroup_Disposed);
        }


        private void LoadCustomGroupData(CustomGroup customGroup)
        {
            // Removed before LoadData so that reloading the same page does not stack a second
            // handler on the same presentation model; delegate equality lets a fresh EventHandler
            // match the one added earlier.
            if (pageCustomGroup1.PresentationModel != null)
                pageCustomGroup1.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);

            pageCustomGroup1.Visible = true;

            pageCustomGroup1.LoadData(ConfigManager, customGroup);
            pageCustomGroup1.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            // From now on the embedded page is the one checked for unsaved changes.
            topCustomGroupPage = pageCustomGroup1;
        }

        private void DeleteData(CustomGroup customGroup)
        {
            if (customGroup == null) return;

            try
            {
                // Any answer other than Yes returns without deleting.
                if (CustomMessageBox.Show(this, String.Format("{0} ({1})", Resources.ConfirmRemoveItem, customGroup.DisplayText), string.Empty, Resources.Delete, PageButtonsType.YesNo, MessageBoxIcon.Question) != CustomDialogResult.Yes)
                    return;

                this.DataModel.DeleteEntity<CustomGroup>(customGroup.ID);
            }
            catch (Exception ex)
            {
                // Failures in the prompt or the delete are logged and shown, not rethrown.
                LogWriter.WriteLogEntry(ex);
                CustomMessageBox.Show(this, "Can't delete custom group.", ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EnableEditControls(bool enable)
        {
            SuspendLayout();
            lnkAddNewCustomGroup.Enabled = enable;
            lnkDeleteCustomGroup.Enabled = enable;
            lstCustomGroups.Enabled = enable;

            // On enable, the delete link and OK button are recomputed from the focused node
            // instead of being left enabled.
            if (enable) UpdateEditControls();

            ResumeLayout();
        }

        private void UpdateEditControls()
        {
            CustomGroup customGroup = lstCustomGroups.FocusedDataRecord as CustomGroup;


            // Delete needs a real group that is not locked; OK needs only a focused group.
            if (customGroup == null || lockCustomGroups.Contains(customGroup))
            {
                lnkDeleteCustomGroup.Enabled = false;
            }
            else
            {
                lnkDeleteCustomGroup.Enabled = true;
            }

            pageButtons1.EnableButton(PageButton.OK, customGroup != null);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (this.ParentForm != null)
            {
                // Removing before adding keeps one subscription when the parent changes more than
                // once within the same form.
                this.ParentForm.FormClosing -= ParentForm_FormClosing;
                this.ParentForm.FormClosing += ParentForm_FormClosing;
            }

            base.OnParentChanged(e);
        }

        private void UpdateCustomGroups()
        {
            // Detached while the tree data is replaced and refreshed so that focus moves in
            // between do not each run LoadSetupPage; it runs once at the end with the restored
            // focus.
            lstCustomGroups.FocusedNodeChanged -= lstCustomGroups_FocusedNodeChanged;
            TreeStatusData treeStatus = lstCustomGroups.SaveTreeStatus();

            lstCustomGroups.TreeData = CustomGroupView;
            lstCustomGroups.RefreshDataSource();

            lstCustomGroups.RestoreTreeStatus(treeStatus);

            lstCustomGroups.FocusedNodeChanged += lstCustomGroups_FocusedNodeChanged;

            LoadSetupPage();
        }

        #endregion

        protected override bool AfterProcessDialogKey(Keys keyData)
        {
            // While the active page has unsaved changes, the key is not passed to base handling.
            if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsUnsavedChanges)
            {
                return false;
            }

            return base.AfterProcessDialogKey(keyData);
        }

        private void LoadSetupPage()
        {
            CustomGroup customGroup = lstCustomGroups.FocusedDataRecord as CustomGroup;

            if (customGroup != null)
            {
                // The enum values match tab indices: NoSelected is 0 for tabNoSelected, added
                // first, and UserGroup is 1 for tabCustomGroup, added second.
                tabControlCustomGroup.SelectedTabPageIndex = (int)CustomGroupTabPages.UserGroup;
                LoadCustomGroupData(customGroup);
            }
            else
            { 
                tabControlCustomGroup.SelectedTabPageIndex = (int)CustomGroupTabPages.NoSelected;    
            }

            UpdateEditControls();
        }

        #region Implementation of IConfigPage

        public void InitConfigPage(PmodConfigManager model)
        {
            this.pmodConfigManager = model;

            InitDataBindingSource();
            UpdateEditControls();

            this.DataModel.ViewListChanged += DataModel_ViewListChanged;

            // Counts custom groups of every type, not only UserGroup; with none at all the popup
            // opens straight in add mode.
            if (CustomGroups.Count == 0)
            {
                AddNewData();
            }
        }

        #endregion

        public void LoadData(CustomGroup group)
        {
            if (group != null)
            {
                // Null is ignored; focusing the node raises FocusedNodeChanged, which loads the
                // group.
                lstCustomGroups.FocusNodeByData(group);
            }
        }

        #region Event Handlers

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            UpdateCustomGroups();
        }

        private void lnkAddNewCustomGroup_Click(object sender, EventArgs e)
        {
            AddNewData();
        }

        private void lnkDeleteCustomGroup_Click(object sender, EventArgs e)
        {
            if (lstCustomGroups.FocusedDataRecord == null) return;
            DeleteData(lstCustomGroups.FocusedDataRecord as CustomGroup);
        }

        private void topCustomGroupPage_SaveChangesFinished(object sender, EventArgs e)
        {
            PmodCustomGroup customGroupPmod = sender as PmodCustomGroup;

            // The sender is cast to PmodCustomGroup, and the saved group is looked up by ID in the
            // data model so the tree focuses the model's own instance.
            this.lstCustomGroups.FocusNodeByData(this.DataModel.CustomGroups.FindByID(customGroupPmod.SelectedCustomGroup.ID));
        }

        private void pageCustomGroup_Disposed(object sender, EventArgs e)
        {
            // During the popup's own teardown the group box and links are left as they are.
            if (this.ControlDisposing)
                return;

            PageCustomGroup customGroupPage = sender as PageCustomGroup;

            grpCustomGroupInfo.Text = Resources.SelectedCustomGroupInformation;
            grpCustomGroupInfo.Controls.Remove(customGroupPage);
            customGroupPage.Visible = false;
            EnableEditControls(true);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Unsaved changes are saved only if IsSaveOK passes; otherwise returning keeps the
            // popup open. A page still adding new is disposed after saving, which runs
            // pageCustomGroup_Disposed.
            if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsUnsavedChanges)
            {
                if (topCustomGroupPage.PresentationModel.IsSaveOK())
                {
                    topCustomGroupPage.PresentationModel.Save();

                    if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsAddingNew)
                    {
                        topCustomGroupPage.Dispose();
                    }
                }
                else
                {
                    return;
                }
            }

            // Setting the parent form's DialogResult to OK is what closes the popup.
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing discards unsaved changes through Cancel, and a page still adding new is
            // disposed.
            if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsUnsavedChanges)
            {
                topCustomGroupPage.PresentationModel.Cancel();

                if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsAddingNew)
                {
                    topCustomGroupPage.Dispose();
                }
            }
        }

        #region Events

        private void lstCustomGroups_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
        }

        private void lstCustomGroups_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (this.ControlDisposing) return;
            LoadSetupPage();
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            // Only changes to the custom group view matter here; calls from other threads are
            // re-sent to the UI thread through Invoke.
            if (e.ViewType != TeldaliaViewType.CustomGroupView) return;
            
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(DataModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            if (this.ControlDisposing) return;

            // Status-only changes just repaint the matching nodes; any other change rebuilds the
            // tree through UpdateCustomGroups.
            if (e.IsChangedStatusData)
            {
                foreach (object dataObject in e.ChangedItems)
                {
                    TreeListNode node = lstCustomGroups.FindNodeByData(dataObject);
                    if (node != null)
                    {
                        lstCustomGroups.InvalidateNode(node);
                    }
                }
            }
            else
            {
                UpdateCustomGroups();
            }
        } 
        #endregion

        private void lstCustomGroups_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
        }

        #region treelist Key Down
        private void lstCustomGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if (lstCustomGroups.FocusedNode == null) return;

            switch (e.KeyCode)
            {
                case Keys.Delete:
                    // On the root node the cast gives null, Contains(null) is false, and
                    // DeleteData returns at once on null.
                    if (!lockCustomGroups.Contains(lstCustomGroups.FocusedDataRecord as CustomGroup))
                        DeleteData(lstCustomGroups.FocusedDataRecord as CustomGroup);
                    break;

                case Keys.Right:
                    if (lstCustomGroups.FocusedNode != null) { lstCustomGroups.FocusedNode.Expanded = true; }
                    break;

                case Keys.Left:
                    if (lstCustomGroups.FocusedNode != null) { lstCustomGroups.FocusedNode.Expanded = false; }
                    break;

                case Keys.Up:
                    break;
            }
        }
        #endregion
        #endregion
    }
}

#pragma warning restore 1591

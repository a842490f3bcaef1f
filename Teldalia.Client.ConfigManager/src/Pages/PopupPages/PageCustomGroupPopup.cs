/*
 * Shows a tree of custom groups beside a wizard that shows either a tip page or an embedded
 * PageCustomGroup editor for the focused group. InitConfigPage must run first: it sets the model,
 * binds the tree to DataModel.CustomGroupView and subscribes to ViewListChanged, which
 * BeforeDisposeComponents removes on disposal. Adding a group docks a separate PageCustomGroup
 * over the wizard and disables the tree and edit buttons until that page is disposed.
 * topCustomGroupPage points at whichever editor is active, and the Apply button, form closing and
 * dialog-key handling use it to save or cancel unsaved changes. Groups in lockCustomGroups are
 * drawn gray and cannot be deleted from the tree's Delete key or the delete button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    public partial class PageCustomGroupPopup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// The values are used as wizard1.PageIndex, so their order must match wizard1.Pages, where
        /// wpNoSelected is at 0 and wpCustomGroup at 1.
        /// </summary>
        enum CustomGroupTabPages { NoSelected, CustomGroup }

        #region [ Fields ]

        /// <summary>
        /// Set only by InitConfigPage; until then ConfigManager is null, and DataModel and
        /// CustomGroups throw when read.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// The editor that receives save and cancel: a page created by AddNewData or
        /// pageCustomGroup1 after LoadCustomGroupData. It is null until one of them runs.
        /// </summary>
        private PageCustomGroup topCustomGroupPage;
        /// <summary>
        /// Membership is tested with Contains by UpdateEditControls, the Delete key handler and
        /// cell drawing.
        /// </summary>
        private SortedBindingList<CustomGroup> lockCustomGroups = new SortedBindingList<CustomGroup>();

        #endregion

        #region [ Constructor ]

        public PageCustomGroupPopup()
        {
            InitializeComponent();
        } 

        #endregion

        #region [ Properties ]

        protected PmodConfigManager ConfigManager { get { return pmodConfigManager; } }

        protected DataModel DataModel { get { return ConfigManager.DataModel; } }

        protected SortedBindingList<CustomGroup> CustomGroups { get { return DataModel.CustomGroups; } }

        /// <summary>
        /// Null when no node is focused or the focused record is not a CustomGroup.
        /// </summary>
        public CustomGroup SelectedCustomGroup
        {
            get { return lstCustomGroups.FocusedDataRecord as CustomGroup; }
        }

        /// <summary>
        /// Returns the field itself, so callers fill the lock set by adding to this list.
        /// </summary>
        public SortedBindingList<CustomGroup> LockCustomGroups
        {
            get { return lockCustomGroups; }
        } 
        
        #endregion

        #region [ Methods ]

        /// <summary>
        /// Limits the tree to CustomGroup nodes and turns off structure-preserving filtering, then
        /// binds the view, refreshes and expands every node.
        /// </summary>
        private void InitDataBindingSource()
        {
            lstCustomGroups.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup });
            lstCustomGroups.FilterSettings.PreserveTreeStructure = false;
            lstCustomGroups.FilterSettings.ShowMatchChildren = false;
            lstCustomGroups.ForceInitialize();
            lstCustomGroups.TreeData = DataModel.CustomGroupView;
            lstCustomGroups.CustomRefreshDataSource(false);
            lstCustomGroups.ExpandAll();
        }

        /// <summary>
        /// Called from Dispose before components are disposed. It stores the disposing flag that
        /// the handlers check through ControlDisposing, so events raised during teardown return
        /// early. It unsubscribes only when InitConfigPage has run, because DataModel needs
        /// ConfigManager.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            controlDisposing = disposing;

            if (ConfigManager != null)
            {
                DataModel.ViewListChanged -= DataModel_ViewListChanged;
            }
        }

        /// <summary>
        /// Add new topic.
        /// </summary>
        /// <param name="parentGroup"></param>
        private void AddNewData(CustomGroup parentGroup)
        {
            // The tree and buttons stay disabled while the new-group editor is open;
            // pageCustomGroup_Disposed enables them again.
            EnableEditControls(false);

            //  Create instance for Custom Group component.
            topCustomGroupPage = new PageCustomGroup();

            //  Load data for Custom Group component for new topic.
            topCustomGroupPage.LoadNewData(ConfigManager, parentGroup, TeldaliaNodeType.CustomGroup);
            // After the new group is saved, its node is focused in the tree.
            topCustomGroupPage.PresentationModel.SaveChangesFinished += topCustomGroupPage_SaveChangesFinished;

            //  Modify the layout of the custom groups sync.
            panTitle.Visible = true;
            topCustomGroupPage.PageButtonsForClosePage.AddRange(
                new List<PageButton> { PageButton.Apply, PageButton.Cancel });
            
            topCustomGroupPage.CheckValidation = false;

            // panContent also holds wizard1, so the new page is docked to fill and brought to the
            // front to cover it.
            panContent.Controls.Add(topCustomGroupPage);
            topCustomGroupPage.Dock = DockStyle.Fill;
            topCustomGroupPage.BringToFront();
            topCustomGroupPage.Focus();

            // Disposal ends the add flow: the handler removes the page and restores the edit
            // controls.
            topCustomGroupPage.Disposed += pageCustomGroup_Disposed;
        }

        /// <summary>
        /// Existing groups reuse the designer's pageCustomGroup1. Unsubscribing before LoadData
        /// keeps at most one subscription, whether LoadData keeps the same presentation model or
        /// replaces it; the null check covers the first load.
        /// </summary>
        private void LoadCustomGroupData(CustomGroup customGroup)
        {
            //
            //  Remove event handler for Save Changes if exist.
            //
            if (pageCustomGroup1.PresentationModel != null)
                pageCustomGroup1.PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;

            //  Modify the layout of the custom groups sync.
            pageCustomGroup1.Visible = true;
            
            //  Load data for Custom Group component.
            pageCustomGroup1.LoadData(ConfigManager, customGroup);
            // Each save of an existing group rebinds the tree through UpdateCustomGroups.
            pageCustomGroup1.PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            
            //  Set reference.
            topCustomGroupPage = pageCustomGroup1;
        }

        /// <summary>
        /// Null is ignored, and only a Yes answer deletes the group by ID. Exceptions from the
        /// dialog or the delete are logged and shown in an error box instead of propagating.
        /// </summary>
        private void DeleteData(CustomGroup customGroup)
        {
            if (customGroup == null)
                return;

            try
            {
                if (CustomMessageBox.Show(this, 
                    string.Format("{0} ({1})", Resources.ConfirmRemoveItem, customGroup.DisplayText),
                    string.Empty,
                    Resources.Delete, PageButtonsType.YesNo, MessageBoxIcon.Question) != CustomDialogResult.Yes)
                    return;

                DataModel.DeleteEntity<CustomGroup>(customGroup.ID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                CustomMessageBox.Show(this, "Can't delete custom group.",
                    ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When enabling, UpdateEditControls runs afterwards and may disable button 1 and Apply
        /// again according to the selection, so true does not force every control on.
        /// </summary>
        private void EnableEditControls(bool enable)
        {
            SuspendLayout();
            
            buttonEdit1.Properties.Buttons[0].Enabled = enable;
            buttonEdit1.Properties.Buttons[1].Enabled = enable;

            lstCustomGroups.Enabled = enable;

            if (enable) UpdateEditControls();

            ResumeLayout();
        }

        /// <summary>
        /// Button 1 needs a focused group that is not locked; Apply needs only a focused group. For
        /// example, a focused locked group leaves button 1 disabled but Apply enabled.
        /// </summary>
        private void UpdateEditControls()
        {
            CustomGroup selectedTopic = lstCustomGroups.FocusedDataRecord as CustomGroup;

            buttonEdit1.Properties.Buttons[1].Enabled = selectedTopic != null && !lockCustomGroups.Contains(selectedTopic);

            pageButtons1.EnableButton(PageButton.Apply, selectedTopic != null);
        }

        /// <summary>
        /// Removing before adding keeps a single FormClosing subscription however often the parent
        /// changes; with no parent form, nothing is attached.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.FormClosing -= ParentForm_FormClosing;
                ParentForm.FormClosing += ParentForm_FormClosing;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// FocusedNodeChanged is detached while the tree is rebound, so focus moves during refresh
        /// and status restore don't each reload the editor. LoadSetupPage then runs once for the
        /// final focus.
        /// </summary>
        private void UpdateCustomGroups()
        {
            lstCustomGroups.FocusedNodeChanged -= lstCustomGroups_FocusedNodeChanged;

            //  Save tree status before refresh.
            TreeStatusData treeStatus = lstCustomGroups.SaveTreeStatus();

            lstCustomGroups.TreeData = DataModel.CustomGroupView;
            lstCustomGroups.RefreshDataSource();

            //  Restore tree status after refresh.
            lstCustomGroups.RestoreTreeStatus(treeStatus);

            lstCustomGroups.FocusedNodeChanged += lstCustomGroups_FocusedNodeChanged;

            LoadSetupPage();
        }

        /// <summary>
        /// While the active editor has unsaved changes, base handling of dialog keys is skipped.
        /// </summary>
        protected override bool AfterProcessDialogKey(Keys keyData)
        {
            if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsUnsavedChanges)
                return false;

            return base.AfterProcessDialogKey(keyData);
        }

        /// <summary>
        /// When the focused record is a group, the editor page is shown and loaded. When nothing is
        /// focused or the record is not a group, the tip page is shown and the editor is not
        /// reloaded.
        /// </summary>
        private void LoadSetupPage()
        {
            CustomGroup selectedTopic = lstCustomGroups.FocusedDataRecord as CustomGroup;

            if (selectedTopic != null)
            {
                wizard1.PageIndex = (int)CustomGroupTabPages.CustomGroup;

                LoadCustomGroupData(selectedTopic);
            }
            else
            {
                wizard1.PageIndex = (int)CustomGroupTabPages.NoSelected;
            }
            
            UpdateEditControls();
        }

        #endregion

        #region [ IConfigPage ]

        /// <summary>
        /// Order matters: the model is set before anything touches DataModel. With zero groups, the
        /// editor for a new top-level group (parent null) opens at once.
        /// </summary>
        public void InitConfigPage(PmodConfigManager model)
        {
            this.pmodConfigManager = model;
            
            InitDataBindingSource();
            UpdateEditControls();

            DataModel.ViewListChanged += DataModel_ViewListChanged;

            if (CustomGroups.Count == 0)
            {
                AddNewData(null);
            }
        }

        /// <summary>
        /// Null is ignored. When focusing the node moves focus, FocusedNodeChanged loads the
        /// editor.
        /// </summary>
        public void LoadData(CustomGroup group)
        {
            if (group != null)
            {
                lstCustomGroups.FocusNodeByData(group);
            }
        }
        #endregion

        #region [ Events ]

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            UpdateCustomGroups();
        }

        /// <summary>
        /// Plus and Delete are told apart by the button's Kind, not by its index.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                    //  Check whether the selected node is null or not?
                    if (lstCustomGroups.FocusedNode != null)
                    {
                        //  Cross details : http://www.devexpress.com/Support/Center/Question/Details/Q262544
                        //
                        Point p = buttonEdit1.PointToScreen(buttonEdit1.Location);
                        // PointToScreen on Location offsets by Left and Top twice, so they are
                        // subtracted here, and Height is added to put the menu at the bottom edge.
                        // Example: Left 10, Top 20, Height 20, client origin at screen (100,200):
                        // PointToScreen gives (110,220), X becomes 100, and Y stays 220, which is
                        // 200 plus the height.
                        p.X -= buttonEdit1.Left;
                        p.Y -= buttonEdit1.Top - buttonEdit1.Height; 

                        popupMenu1.ShowPopup(p);

                        return;
                    }

                    // Reached only when no node is focused, so the parent is whatever
                    // FocusedDataRecord gives as a CustomGroup, or null.
                    AddNewData(lstCustomGroups.FocusedDataRecord as CustomGroup);
                    break;
                // Locked groups are not checked here; UpdateEditControls disables this button for
                // them instead.
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                    if (lstCustomGroups.FocusedDataRecord == null)
                        return;

                    DeleteData(lstCustomGroups.FocusedDataRecord as CustomGroup);
                    break;
            }
        }

        /// <summary>
        /// Looks up the data model's instance by the saved group's ID and focuses its node.
        /// </summary>
        void topCustomGroupPage_SaveChangesFinished(object sender, EventArgs e)
        {
            PmodCustomGroup pmodCustomGroup = sender as PmodCustomGroup;

            //  Focus current node after update internal data for TreeLists.
            lstCustomGroups.FocusNodeByData(DataModel.CustomGroups.FindByID(pmodCustomGroup.SelectedCustomGroup.ID));
        }

        /// <summary>
        /// Skipped during teardown. Otherwise the page is removed and hidden, the title panel is
        /// hidden, and the edit controls are restored.
        /// </summary>
        void pageCustomGroup_Disposed(object sender, EventArgs e)
        {
            //  Check whether the form is being disposed or not?
            if (ControlDisposing)
                return;

            PageCustomGroup pageCustomGroup = sender as PageCustomGroup;

            panTitle.Visible = false;
            panContent.Controls.Remove(pageCustomGroup);

            pageCustomGroup.Visible = false;
            
            EnableEditControls(true);
        }

        /// <summary>
        /// When there are unsaved changes, a failed IsSaveOK returns before DialogResult is set, so
        /// the dialog stays open. A new-group editor is disposed after saving, which restores the
        /// controls through pageCustomGroup_Disposed.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            //  Check whether the presentation model has unsaved changes or not?
            if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsUnsavedChanges)
            {
                if (!topCustomGroupPage.PresentationModel.IsSaveOK())
                    return;

                topCustomGroupPage.PresentationModel.Save();

                if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsAddingNew)
                    topCustomGroupPage.Dispose();
            }

            //  Set DialogResult to OK.
            ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closing without Apply cancels pending edits rather than saving them, and disposes an
        /// unsaved new-group editor.
        /// </summary>
        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //  Check whether the presentation model has unsaved changes or not?
            if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsUnsavedChanges)
            {
                topCustomGroupPage.PresentationModel.Cancel();

                if (topCustomGroupPage != null && topCustomGroupPage.PresentationModel.IsAddingNew)
                    topCustomGroupPage.Dispose();
            }
        }

        private void lstCustomGroups_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
        }

        /// <summary>
        /// The tree takes keyboard focus back after the editor is loaded.
        /// </summary>
        private void lstCustomGroups_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing)
                return;

            LoadSetupPage();
            
            lstCustomGroups.Focus();
        }

        /// <summary>
        /// Only CustomGroupView changes matter. Invoke re-raises the same arguments on the UI
        /// thread and waits for them, and the disposing check runs after marshaling.
        /// </summary>
        void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (e.ViewType != TeldaliaViewType.CustomGroupView)
                return;
            
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(DataModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            //  Check whether the form is being disposed or not?
            if (ControlDisposing)
                return;
            
            // Status-only changes repaint just the affected nodes; any other change rebinds the
            // whole tree.
            if (e.IsChangedStatusData)
            {
                //  Update lock states for all of data items.
                foreach (var changedTopic in (List<object>)e.ChangedItems)
                {
                    TreeListNode node = lstCustomGroups.FindNodeByData(changedTopic);

                    if (node != null)
                    {
                        this.lstCustomGroups.InvalidateNode(node);
                    }
                }
            }
            else
            {
                UpdateCustomGroups();
            }
        }

        /// <summary>
        /// Exceptions are logged so a drawing error does not escape the paint handler.
        /// </summary>
        void lstCustomGroups_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                //  Check whether the form is being disposed or not?
                if (ControlDisposing)
                    return;

                // The focused node keeps its selection colors; only unfocused locked groups turn
                // gray. A record that is not a CustomGroup becomes null and is not drawn gray.
                if (!e.Node.Focused)
                {
                    CustomGroup topic = lstCustomGroups.GetDataRecordByNode(e.Node) as CustomGroup;

                    if (lockCustomGroups.Contains(topic))
                        e.Appearance.ForeColor = System.Drawing.Color.Gray;;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void lstCustomGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if (lstCustomGroups.FocusedNode == null)
                return;

            switch (e.KeyCode)
            {
                // Unlike the delete button, the Delete key checks the lock set itself.
                case Keys.Delete :
                    if (!lockCustomGroups.Contains(lstCustomGroups.FocusedDataRecord as CustomGroup))
                        DeleteData(lstCustomGroups.FocusedDataRecord as CustomGroup);
                    break;
                case Keys.Right :
                    if (lstCustomGroups.FocusedNode != null) { lstCustomGroups.FocusedNode.Expanded = true; }
                    break;
                case Keys.Left :
                    if (lstCustomGroups.FocusedNode != null) { lstCustomGroups.FocusedNode.Expanded = false; }
                    break;
                case Keys.Up :
                    break;
                default : break;
            }
        }

        /// <summary>
        /// Popup menu choice for a new group with no parent.
        /// </summary>
        private void miAddTopGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewData(null);
        }

        /// <summary>
        /// Popup menu choice for a new child of the focused group.
        /// </summary>
        private void miAddGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewData(lstCustomGroups.FocusedDataRecord as CustomGroup);
        } 
        #endregion
    }
}

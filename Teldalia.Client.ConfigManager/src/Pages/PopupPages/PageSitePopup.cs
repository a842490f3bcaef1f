/*
 * Shows sites and custom groups in a tree on the left and, on the right, an editor for the focused
 * item, chosen by switching the wizard page index. InitConfigPage must run first: it stores the
 * config manager, binds the tree to the system site view and subscribes to the data model's
 * view-list event, which BeforeDisposeComponents removes again. Focusing a node loads the matching
 * embedded editor, whose SaveChangesFinished rebuilds the tree. Adding a site or group docks a new
 * editor over the wizard and locks the tree and edit buttons until that editor is disposed.
 * pageTopSite and pageTopCustomGroup point at the current editors, which the Apply button saves
 * and form closing cancels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Common.Entities;
using Teldalia.Common;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.ConfigManager.Properties;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    public partial class PageSitePopup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// The values are cast to int and assigned to wizard1.PageIndex, so their order must match
        /// the order in which the designer adds the pages: wpNoSelected, wpSite, wpSiteGroup.
        /// </summary>
        private enum SiteTabPages
        {
            NoSelected,
            Site,
            SiteGroup
        }

        /// <summary>
        /// Set only by InitConfigPage; until then ConfigManager is null and DataModel, Sites and
        /// CustomGroups cannot be read.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// Refers either to the embedded pageSiteInfo1, after LoadSiteData, or to a page created by
        /// AddNewSiteData for a new site; Apply and form closing act on whichever it currently
        /// holds.
        /// </summary>
        private PageSiteInfo pageTopSite = null;
        private PageCustomGroup pageTopCustomGroup = null;

        /// <summary>
        /// Sites in this list are drawn grey when not focused, disable the second edit button when
        /// focused and are skipped by the Delete key; callers fill it through LockSites, since the
        /// list itself can't be replaced.
        /// </summary>
        private readonly SortedBindingList<Site> lockSites = new SortedBindingList<Site>();

        public PageSitePopup()
        {
            InitializeComponent();
        }


        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        /// <summary>
        /// Valid only after InitConfigPage, because it dereferences the config manager without a
        /// null check.
        /// </summary>
        protected DataModel DataModel
        {
            get { return this.ConfigManager.DataModel; }
        }


        protected SortedBindingList<Site> Sites
        {
            get { return DataModel.Sites; }
        }

        protected SortedBindingList<CustomGroup> CustomGroups
        {
            get { return DataModel.CustomGroups; }
        }


        /// <summary>
        /// Null when nothing is focused or the focused node is a custom group.
        /// </summary>
        public Site SelectedSite
        {
            get { return lstSites.FocusedDataRecord as Site; }
        }

        public SortedBindingList<Site> LockSites
        {
            get { return lockSites; }
        }

        /// <summary>
        /// Called from Dispose before the components are released; the stored flag is what
        /// ControlDisposing reports, so the event handlers below can skip work during teardown. The
        /// null check covers a page disposed before InitConfigPage ever subscribed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.controlDisposing = disposing;
            if (this.ConfigManager != null)
            {
                this.DataModel.ViewListChanged -= DataModel_ViewListChanged;
            }
        }

        /// <summary>
        /// The focus-change handler is detached while the data source is swapped, so the rebind and
        /// status restore do not reload the editor for transient nodes; LoadSetupPage then runs
        /// once for whichever node ends up focused.
        /// </summary>
        private void UpdateSites()
        {
            lstSites.FocusedNodeChanged -= lstSites_FocusedNodeChanged;
            TreeStatusData treeStatusData = lstSites.SaveTreeStatus();
            lstSites.TreeData = this.DataModel.SystemSiteView;
            lstSites.RefreshDataSource();
            lstSites.RestoreTreeStatus(treeStatusData);
            lstSites.FocusedNodeChanged += lstSites_FocusedNodeChanged;
            LoadSetupPage();
        }

        /// <summary>
        /// Only site and custom-group nodes are shown, and the tree is forced to initialise before
        /// TreeData is assigned; the whole tree starts expanded.
        /// </summary>
        private void InitDataBindingSource()
        {
            lstSites.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
                                                  { TeldaliaNodeType.Site, TeldaliaNodeType.CustomGroup });
            lstSites.FilterSettings.PreserveTreeStructure = false;
            lstSites.FilterSettings.ShowMatchChildren = false;
            lstSites.ForceInitialize();
            lstSites.TreeData = this.DataModel.SystemSiteView;
            lstSites.RefreshDataSource();
            lstSites.ExpandAll();
        }

        /// <summary>
        /// The tree and edit buttons are disabled so the focus can't move while the new site is
        /// being entered. The new page is docked into panContent and brought in front of wizard1,
        /// and its parent group is the focused record if that is a CustomGroup, otherwise null. The
        /// title is set from Resources and then replaced by the OEM string keyed "AddSite", with
        /// the first text passed as the second argument.
        /// </summary>
        private void AddNewSiteData()
        {
            EnableEditControls(false);

            pageTopSite = new PageSiteInfo();
            pageTopSite.PageButtonsForClosePage.AddRange(new List<PageButton> { PageButton.Apply, PageButton.Cancel });

            pageTopSite.CheckValidation = false;
            pageTopSite.LoadNewData(this.ConfigManager, lstSites.FocusedDataRecord as CustomGroup);
            labelControl1.Text = Resources.NewSiteInformation;
            labelControl1.Text = OEMResourcesEx.GetString("AddSite", labelControl1.Text);
            panTitle.Visible = true;

            panContent.Controls.Add(pageTopSite);
            pageTopSite.Dock = DockStyle.Fill;
            pageTopSite.BringToFront();
            pageTopSite.Focus();

            // The Disposed handler removes this overlay and re-enables the controls; the save
            // handler focuses the newly saved site in the tree.
            pageTopSite.Disposed += newPageSiteInfo_Disposed;
            pageTopSite.PresentationModel.SaveChangesFinished += pageTopSite_SaveChangesFinished;
        }

        /// <summary>
        /// parentGroup is null for a top-level group. Unlike adding a site, this also disables
        /// Apply, which pageNewCustomGroup_Disposed turns back on.
        /// </summary>
        private void AddNewCustomGroupData(CustomGroup parentGroup)
        {
            EnableEditControls(false);
            pageButtons1.EnableButton(PageButton.Apply, false);

            pageTopCustomGroup = new PageCustomGroup();
            pageTopCustomGroup.PageButtonsForClosePage.AddRange(new List<PageButton> { PageButton.Apply, PageButton.Cancel });

            pageTopCustomGroup.CheckValidation = false;
            pageTopCustomGroup.LoadNewData(this.ConfigManager, parentGroup, TeldaliaNodeType.Site);
            labelControl1.Text = Resources.NewSiteGroupInformation;
            panTitle.Visible = true;

            panContent.Controls.Add(pageTopCustomGroup);
            pageTopCustomGroup.Dock = DockStyle.Fill;
            pageTopCustomGroup.BringToFront();
            pageTopCustomGroup.Focus();

            pageTopCustomGroup.Disposed += pageNewCustomGroup_Disposed;
            pageTopCustomGroup.PresentationModel.SaveChangesFinished += pageTopCustomGroup_SaveChangesFinished;
        }

        /// <summary>
        /// Any focused record that is not a Site is treated as a CustomGroup, which relies on the
        /// tree showing only those two node types set in InitDataBindingSource.
        /// </summary>
        private void LoadSetupPage()
        {
            object record = lstSites.FocusedDataRecord;
            if (record != null)
            {
                if (record is Site)
                {
                    wizard1.PageIndex = (int)SiteTabPages.Site;
                    LoadSiteData(record as Site);
                }
                else
                {
                    wizard1.PageIndex = (int)SiteTabPages.SiteGroup;
                    LoadCustomGroupData(record as CustomGroup);
                }
            }
            else
            {
                wizard1.PageIndex = (int)SiteTabPages.NoSelected;
            }
            UpdateEditControls();
        }

        /// <summary>
        /// Removing the handler before LoadData and adding it after keeps exactly one subscription
        /// on the current presentation model, whether or not LoadData replaces it;
        /// PresentationModel is null before the first load.
        /// </summary>
        private void LoadSiteData(Site site)
        {
            if (this.pageSiteInfo1.PresentationModel != null)
            {
                this.pageSiteInfo1.PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
            }
            this.pageSiteInfo1.LoadData(this.ConfigManager, site);
            this.pageSiteInfo1.PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            pageTopSite = pageSiteInfo1;
        }

        /// <summary>
        /// Mirrors LoadSiteData for groups, and makes pageTopCustomGroup point at the embedded
        /// group editor.
        /// </summary>
        private void LoadCustomGroupData(CustomGroup customGroup)
        {
            if (this.pageCustomGroup1.PresentationModel != null)
            {
                this.pageCustomGroup1.PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
            }
            this.pageCustomGroup1.LoadData(this.ConfigManager, customGroup);
            this.pageCustomGroup1.PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            pageTopCustomGroup = pageCustomGroup1;
        }

        /// <summary>
        /// Layout is suspended while the buttons and tree change and resumed in finally even if an
        /// update throws. Disabling turns off both buttons; enabling hands the second button and
        /// Apply to UpdateEditControls, which decides them by the focused record.
        /// </summary>
        private void EnableEditControls(bool enable)
        {
            SuspendLayout();
            try
            {
                buttonEdit1.Properties.Buttons[0].Enabled = enable;
                buttonEdit1.Properties.Buttons[1].Enabled = enable;
                lstSites.Enabled = enable;

                if (enable)
                {
                    //deal with edit controls status
                    UpdateEditControls();
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Example: nothing focused leaves the second button off and Apply unchanged; a site in
        /// lockSites turns the second button off and Apply on; a custom group turns the second
        /// button on and Apply off.
        /// </summary>
        private void UpdateEditControls()
        {
            if (lstSites.FocusedDataRecord == null)
            {
                buttonEdit1.Properties.Buttons[1].Enabled = false;
                return;
            }
            buttonEdit1.Properties.Buttons[1].Enabled = true;

            Site site = lstSites.FocusedDataRecord as Site;
            if (site != null && lockSites.Contains(site))
            {
                buttonEdit1.Properties.Buttons[1].Enabled = false;
            }

            pageButtons1.EnableButton(PageButton.Apply, site != null);
        }

        /// <summary>
        /// Removing before adding keeps a single FormClosing subscription when the parent changes
        /// more than once within the same form.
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
        /// While either editor holds unsaved changes, Return and Escape are answered with false
        /// instead of going to the base handling.
        /// </summary>
        protected override bool AfterProcessDialogKey(Keys keyData)
        {
            if ((pageTopSite != null && pageTopSite.PresentationModel.IsUnsavedChanges) ||
                (pageTopCustomGroup != null && pageTopCustomGroup.PresentationModel.IsUnsavedChanges))
            {
                if (keyData == Keys.Return || keyData == Keys.Escape)
                {
                    return false;
                }
            }
            return base.AfterProcessDialogKey(keyData);
        }

        /// <summary>
        /// A null item does nothing, and anything but a Yes in the confirmation leaves the data
        /// untouched. Entity types other than CustomGroup and Site are not deleted but still
        /// refresh the tree. Any exception is logged and shown, and the method returns without
        /// refreshing.
        /// </summary>
        private void DeleteEntity(TeldaliaBase item)
        {
            if (item == null)
            {
                return;
            }
            try
            {
                if (CustomMessageBox.Show(this,
                    String.Format("{0} ({1})", Resources.ConfirmRemoveItem, ((ITeldaliaTreeNode)item).DisplayText),
                        String.Empty, Resources.Delete, PageButtonsType.YesNo, MessageBoxIcon.Question)
                        != CustomDialogResult.Yes)
                {
                    return;
                }

                switch (item.EntityType)
                {
                    case EntityType.CustomGroup:
                        {
                            DataModel.DeleteEntity<CustomGroup>(item.ID);
                            break;
                        }
                    case EntityType.Site:
                        {
                            DataModel.DeleteEntity<Site>(item.ID);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                CustomMessageBox.Show(this, Resources.SaveFailedWithError, ex.ToString(),
                                      Resources.Save, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            UpdateSites();
        }


        #region IConfigPage Members

        /// <summary>
        /// The model must be stored before InitDataBindingSource, which reads DataModel; the
        /// view-list subscription is added last and removed in BeforeDisposeComponents.
        /// </summary>
        public void InitConfigPage(PmodConfigManager model)
        {
            this.pmodConfigManager = model;
            InitDataBindingSource();
            UpdateEditControls();
            this.DataModel.ViewListChanged += DataModel_ViewListChanged;
        }

        /// <summary>
        /// A null site is ignored; focusing a node raises FocusedNodeChanged, which loads the
        /// matching editor.
        /// </summary>
        public void LoadData(Site site)
        {
            if (site != null)
            {
                lstSites.FocusNodeByData(site);
            }
        }

        #endregion IConfigPage Members

        /// <summary>
        /// Shared by both embedded editors: any save they finish rebuilds the tree.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            UpdateSites();
        }

        /// <summary>
        /// The sender must be a PmodSiteInfo; the saved site is looked up by ID in DataModel.Sites
        /// so the tree focuses the instance held by the data model.
        /// </summary>
        private void pageTopSite_SaveChangesFinished(object sender, EventArgs e)
        {
            PmodSiteInfo pmodSiteInfo = sender as PmodSiteInfo;
            lstSites.FocusNodeByData(this.DataModel.Sites.FindByID(pmodSiteInfo.SelectedSite.ID));
        }

        private void pageTopCustomGroup_SaveChangesFinished(object sender, EventArgs e)
        {
            PmodCustomGroup pmodCustomGroup = sender as PmodCustomGroup;
            lstSites.FocusNodeByData(this.DataModel.CustomGroups.FindByID(pmodCustomGroup.SelectedCustomGroup.ID));
        }


        #region UI Events

        /// <summary>
        /// For Plus, PointToScreen(Location) yields the editor's screen origin plus (Left, Top);
        /// subtracting Left and Top and adding Height gives its lower-left corner. Example: editor
        /// origin at screen (100,200), Left 2, Top 3, Height 20 gives (102,203), then (100, 203 -
        /// (3 - 20)) = (100,220).
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                    {
                        Point popUpPoint = buttonEdit1.PointToScreen(buttonEdit1.Location);
                        popUpPoint.X -= buttonEdit1.Left;
                        popUpPoint.Y -= (buttonEdit1.Top - buttonEdit1.Height);
                        popupMenu1.ShowPopup(popUpPoint);
                    }
                    break;

                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                    {
                        if (lstSites.FocusedDataRecord == null)
                        {
                            return;
                        }
                        DeleteEntity(lstSites.FocusedDataRecord as TeldaliaBase);
                    }
                    break;
            }
        }

        private void miAddTopGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewCustomGroupData(null);
        }

        private void miAddGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The parent is the focused group, or null when a site or nothing is focused.
            AddNewCustomGroupData(lstSites.FocusedDataRecord as CustomGroup);
        }

        private void miAddSite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewSiteData();
        }

        /// <summary>
        /// The top-group item is shown only while a custom group is focused and hidden for a site
        /// or an empty selection.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miAddTopGroup.Visibility = lstSites.FocusedDataRecord is CustomGroup ?
                DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Skipped while this page itself is being disposed. Otherwise the overlay is removed and
        /// hidden, its handlers are detached and the tree and buttons are enabled again.
        /// </summary>
        private void newPageSiteInfo_Disposed(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            PageSiteInfo pageContent = sender as PageSiteInfo;
            panTitle.Visible = false;
            panContent.Controls.Remove(pageContent);
            pageContent.Visible = false;

            pageContent.Disposed -= newPageSiteInfo_Disposed;
            pageContent.PresentationModel.SaveChangesFinished -= pageTopSite_SaveChangesFinished;

            EnableEditControls(true);
        }

        /// <summary>
        /// After EnableEditControls has set Apply from the focused record, Apply is forced on
        /// again, undoing the disabling done in AddNewCustomGroupData.
        /// </summary>
        private void pageNewCustomGroup_Disposed(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            PageCustomGroup pageContent = sender as PageCustomGroup;
            panTitle.Visible = false;
            panContent.Controls.Remove(pageContent);
            pageContent.Visible = false;

            pageContent.Disposed -= pageNewCustomGroup_Disposed;
            pageContent.PresentationModel.SaveChangesFinished -= pageTopCustomGroup_SaveChangesFinished;

            EnableEditControls(true);
            pageButtons1.EnableButton(PageButton.Apply, true);
        }

        /// <summary>
        /// The site editor is handled before the group editor; for each with unsaved changes, a
        /// failed IsSaveOK returns without saving anything further and without setting the dialog
        /// result. An add-new page is disposed after saving, which raises its Disposed handler and
        /// restores the tree. Setting DialogResult on the parent form ends it as OK.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (pageTopSite != null && pageTopSite.PresentationModel.IsUnsavedChanges)
            {
                if (!pageTopSite.PresentationModel.IsSaveOK())
                {
                    return;
                }
                pageTopSite.PresentationModel.Save();

                //add new page will be disposed at the end of save action
                if (pageTopSite != null && pageTopSite.PresentationModel.IsAddingNew)
                {
                    pageTopSite.Dispose();
                }
            }
            if (pageTopCustomGroup != null && pageTopCustomGroup.PresentationModel.IsUnsavedChanges)
            {
                if (!pageTopCustomGroup.PresentationModel.IsSaveOK())
                {
                    return;
                }
                pageTopCustomGroup.PresentationModel.Save();

                //add new page will be disposed at the end of save action
                if (pageTopCustomGroup != null && pageTopCustomGroup.PresentationModel.IsAddingNew)
                {
                    pageTopCustomGroup.Dispose();
                }
            }

            ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Discards unsaved changes in either editor whenever the parent form closes; it does not
        /// cancel the close.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pageTopSite != null && pageTopSite.PresentationModel.IsUnsavedChanges)
            {
                pageTopSite.PresentationModel.Cancel();

                //add new page will be disposed at the end of cancel action
                if (pageTopSite != null && pageTopSite.PresentationModel.IsAddingNew)
                {
                    pageTopSite.Dispose();
                }
            }
            if (pageTopCustomGroup != null && pageTopCustomGroup.PresentationModel.IsUnsavedChanges)
            {
                pageTopCustomGroup.PresentationModel.Cancel();

                //add new page will be disposed at the end of cancel action
                if (pageTopCustomGroup != null && pageTopCustomGroup.PresentationModel.IsAddingNew)
                {
                    pageTopCustomGroup.Dispose();
                }
            }
        }

        #endregion UI Events

        private void lstSites_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
        }

        /// <summary>
        /// After the editor for the new node is loaded, keyboard focus is put back on the tree.
        /// </summary>
        private void lstSites_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }
            LoadSetupPage();
            lstSites.Focus();
        }

        /// <summary>
        /// Events for other views are ignored before marshaling. Off the UI thread the handler
        /// re-invokes itself synchronously with the same arguments. Status-only changes just
        /// repaint the nodes found for the changed records; any other change rebuilds the tree
        /// through UpdateSites.
        /// </summary>
        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (e.ViewType != TeldaliaViewType.SystemSiteView)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(DataModel_ViewListChanged), sender, e);
                return;
            }
            if (this.ControlDisposing)
            {
                return;
            }

            if (e.IsChangedStatusData)
            {
                foreach (var dataRecord in e.ChangedItems)
                {
                    var node = lstSites.FindNodeByData(dataRecord);
                    if (node != null)
                    {
                        lstSites.InvalidateNode(node);
                    }
                }
            }
            else
            {
                UpdateSites();
            }
        }

        /// <summary>
        /// Only unfocused site nodes in lockSites turn grey; groups and focused nodes keep the
        /// default colour. Exceptions are logged so a drawing failure does not escape the paint
        /// handler.
        /// </summary>
        private void lstSites_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (this.ControlDisposing)
                {
                    return;
                }

                if (!e.Node.Focused)
                {
                    var site = lstSites.GetDataRecordByNode(e.Node) as Site;
                    if (site == null)
                    {
                        return;
                    }
                    if (lockSites.Contains(site))
                    {
                        e.Appearance.ForeColor = Color.Gray;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Delete skips locked sites and otherwise goes through DeleteEntity's confirmation; Right
        /// expands and Left collapses the focused node.
        /// </summary>
        private void lstSites_KeyDown(object sender, KeyEventArgs e)
        {
            if (lstSites.FocusedNode == null)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    Site focusedSite = lstSites.FocusedDataRecord as Site;
                    if (focusedSite != null && lockSites.Contains(focusedSite))
                    {
                        break;
                    }
                    DeleteEntity(lstSites.FocusedDataRecord as TeldaliaBase);
                    break;
                case Keys.Right:
                    if (lstSites.FocusedNode != null) { lstSites.FocusedNode.Expanded = true; }
                    break;
                case Keys.Left:
                    if (lstSites.FocusedNode != null) { lstSites.FocusedNode.Expanded = false; }
                    break;
            }
        }
    }
}

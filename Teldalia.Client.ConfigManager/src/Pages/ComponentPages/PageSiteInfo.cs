/*
 * Edits a single Site through a PmodSiteInfo model. LoadData or LoadNewData attaches the model and
 * subscribes to its events. When the model raises SelectedObjectChanged, the page shows or hides
 * fields, binds the site, fills the lookup lists and sets the buttons. The Apply and Cancel
 * buttons, and leaving the page through Validating, lead into the model's save or cancel paths.
 * The model's finished events then refresh the bindings and may close the hosting popup form. The
 * page owns the attached model and disposes it in Uninitialize, both when it is disposed itself
 * and when a different model replaces the current one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Properties;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.SharedResources;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSiteInfo : ConfigPageBase
    {
        public PageSiteInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports true exactly while the model has unsaved changes. It needs a loaded model,
        /// because PresentationModel stays null until LoadData or LoadNewData runs.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }

        #region Member fields

        /// <summary>
        /// Null until LoadData or LoadNewData assigns it. Once assigned, this page subscribes to
        /// the model and disposes it in Uninitialize.
        /// </summary>
        private PmodSiteInfo pmodSiteInfo = null;

        /// <summary>
        /// When this list is empty, DoClosePage falls back to closing only while a new site is
        /// being added.
        /// </summary>
        private List<PageButton> pageButtonsForClosePage = new List<PageButton>();
        /// <summary>
        /// Set on each Apply or Cancel click, before the save or cancel starts. The finished
        /// handlers read it to decide whether to close the hosting form.
        /// </summary>
        private bool closePage = false;

        /// <summary>
        /// When false, Validating lets focus leave without prompting and without saving or
        /// discarding edits.
        /// </summary>
        private bool checkValidation = true;
        #endregion

        #region Public properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool PageButtonVisible
        {
            get { return this.pageButtons1.Visible; }
            set { this.pageButtons1.Visible = value; }
        }

        public PageButtonsType PageButtonsType
        {
            get { return this.pageButtons1.PageButtonsType; }
            set { this.pageButtons1.PageButtonsType = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<PageButton> PageButtonsForClosePage
        {
            get { return pageButtonsForClosePage; }
        }

        [DefaultValue(true)]
        public bool CheckValidation
        {
            get { return checkValidation; }
            set { checkValidation = value; }
        }

        public PmodSiteInfo PresentationModel
        {
            get { return pmodSiteInfo; }
        }

        #endregion

        #region Data Role

        /// <summary>
        /// The binding source gets a one-item list holding the model's SelectedSite, so every bound
        /// editor edits that one object. This runs again after a cancel so that restored values
        /// show.
        /// </summary>
        private void InitDataBindingSource()
        {
            BindingList<Site> source = new BindingList<Site>();
            source.Add(this.PresentationModel.SelectedSite);
            this.SafeSetBindingListToBindingSource(this.siteBindingSource, source);

            // Timezones
            cboTimeZones.Properties.DataSource = this.PresentationModel.TimeZones;

            // Countries
            mruEditCountry.AddingMRUItem -= new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(mruEditCountry_AddingMRUItem);
            // Detaching around the refill keeps the cancel handler off these adds, and reattaching
            // afterwards leaves exactly one subscription. The same pattern repeats for states and
            // cities.
            this.mruEditCountry.Properties.Items.Clear();
            foreach (string s in PresentationModel.Countries)
            {
                this.mruEditCountry.Properties.Items.Add(s);
            }
            mruEditCountry.AddingMRUItem += new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(mruEditCountry_AddingMRUItem);

            // States
            mruEditState.AddingMRUItem -= new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(mruEditState_AddingMRUItem);
            this.mruEditState.Properties.Items.Clear();
            foreach (string s in PresentationModel.States)
            {
                this.mruEditState.Properties.Items.Add(s);
            }
            mruEditState.AddingMRUItem += new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(mruEditState_AddingMRUItem);

            // Cities
            mruEditCity.AddingMRUItem -= new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(mruEditCity_AddingMRUItem);
            this.mruEditCity.Properties.Items.Clear();
            foreach (string s in PresentationModel.Cities)
            {
                this.mruEditCity.Properties.Items.Add(s);
            }
            mruEditCity.AddingMRUItem += new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(mruEditCity_AddingMRUItem);
        }
        #endregion

        #region TreeView Role

        /// <summary>
        /// Limits the group picker to custom and top-level site group nodes. It also hides the root
        /// and turns off expand on double-click, so a click only picks a node.
        /// </summary>
        private void InitTreeViewPage()
        {
            pageTreeView.TreeList.FilterSettings.ShowMatchChildren = false;
            pageTreeView.TreeList.FilterSettings.PreserveTreeStructure = false;
            pageTreeView.TreeList.AllowedFocusTypes.Clear();
            pageTreeView.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>()
            {
                TeldaliaNodeType.CustomGroup
                ,TeldaliaNodeType.TopSiteGroup
            });

            pageTreeView.TreeList.AllowedDisplayTypes.Clear();
            pageTreeView.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>()
            {
                TeldaliaNodeType.CustomGroup
                ,TeldaliaNodeType.TopSiteGroup
            });

            pageTreeView.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;

            pageTreeView.TreeList.OptionsView.ShowRoot = false;
        }
        #endregion

        #region Data & TreeView, DataBindingSource, Validation, Loading, Cancel, Save Role

        /// <summary>
        /// Subscribes to eight model events and registers the site binding source. Uninitialize
        /// must undo the same eight subscriptions, or the old model would keep calling into this
        /// page.
        /// </summary>
        private void Initialize()
        {
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new System.EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new System.EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new System.EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.PropertyChanged += new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
            this.PresentationModel.CustomGroupChanged += new System.EventHandler(PresentationModel_CustomGroupChanged);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            this.AddBindingSourceInstance<Site>(this.siteBindingSource);
        }

        /// <summary>
        /// Besides unsubscribing, this disposes the model. A model passed into LoadData is
        /// therefore owned by this page from then on.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new System.EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new System.EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new System.EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.PropertyChanged -= new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
                this.PresentationModel.CustomGroupChanged -= new System.EventHandler(PresentationModel_CustomGroupChanged);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.PresentationModel.Dispose();
            }
            this.RemoveBindingSourceInstance<Site>();
            this.RemoveBindingSourceInstance<PmodSiteInfo>();
        }

        /// <summary>
        /// Called from Dispose before the designer components are disposed, so the model is
        /// detached while the controls still exist.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// Model events may arrive off the UI thread. This re-invokes itself through Invoke so the
        /// buttons are only changed on the thread that owns the page.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callback, enableApply, enableCancel);
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Shows the selected group's name in the popup editor, or clears the editor when the site
        /// has no group.
        /// </summary>
        private void UpdateSiteGroupData()
        {
            if (this.PresentationModel.SelectedSiteGroup == null)
            {
                popupEditSiteGroup.EditValue = null;
            }
            else
            {
                popupEditSiteGroup.EditValue = this.PresentationModel.SelectedSiteGroup.Name;
            }

        }

        /// <summary>
        /// Resets the text length limits and the tab order of the contact and phone fields each
        /// time a site is selected.
        /// </summary>
        private void InitControlsRange()
        {
            this.mruEditCountry.Properties.MaxLength = 50;
            this.mruEditState.Properties.MaxLength = 50;
            this.mruEditCity.Properties.MaxLength = 50;
            this.txtName.Properties.MaxLength = 50;
            this.txtFirePhone.Properties.MaxLength = 20;
            this.txtPolicePhone.Properties.MaxLength = 20;
            this.txtPhone.Properties.MaxLength = 20;
            this.txtCompany.Properties.MaxLength = 50;
            this.txtPrimaryContact.Properties.MaxLength = 100;
            this.txtPrimaryContact.TabIndex = 4;
            this.txtSecondaryContact.TabIndex = 5;
            this.txtPhone.TabIndex = 6;
            this.txtSecondaryContact.Properties.MaxLength = 100;
            this.memoAddress.Properties.MaxLength = 250;
        }

        /// <summary>
        /// With a configured list, only the listed buttons close the page. Example: a list of
        /// {Apply} closes on Apply but not on Cancel. With an empty list, both buttons close the
        /// page only while adding a new site.
        /// </summary>
        private bool DoClosePage(PageButton buttonType)
        {
            if (pageButtonsForClosePage.Count > 0)
            {
                if (pageButtonsForClosePage.Contains(buttonType) == true)
                {
                    return true;
                }
            }
            else
            {
                if (this.PresentationModel.IsAddingNew == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing when there is nothing to save or the model's validation fails. A new site
        /// is committed with EndNew, and an existing one with SaveChanges.
        /// </summary>
        private void SaveChanges()
        {
            if (this.PresentationModel.IsUnsavedChanges == false)
                return;

            if (this.PresentationModel.IsSaveOK() == false)
                return;

            if (this.PresentationModel.IsAddingNew == true)
            {
                this.PresentationModel.EndNew();
            }
            else
            {
                this.PresentationModel.SaveChanges();
            }
        }

        /// <summary>
        /// A new site is dropped with CancelNew. An existing site has its edits reverted with
        /// CancelChanges.
        /// </summary>
        private void CancelChanges()
        {
            if (this.PresentationModel.IsUnsavedChanges == false)
                return;

            if (this.PresentationModel.IsAddingNew == true)
            {
                this.PresentationModel.CancelNew();
            }
            else
            {
                this.PresentationModel.CancelChanges();
            }
        }

        /// <summary>
        /// There are three cases. With no model, the given one is attached. With a different model,
        /// the old one is detached and disposed before the new one is attached. With the same
        /// model, a reload of the same site ID is skipped while unsaved changes exist, which keeps
        /// the user's pending edits.
        /// </summary>
        public void LoadData(PmodSiteInfo model, Site site)
        {
            if (this.PresentationModel == null)
            {
                this.pmodSiteInfo = model;
                Initialize();
            }
            else if (this.PresentationModel != model)
            {
                Uninitialize();
                this.pmodSiteInfo = model;
                Initialize();
            }
            else
            {
                if (this.PresentationModel.IsUnsavedChanges
                        && this.PresentationModel.SelectedSite.ID == site.ID)
                {
                    return;
                }
            }

            this.PresentationModel.LoadData(site);
        }

        /// <summary>
        /// Wraps the config manager model in a new PmodSiteInfo only the first time. After that,
        /// the existing model is reused, even when a different config manager model is passed in.
        /// </summary>
        public void LoadData(PmodConfigManager model, Site site)
        {
            if (this.PresentationModel == null)
            {
                LoadData(new PmodSiteInfo(model), site);
            }
            else
            {
                LoadData(this.PresentationModel, site);
            }
        }

        /// <summary>
        /// Attaches a model only if none exists, then starts a new site in the given group through
        /// AddNew.
        /// </summary>
        public void LoadNewData(PmodConfigManager model, CustomGroup siteGroup)
        {
            if (this.PresentationModel == null)
            {
                this.pmodSiteInfo = new PmodSiteInfo(model);
                Initialize();
            }
            this.PresentationModel.AddNew(siteGroup);
        }

        #endregion

        #region PresentationModel Events

        /// <summary>
        /// Only the first message in the list is shown, with this page as the owner of the message
        /// box.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_CustomGroupChanged(object sender, EventArgs e)
        {
            this.UpdateSiteGroupData();
        }

        /// <summary>
        /// Buttons are enabled here only for SelectedCountry changes, and only while the model
        /// reports unsaved edits.
        /// </summary>
        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.PresentationModel.IsUnsavedChanges == false)
                return;

            if (e.PropertyName == "SelectedCountry")
            {
                ChangeButtonStatus(true, true);
            }
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Re-posts itself to the UI thread and returns, so the rest of the handler runs only
            // on that thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            // The binding sources are settled first, so that step happens whether the page then
            // closes or stays open.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();

            // When closing, the hosting popup form, if there is one, receives OK and the saved
            // site as its result. The page then disposes itself and returns before touching the
            // buttons.
            if (closePage == true)
            {
                IPopupForm form = this.FindForm() as IPopupForm;
                if (form != null)
                {
                    form.DialogResult = DialogResult.OK;
                    form.DialogValue = this.PresentationModel.SelectedSite;
                }
                Dispose();
                return;
            }


            ChangeButtonStatus(false, false);
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            // Rebinds the reverted site and refreshes the group text before any close, so a page
            // that stays open shows the restored values.
            InitDataBindingSource();
            UpdateSiteGroupData();

            if (closePage == true)
            {
                IPopupForm form = this.FindForm() as IPopupForm;
                if (form != null)
                {
                    form.DialogResult = DialogResult.Cancel;
                }

                Dispose();
                return;
            }
            ChangeButtonStatus(false, false);
        }

        private void PresentationModel_EditableDataChanged(object sender, System.EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Site site = (Site)selectedObject;

            // Asset fields appear only when the model's capability supports asset history and the
            // general setting also enables it.
            bool isAssetInformation = this.PresentationModel.Capability.IsSupportAssetHistory && this.PresentationModel.DataModel.SystemSettings.General_UseAssetHistory;
            lblGroup.Text = OEMResourcesEx.GetString("SiteGroup", lblGroup.Text);
            lblOwned.Visible = isAssetInformation;
            txtOwned.Visible = isAssetInformation;
            lblMaintenance.Visible = isAssetInformation;
            txtMaintenance.Visible = isAssetInformation;
            lblOpened.Visible = isAssetInformation;
            dtOpened.Visible = isAssetInformation;
            lblNote1.Visible = isAssetInformation;
            txtNote1.Visible = isAssetInformation;
            lblNote2.Visible = isAssetInformation;
            txtNote2.Visible = isAssetInformation;
            lblDescription.Visible = isAssetInformation;
            memoDesc.Visible = isAssetInformation;

            // Load Optional CustomField
            List<string> optionalSiteInfo = this.PresentationModel.DataModel.SystemSettings.Config_SiteInformations;

            // This runs after the asset flags are applied, so a non-null list overrides them for
            // every tagged control in the two panels. Example: a list holding only "Phone" shows
            // lblPhone and txtPhone but hides txtOwned, even with asset information on. Untagged
            // controls such as the section labels keep their visibility. A null list leaves the
            // asset flags alone.
            if (optionalSiteInfo != null)
            {
                foreach (Control control in tableLayoutPanel4.Controls)
                {
                    if (control.Tag != null)
                    {
                        control.Visible = optionalSiteInfo.Contains(control.Tag.ToString());
                    }
                }
                foreach (Control control in tableLayoutPanel5.Controls)
                {
                    if (control.Tag != null)
                    {
                        control.Visible = optionalSiteInfo.Contains(control.Tag.ToString());
                    }
                }
            }

            // The order here is limits, then binding and lookup lists, then tree settings, then
            // group text.
            this.InitControlsRange();
            this.InitDataBindingSource();
            this.InitTreeViewPage();

            this.UpdateSiteGroupData();

            // A freshly added site starts with Apply and Cancel enabled. An existing site starts
            // with both disabled until the model reports an edit.
            if (this.PresentationModel.IsAddingNew == false)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Event controls the working flow

        /// <summary>
        /// Runs when focus leaves the page. It returns early with no model, with no unsaved edits,
        /// or when CheckValidation is off.
        /// </summary>
        private void PageSiteInfo_Validating(object sender, CancelEventArgs e)
        {
            if (this.PresentationModel == null)
                return;

            if (this.PresentationModel.IsUnsavedChanges == false)
                return;

            if (this.checkValidation == false)
            {
                return;
            }

            // A new site skips the prompt and keeps the result No. Leaving the page during an add
            // therefore discards the new site through CancelNew.
            CustomDialogResult result = CustomDialogResult.No;
            if (this.PresentationModel.IsAddingNew == false)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // A failed validation after Yes cancels the focus change, so the user stays on
                    // the page to fix the input.
                    if (this.PresentationModel.IsSaveOK() == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // A failed validation returns before closePage is set, so a rejected Apply
                    // never marks the page for closing.
                    if (this.PresentationModel.IsSaveOK() == false)
                        return;
                    // closePage has to be set before SaveChanges, because the SaveChangesFinished
                    // handler reads it.
                    closePage = DoClosePage(e.ClickedButtonType);
                    this.SaveChanges();
                    break;
                case PageButton.Cancel:
                    this.closePage = DoClosePage(e.ClickedButtonType);
                    this.CancelChanges();
                    break;
            }
        }
        #endregion


        private void popupEditSiteGroup_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // With no focused node, the editor's value is left as it is.
            if (pageTreeView.TreeList.FocusedNode == null)
                return;

            // Only a custom group yields a name and an ID. Other focusable nodes, such as a top
            // site group, clear the text and set the group ID to 0.
            if (pageTreeView.TreeList.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.CustomGroup)
            {
                CustomGroup group = (CustomGroup)pageTreeView.TreeList.FocusedTeldaliaTreeNode;

                e.Value = group.Name;
                this.PresentationModel.SelectedSiteGroupID = group.ID;
            }
            else
            {
                e.Value = "";
                this.PresentationModel.SelectedSiteGroupID = 0;
            }
        }

        private void popupEditSiteGroup_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Removing the handler before adding it keeps exactly one subscription across repeated
            // popups. The tree is rebuilt from the model's site group view and fully expanded each
            // time.
            pageTreeView.TreeList.TreeNodeClicked -= new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(TreeList_TreeNodeClicked);
            pageTreeView.TreeList.TreeData = this.PresentationModel.SiteGroupView;
            pageTreeView.TreeList.ExpandAll();

            if (this.PresentationModel.SelectedSiteGroup != null)
            {
                pageTreeView.TreeList.FocusNodeByData(this.PresentationModel.SelectedSiteGroup);
            }
            pageTreeView.TreeList.TreeNodeClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(TreeList_TreeNodeClicked);

            // The popup matches the editor's width and is fixed at 400 pixels tall.
            popupControlSiteGroup.Size = new Size(popupEditSiteGroup.Size.Width, 400);
        }

        /// <summary>
        /// A click on a node closes the popup, and closing it triggers QueryResultValue to read the
        /// focused node.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            popupEditSiteGroup.ClosePopup();
        }

        /// <summary>
        /// Cancelling every add keeps values the user types out of the drop-down, so the list only
        /// ever holds the model's countries. The state and city handlers below do the same.
        /// </summary>
        private void mruEditCountry_AddingMRUItem(object sender, DevExpress.XtraEditors.Controls.AddingMRUItemEventArgs e)
        {
            e.Cancel = true;
        }

        private void mruEditState_AddingMRUItem(object sender, DevExpress.XtraEditors.Controls.AddingMRUItemEventArgs e)
        {
            e.Cancel = true;
        }

        private void mruEditCity_AddingMRUItem(object sender, DevExpress.XtraEditors.Controls.AddingMRUItemEventArgs e)
        {
            e.Cancel = true;
        }

    }
}

/*
 * Edits one CustomGroup through a PmodCustomGroup presentation model that the page owns once it is
 * attached. LoadData or LoadNewData attaches the model and subscribes to its events; the model's
 * SelectedObjectChanged then rebinds the one-item binding source, sets the type radio group, the
 * button state and the parent text. The Apply and Cancel buttons and the Validating prompt route
 * through SaveChanges or CancelChanges, and the model's finished events either close the host
 * popup form or leave the page open with both buttons disabled. The parent picker fills a tree
 * from GroupView, hides the edited group under its current parent, and writes the chosen parent
 * back when the popup closes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageCustomGroup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Buttons that close the page after their action completes. When this list is empty,
        /// DoClosePage falls back to closing only while a new group is being added.
        /// </summary>
        List<PageButton> pageButtonsForClosePage = new List<PageButton>();
        PmodCustomGroup pmodNewCustomGroup;
        /// <summary>
        /// Set by pageButtons1_ButtonClick before the save or cancel starts, and read later by the
        /// finished handlers to choose between closing the page and staying open.
        /// </summary>
        bool closePage = false;
        /// <summary>
        /// When false, the Validating handler skips the save prompt entirely.
        /// </summary>
        bool checkValidation = true;
        public PageCustomGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mirrors the model's unsaved-changes flag, so a model must already be loaded when this is
        /// read.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool PageButtonVisible
        {
            get { return pageButtons1.Visible; }
            set { pageButtons1.Visible = value; }
        }

        public PageButtonsType PageButtonsType
        {
            get { return pageButtons1.PageButtonsType; }
            set { pageButtons1.PageButtonsType = value; }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        /// <summary>
        /// Null until LoadData or LoadNewData supplies a model.
        /// </summary>
        public PmodCustomGroup PresentationModel
        {
            get
            {
                return pmodNewCustomGroup;
            }
        }

        /// <summary>
        /// Wraps the single selected group in a one-item list, so txtGroupName's binding to Name
        /// edits that object directly. It is called again after selection changes and after a
        /// cancel, so the binding follows whichever object the model currently holds.
        /// </summary>
        private void InitDataBindingSource()
        {
            SafeSetBindingListToBindingSource(customGroupBindingSource, new BindingList<CustomGroup>() { PresentationModel.SelectedCustomGroup });
        }

        /// <summary>
        /// Runs only when the model field has just been set, so each model gets one set of
        /// handlers. It must be balanced by Uninitialize.
        /// </summary>
        private void Initialize()
        {
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            PresentationModel.CustomGroupChanged += PresentationModel_CustomGroupChanged;

            AddBindingSourceInstance<CustomGroup>(customGroupBindingSource);
        }

        /// <summary>
        /// Detaches every handler that Initialize added and disposes the model. When LoadData
        /// switches to a different model, the old one is therefore disposed even though the caller
        /// supplied it. The binding source registration is removed even when no model is attached.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.CustomGroupChanged -= PresentationModel_CustomGroupChanged;

                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<CustomGroup>();
        }

        /// <summary>
        /// Called from the designer's Dispose before the components are disposed. It sets
        /// ControlDisposing first, then releases the model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// Model events may be raised off the UI thread, so the call is re-posted to the control's
        /// thread with the same arguments before the buttons are touched.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback cb = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(cb, new object[] { enableApply, enableCancel });
                return;
            }
            
            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        private void InitControlsRange()
        {
            this.txtGroupName.Properties.MaxLength = 50;
           
        }

        /// <summary>
        /// New groups are committed with EndNew and existing ones with SaveChanges. The page's
        /// follow-up work, such as closing or disabling buttons, happens in
        /// PresentationModel_SaveChangesFinished rather than here.
        /// </summary>
        private void SaveChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
                return;
            }

            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Mirrors SaveChanges: CancelNew discards a group that is still being added, and
        /// CancelChanges reverts an existing one.
        /// </summary>
        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
                return;
            }

            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// For example, with the list {Apply}, Apply returns true and Cancel returns false even for
        /// a new group. With an empty list, either button returns true only while IsAddingNew is
        /// set.
        /// </summary>
        private bool DoClosePage(PageButton buttonType)
        {
            if (pageButtonsForClosePage.Count > 0)
            {
                if (pageButtonsForClosePage.Contains(buttonType))
                {
                    return true;
                }
            }
            else if (PresentationModel.IsAddingNew)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the parent's name in the picker editor, and clears it when there is no parent.
        /// </summary>
        private void UpdateGroupData()
        {
            if (PresentationModel.SelectedParent == null)
            {
                this.popupEditGroup.EditValue = null;
            }
            else
            {
                this.popupEditGroup.EditValue = PresentationModel.SelectedParent.Name;
            }
        }

        #region IConfigPage 成员

        /// <summary>
        /// Covers three cases: first load attaches the model; a different model replaces and
        /// disposes the old one; the same model with unsaved edits to the same group ID returns
        /// early, so reloading that group keeps the pending edits. Every other case reloads the
        /// model.
        /// </summary>
        public void LoadData(PmodCustomGroup model, CustomGroup customGroup)
        {
            if (PresentationModel == null)
            {
                pmodNewCustomGroup = model;

                Initialize();
            }
            else if (PresentationModel != model)
            {
                Uninitialize();

                pmodNewCustomGroup = model;

                Initialize();
            }
            else if (PresentationModel.IsUnsavedChanges && PresentationModel.SelectedCustomGroup.ID == customGroup.ID)
            {
                return;
            }

            PresentationModel.LoadData(customGroup);

            // Site groups never show the type selector. This runs after the model loads because
            // SelectedObjectChanged sets its visibility again from the settings.
            if (customGroup.GroupType == CustomGroupType.SiteGroup)
            {
                this.radioGroupGroupType.Visible = false;
            }
        }

        /// <summary>
        /// The PmodConfigManager is only used to build the presentation model on first load. Later
        /// calls ignore it and reuse the existing PmodCustomGroup.
        /// </summary>
        public void LoadData(PmodConfigManager model, CustomGroup customGroup)
        {
            if (PresentationModel == null)
            {
                LoadData(new PmodCustomGroup(model), customGroup);
            }
            else
            {
                LoadData(PresentationModel, customGroup);
            }
        }

        /// <summary>
        /// A model is created only if none exists; an existing one is reused for AddNew. As in
        /// LoadData, the radio group is hidden after the model call for SmartPolice nodes.
        /// </summary>
        public void LoadNewData(PmodConfigManager model, CustomGroup parent, TeldaliaNodeType nodeType)
        {
            if (PresentationModel == null)
            {
                pmodNewCustomGroup = new PmodCustomGroup(model);

                Initialize();
            }

            PresentationModel.AddNew(parent, nodeType);

            if (nodeType == TeldaliaNodeType.SmartPolice)
            {
                this.radioGroupGroupType.Visible = false;
            }
        }

        #endregion

        #region Events of PmodNewCustomGroup
        /// <summary>
        /// The bound edits are ended and reset first. If closePage is set, the host popup form
        /// receives OK and the saved group as its value, and the page disposes itself. Otherwise
        /// both buttons are disabled and focus moves to the next tab stop after the button strip,
        /// wrapping if needed.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            EndEditBindingSources();
            ResetEditBindingSources();

            if (closePage)
            {
                IPopupForm parent = this.FindForm() as IPopupForm;
                if (parent != null)
                {
                    parent.DialogResult = DialogResult.OK;
                    parent.DialogValue = PresentationModel.SelectedCustomGroup;
                }

                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
                Focus();
                SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Rebinding and refreshing the parent text run first, because the cancel may have replaced
        /// or reverted the selected group. If the control is already being disposed, the handler
        /// stops before touching buttons or focus.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            InitDataBindingSource();
            UpdateGroupData();

            if (Disposing)
            {
                return;
            }

            // When the page is to close, it reports Cancel to the parent popup. Otherwise the
            // page stays open with both buttons disabled.
            if (closePage)
            {
                IPopupForm parent = this.FindForm() as IPopupForm;
                if (parent != null)
                {
                    parent.DialogResult = DialogResult.Cancel;
                }

                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
                Focus();
                SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CustomGroupChanged(object sender, EventArgs e)
        {
            UpdateGroupData();
        }

        /// <summary>
        /// Only the first message is shown, so at least one entry is expected in e.Messages.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            Client.Shared.EventHandlers.MessageInformation baseMessage = e.Messages[0];
            baseMessage.ShowMessageBox(this);
        }

        /// <summary>
        /// Runs for both loaded and newly added groups. A loaded group starts with both buttons
        /// disabled until an edit occurs, while a new group starts with them enabled so it can be
        /// applied or discarded at once.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            CustomGroup group = (CustomGroup)selectedObject;

            InitControlsRange();
            InitDataBindingSource();

            this.radioGroupGroupType.Visible = PresentationModel.DataModel.SystemSettings.General_UseSmartPolice;

            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }

            // The handler is detached while the index is set in code, so loading a group does not
            // write GroupType back into it. The index is GroupType minus one; the reverse mapping
            // in radioGroupGroupType_SelectedIndexChanged treats index 0 as CustomGroup and any
            // other index as SmartPolice.
            this.radioGroupGroupType.SelectedIndexChanged -= radioGroupGroupType_SelectedIndexChanged;
            this.radioGroupGroupType.SelectedIndex = (int)group.GroupType - 1;
            this.radioGroupGroupType.SelectedIndexChanged += radioGroupGroupType_SelectedIndexChanged;

            UpdateGroupData();
        }

        /// <summary>
        /// Any edit in the model enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);

        }

        /// <summary>
        /// Only the first validation error is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<Client.Shared.EventHandlers.ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Nothing happens without a model, without unsaved changes, or when CheckValidation is
        /// off. Only existing groups are asked Yes/No/Cancel; a new group keeps the default No and
        /// is discarded through CancelChanges. Both Cancel and a failed IsSaveOK set e.Cancel,
        /// which keeps focus on the page.
        /// </summary>
        private void PageNewCustomGroup_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null ||
                !PresentationModel.IsUnsavedChanges || !CheckValidation)
            {
                return;
            }

            CustomDialogResult cdr = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                cdr = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (cdr)
            {
                case CustomDialogResult.Yes:
                    if (!PresentationModel.IsSaveOK())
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

        /// <summary>
        /// If IsSaveOK fails, the handler returns before closePage is touched. Otherwise closePage
        /// is set before the save or cancel starts, because the finished handlers read it.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                    {
                        return;
                    }
                    closePage = DoClosePage(e.ClickedButtonType);
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    closePage = DoClosePage(e.ClickedButtonType);
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Ignored when no group is selected; otherwise the selected index is mapped back to a
        /// group type.
        /// </summary>
        private void radioGroupGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PresentationModel.SelectedCustomGroup == null)
            {
                return;
            }

            PresentationModel.SelectedCustomGroup.GroupType = (radioGroupGroupType.SelectedIndex == 0)? CustomGroupType.CustomGroup : CustomGroupType.SmartPolice;
        }

        /// <summary>
        /// Writes the chosen parent into the model as the popup closes. A node that is not a
        /// CustomGroup clears the text and sets ParentCustomGroupID to 0, which the picker uses
        /// to mean no parent. A null focused node leaves both the text and the parent unchanged.
        /// </summary>
        private void popupEditGroup_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (this.pageTreeView.TreeList.FocusedNode == null)
            {
                return;
            }

            if (this.pageTreeView.TreeList.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.CustomGroup)
            {
                CustomGroup group = (CustomGroup)this.pageTreeView.TreeList.FocusedTeldaliaTreeNode;
                e.Value = group.Name;

                this.PresentationModel.SelectedCustomGroup.ParentCustomGroupID = group.ID;
            }
            else
            {
                e.Value = "";
                this.PresentationModel.SelectedCustomGroup.ParentCustomGroupID = 0;
            }
           
        }

        /// <summary>
        /// The child-node handler is removed and then added again, so it stays attached exactly
        /// once however often the popup opens. TreeNodeClicked is attached only after the tree is
        /// filled, expanded and focused on the current parent. The popup takes the editor's width
        /// and a height of 400.
        /// </summary>
        private void popupEditGroup_QueryPopUp(object sender, CancelEventArgs e)
        {
            this.pageTreeView.TreeList.TreeNodeClicked -= TreeList_TreeNodeClicked;
            this.pageTreeView.TreeList.VirtualTreeGetChildNodes -= TreeList_VirtualTreeGetChildNodes;
            this.pageTreeView.TreeList.VirtualTreeGetChildNodes += TreeList_VirtualTreeGetChildNodes;

            this.pageTreeView.TreeList.TreeData = PresentationModel.GroupView;
            this.pageTreeView.TreeList.ExpandAll();

            if (PresentationModel.SelectedParent != null)
            {
                this.pageTreeView.TreeList.FocusNodeByData(PresentationModel.SelectedParent);
            }
            
            this.pageTreeView.TreeList.TreeNodeClicked += TreeList_TreeNodeClicked;

            this.popupControlGroup.Size = new Size(this.popupEditGroup.Size.Width, 400);
        }

        /// <summary>
        /// Hides the edited group from the children of its current parent. For example, when
        /// editing group 7 under parent 3, child 7 is removed from node 3's children. The loop
        /// stops after the first match, and other nodes are left untouched.
        /// </summary>
        private void TreeList_VirtualTreeGetChildNodes(object sender, DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo e)
        {
            var parent = e.Node as CustomGroup;
            if (parent == null || PresentationModel.SelectedCustomGroup.ParentCustomGroup == null || e.Children == null
                || PresentationModel.SelectedCustomGroup.ParentCustomGroup.ID != parent.ID)
            {
                return;
            }

            for (int i = 0; i < e.Children.Count; i++)
            {
                var child = e.Children[i] as CustomGroup;
                if (child != null && child.ID == PresentationModel.SelectedCustomGroup.ID)
                {
                    e.Children.Remove(child);
                    return;
                }
            }

        }

        /// <summary>
        /// Any click closes the popup, which runs popupEditGroup_QueryResultValue to apply the
        /// focused node.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            this.popupEditGroup.ClosePopup();
        }


    }
}

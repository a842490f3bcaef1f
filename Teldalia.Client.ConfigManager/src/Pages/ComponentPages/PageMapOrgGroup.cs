/*
 * Edits one link between a map and a custom group through a PmodMapOrgGroup presentation model.
 * LoadData or LoadNewData creates the model on first use and subscribes this page to its events.
 * The two popup editors open modal search forms, and each choice is written into the model's
 * SelectedMapOrgGroup. Apply and Cancel go to EndNew/SaveChanges or CancelNew/CancelChanges,
 * depending on IsAddingNew. The model's finished events then reset the binding sources and either
 * close the hosting popup (adding a new record) or disable the buttons (editing). Handlers that
 * may run off the UI thread re-enter themselves through Invoke, and Dispose unhooks the model
 * before releasing components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageMapOrgGroup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Null until Initialize runs; every later use of PresentationModel assumes LoadData or
        /// LoadNewData has been called first.
        /// </summary>
        private PmodMapOrgGroup pmodMapOrgGroup = null;
        /// <summary>
        /// Together with Current_OrgGroup, a snapshot of the record passed to LoadData; the Cancel
        /// button uses it to write the original map and group back into the model. LoadNewData does
        /// not set either field.
        /// </summary>
        private Map Current_Map = null;
        private CustomGroup Current_OrgGroup = null;

        public PageMapOrgGroup()
        {
            InitializeComponent();
        }

        #region update pages

        /// <summary>
        /// The snapshot is stored before the model is loaded. Initialize runs only when no model
        /// exists, so repeated loads reuse one model and do not subscribe the handlers twice.
        /// maporgGroup, its Map and its CustomGroup must be non-null, because PageTextDisplay
        /// dereferences both.
        /// </summary>
        public void LoadData(PmodConfigManager model, MapOrgGroup maporgGroup)
        {
            this.CurrentMap = maporgGroup.Map;
            this.CurrentOrgGroup = maporgGroup.CustomGroup;
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            this.PresentationModel.LoadData(maporgGroup);
            PageTextDisplay(maporgGroup);
        }

        /// <summary>
        /// Shows names only; the IDs and objects in the model are not touched here.
        /// </summary>
        private void PageTextDisplay(MapOrgGroup maporgGroup)
        {
            this.popupEditOrgGroup.EditValue = maporgGroup.CustomGroup.Name;
            this.popupContainerEditMap.EditValue = maporgGroup.Map.MapName;
        }

        /// <summary>
        /// With a parent, the parent's group is preset into the new record and the group editor is
        /// locked, so only the map can be chosen. If parent.CustomGroup is null, SetOrgGroupData
        /// clears the editor and the editor is still locked. Without a parent, the user picks both.
        /// The new record's MapOrgGroupID is set to 0 after AddNew.
        /// </summary>
        public void LoadNewData(PmodConfigManager model, MapOrgGroup parent)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            this.PresentationModel.AddNew(parent);
            if (parent != null)
            {
                SetOrgGroupData(parent.CustomGroup);
                this.popupEditOrgGroup.Enabled = false;
            }
            else
            {
                this.popupEditOrgGroup.Enabled = true;
            }

            this.PresentationModel.SelectedMapOrgGroup.MapOrgGroupID = 0;
        }

        #endregion

        #region Variables

        protected PmodMapOrgGroup PresentationModel
        {
            get
            {
                return this.pmodMapOrgGroup;
            }
            set
            {
                this.pmodMapOrgGroup = value;
            }
        }

        private Map CurrentMap
        {
            get
            {
                return Current_Map;
            }
            set
            {
                Current_Map = value;
            }
        }

        private CustomGroup CurrentOrgGroup
        {
            get
            {
                return Current_OrgGroup;
            }
            set
            {
                Current_OrgGroup = value;
            }
        }
        #endregion  

        #region Private Functions

        /// <summary>
        /// Subscribes exactly the six handlers that Uninitialize removes; any handler added here
        /// must also be removed there, or the model keeps this page alive.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodMapOrgGroup(model);
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);


        }

        /// <summary>
        /// Removing with freshly built delegates works because delegate equality compares target
        /// and method. PresentationModel is left pointing at the disposed model.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// ControlDisposing is set before Uninitialize, so the flag is already recorded while the
        /// model is being torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        private void InitDataBindingSource()
        {
        }

        /// <summary>
        /// Called from model events that may come from another thread. In that case it re-invokes
        /// itself synchronously on the UI thread with the same two flags, and only the UI-thread
        /// pass touches pageButtons1.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                base.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }


        /// <summary>
        /// Only the Glyph button (shown as "More...", Ctrl+M) opens the search; the Close button
        /// falls through. The chosen group is applied only on OK, and the popup form is disposed
        /// whatever the result.
        /// </summary>
        private void popupEditOrgGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) //Search
            {
                PopupForm pf = new PopupForm();
                PageCustomGroupPopup page = new PageCustomGroupPopup();
                page.InitConfigPage(this.PresentationModel.ConfigManager);

                pf.Text = Properties.Resources.SiteInformation;
                pf.LoadConfigPage(page);

                DialogResult dr = pf.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    SetOrgGroupData(page.SelectedCustomGroup);
                }
                pf.Dispose();
            }
        }

        /// <summary>
        /// On OK the map's ID and object are both stored in the model. SetMapData runs whatever the
        /// dialog result, so the editor always shows the map the model holds.
        /// </summary>
        private void popupContainerEditMap_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) //Search
            {
                PopupForm pf = new PopupForm();
                PageMapPopup page = new PageMapPopup();
                page.InitConfigPage(this.PresentationModel.ConfigManager);
                pf.LoadConfigPage(page);

                DialogResult dr = pf.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    this.PresentationModel.SelectedMapOrgGroup.MapID = page.SelectedMap.ID;
                    this.PresentationModel.SelectedMapOrgGroup.Map = page.SelectedMap;
                }
                SetMapData();
                pf.Dispose();
            }
        }

        /// <summary>
        /// A null group only clears the editor text; the model's CustomGroupID and CustomGroup keep
        /// their previous values.
        /// </summary>
        private void SetOrgGroupData(CustomGroup orggroup)
        {
            if (orggroup == null)
            {
                popupEditOrgGroup.EditValue = null;
                return;
            }
            popupEditOrgGroup.EditValue = orggroup.Name;
            this.PresentationModel.SelectedMapOrgGroup.CustomGroupID = orggroup.ID;
            this.PresentationModel.SelectedMapOrgGroup.CustomGroup = orggroup;
        }

        /// <summary>
        /// Reads the map back from the model, not from the popup, so it also works after a
        /// cancelled search.
        /// </summary>
        private void SetMapData()
        {
            Map map = this.PresentationModel.SelectedMapOrgGroup.Map;
            if (map == null)
            {
                popupContainerEditMap.EditValue = null;
                return;
            }

            popupContainerEditMap.EditValue = map.MapName;
        }

        #endregion

        #region Button Event

        /// <summary>
        /// Apply does nothing unless the model's IsSaveOK check passes. Cancel first reverts
        /// through the model. The LoadData snapshot is then restored only if both parts exist;
        /// after LoadNewData they are normally null, so nothing is restored.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK()) return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    if (CurrentOrgGroup == null || CurrentMap == null) return;
                    PreSelectObject();
                    break;
            }
        }

        /// <summary>
        /// Buttons are disabled first. The model then gets the original group and map objects and
        /// their IDs, and the editors are refreshed from the model's record.
        /// </summary>
        private void PreSelectObject()
        {
            ChangeButtonStatus(false, false);
            this.PresentationModel.SelectedMapOrgGroup.CustomGroup = CurrentOrgGroup;
            this.PresentationModel.SelectedMapOrgGroup.Map = CurrentMap;
            // The ID fields are copied from CurrentOrgGroup.ID and CurrentMap.ID, the same ID
            // properties used by SetOrgGroupData and the map popup.
            this.PresentationModel.SelectedMapOrgGroup.CustomGroupID = CurrentOrgGroup.ID;
            this.PresentationModel.SelectedMapOrgGroup.MapID = CurrentMap.ID;
            PageTextDisplay(this.PresentationModel.SelectedMapOrgGroup);
        }

        private void SaveChanges()
        {
            //We called EndNew() instead of SaveChanges() when we are adding new object

            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
            }
            else
            {
                PresentationModel.SaveChanges();
            }
        }

        /// <summary>
        /// Mirrors SaveChanges: a record being added is discarded with CancelNew; an existing one
        /// is reverted with CancelChanges.
        /// </summary>
        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
            }
            else
            {
                PresentationModel.CancelChanges();
            }
        }

        #endregion Button Event

        #region Presentation Model Event

        /// <summary>
        /// Shows only the first error, so errorList must hold at least one entry.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            Client.Shared.Forms.CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Binding sources are cancelled and reset even when the control is already disposing. When
        /// adding, the host popup's result is set to Cancel and the page disposes itself; when
        /// editing, the buttons are disabled and the page takes focus.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                base.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();

                if (Disposing) return;

                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm popupForm = this.FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.Cancel;
                    }
                    Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                    this.Focus();
                }
            }
        }

        /// <summary>
        /// Any edit reported by the model enables both Apply and Cancel; the call is marshalled
        /// inside ChangeButtonStatus.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// After adding, the hosting popup receives OK and the saved SelectedMapOrgGroup as its
        /// DialogValue before the page disposes itself. After editing, the page stays open with the
        /// buttons disabled.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                base.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                EndEditBindingSources();
                ResetEditBindingSources();

                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm popupForm = this.FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.OK;
                        popupForm.DialogValue = this.PresentationModel.SelectedMapOrgGroup;
                    }
                    Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                    this.Focus();
                }
            }
        }

        /// <summary>
        /// Only the first message is shown, so Messages must not be empty.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// When the model is adding a record, both buttons are enabled at once, so the new record
        /// can be applied or cancelled before any edit is made.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        #endregion  Presentation Model Event

        #region Page Event

        private void txtGroupName_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void txtGroupName_EditValueChanged_1(object sender, EventArgs e)
        {
        }

        #endregion Event

        #region Dispose

        /// <summary>
        /// BeforeDisposeComponents runs before the components are disposed, so the model's handlers
        /// are detached and the model is disposed before the controls go away.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion Dispose
    }
}

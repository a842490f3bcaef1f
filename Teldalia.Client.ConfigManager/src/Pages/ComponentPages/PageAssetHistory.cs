/*
 * Shows the asset history rows of one entity in a tree list and lets the user edit and save them
 * through a PmodAssetHistory model. LoadData creates the model on its first call, subscribes to
 * its events and loads the entity. The model's SelectedObjectChanged event then fills the
 * change-type lookup and binds the list to SiteAssetHistorys. Edits raise EditableDataChanged,
 * which enables Apply and Cancel. Apply and the page's Validating handler both check IsSaveOK
 * before SaveChanges, and the save and cancel finish events disable the buttons again. Disposing
 * the page detaches every model handler through BeforeDisposeComponents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Client.Shared.Pages;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageAssetHistory : ConfigPageBase
    {
        /// <summary>
        /// Stays null until the first LoadData call, so Uninitialize and the Validating handler
        /// check it before use; the device button handler reads this field directly rather than the
        /// property.
        /// </summary>
        private PmodAssetHistory pmodAssetHistory;

        #region Constructor

        public PageAssetHistory()
        {
            InitializeComponent();

            // The hints are set here because the navigator buttons exist only after
            // InitializeComponent has run.
            controlNavigator1.Buttons.Append.Hint = Properties.Resources.Navigator_Append;
            controlNavigator1.Buttons.CancelEdit.Hint = Properties.Resources.Navigator_CancelEdit;
            controlNavigator1.Buttons.Edit.Hint = Properties.Resources.Navigator_Edit;
            controlNavigator1.Buttons.EndEdit.Hint = Properties.Resources.Navigator_EndEdit;
            controlNavigator1.Buttons.Remove.Hint = Properties.Resources.Navigator_Remove;
        }

        #endregion

        #region Properties

        protected override bool RecurrenceTabStop
        {
            get { return base.RecurrenceTabStop; }
        }

        /// <summary>
        /// Backs the same field as pmodAssetHistory, so setting either one changes both.
        /// </summary>
        protected PmodAssetHistory PresentationModel
        {
            get { return pmodAssetHistory; }
            set { pmodAssetHistory = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called from Dispose before the components are disposed, for both disposing values.
        /// Setting ControlDisposing first makes lstAssetHistorys_BeforeFocusNode skip validation
        /// while the list is torn down; Uninitialize then detaches the model handlers.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            Uninitialize();
        }
        /// <summary>
        /// ForceInitialize makes sure the tree list is set up before the data source is assigned;
        /// rerun whenever the model reports SiteAssetHistorysChanged.
        /// </summary>
        private void UpdateHistoryItems()
        {
            lstAssetHistorys.ForceInitialize();
            lstAssetHistorys.DataSource = this.PresentationModel.SiteAssetHistorys;
            lstAssetHistorys.CustomRefreshDataSource(false);
        }
        /// <summary>
        /// Each lookup entry pairs a resource text with an AssetChangeTypeEnum value. The editor
        /// matches the cell value against Tag and shows DisplayText, so a row holding
        /// AssetChangeTypeEnum.Destroy shows the Destroy resource text. The list is rebuilt every
        /// time the selected object changes.
        /// </summary>
        private void InitDataBindingSource()
        {
            SortedBindingList<GenericListItem> list = new SortedBindingList<GenericListItem>();
            list.Add(new GenericListItem(Properties.Resources.Install, AssetChangeTypeEnum.Install));
            list.Add(new GenericListItem(Properties.Resources.Remove, AssetChangeTypeEnum.Remove));
            list.Add(new GenericListItem(Properties.Resources.Destroy, AssetChangeTypeEnum.Destroy));

            repItemLookUpEditChangeType.DataSource = list;

            UpdateHistoryItems();
        }

        /// <summary>
        /// Runs once per page, because LoadData calls it only while the model is null; the seven
        /// handlers subscribed here must match the seven removed in Uninitialize.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodAssetHistory(model);
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.SiteAssetHistorysChanged += new EventHandler(PresentationModel_SiteAssetHistorysChanged);

            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }

        /// <summary>
        /// Returns early if LoadData never ran. Removing with new delegate instances works because
        /// delegates compare equal when target and method match.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel == null)
                return;

            this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.SiteAssetHistorysChanged -= new EventHandler(PresentationModel_SiteAssetHistorysChanged);

            this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }

        /// <summary>
        /// Model events may arrive off the UI thread, so the call is re-posted through Invoke
        /// before the buttons are touched.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
                return;
            }

            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }
        /// <summary>
        /// Freshly loaded data has no edits, so both Apply and Cancel start disabled.
        /// </summary>
        private void InitPageData()
        {
            InitDataBindingSource();

            repItemTextEditDescription.MaxLength = 80;
            ChangeButtonStatus(false, false);
        }

        #endregion

        #region Public Methods

        #region Action Methods

        /// <summary>
        /// Both callers run IsSaveOK before reaching this.
        /// </summary>
        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }
        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Checks one row only; column error markers are cleared on success and left as they are on
        /// failure.
        /// </summary>
        private bool IsSaveOK(AssetHistory item)
        {
            if (this.PresentationModel.IsSaveOK(item))
            {
                lstAssetHistorys.ClearColumnErrors();
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Public entry point. On later calls the model argument is ignored and the existing model
        /// is reused for the new entity.
        /// </summary>
        public void LoadData(PmodConfigManager model, TeldaliaBase entity)
        {
            if (PresentationModel == null)
                this.Initialize(model);

            PresentationModel.Load(entity);
        }

        #endregion

        #region Events

        #region PresentationModel Events

        /// <summary>
        /// Only the date and device properties are mapped to columns; errors for any other property
        /// are dropped. When both appear, focus ends on whichever comes later in the list.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            lstAssetHistorys.ClearColumnErrors();

            foreach (ValidationError error in errorList)
            {
                if (error.PropertyName == EntityField.AssetHistory_DateTimeChanged.ToString())
                {
                    lstAssetHistorys.SetColumnError(colDateChanged, error.ErrorMessage);
                    lstAssetHistorys.FocusedColumn = colDateChanged;
                    lstAssetHistorys.PostEditor();
                }
                else if (error.PropertyName == EntityField.AssetHistory_DeviceID.ToString())
                {
                    lstAssetHistorys.SetColumnError(colDeviceName, error.ErrorMessage);
                    lstAssetHistorys.FocusedColumn = colDeviceName;
                    lstAssetHistorys.PostEditor();
                }
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread, then disables both buttons and moves focus forward
        /// from pageButtons1, wrapping around to the first tab stop if needed.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(PresentationModel_SaveChangesFinished);
                this.Invoke(d, new object[] { sender, e });
                return;
            }

            ChangeButtonStatus(false, false);

            this.Focus();
            this.SelectNextControl(pageButtons1, true, true, true, true);
        }
        /// <summary>
        /// Same steps as after a save, so the page looks identical after either outcome.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(PresentationModel_CancelChangesFinished);
                this.Invoke(d, new object[] { sender, e });
                return;
            }

            ChangeButtonStatus(false, false);

            this.Focus();
            this.SelectNextControl(pageButtons1, true, true, true, true);
        }
        private void PresentationModel_SiteAssetHistorysChanged(object sender, EventArgs e)
        {
            UpdateHistoryItems();
        }

        /// <summary>
        /// Only the first message in the list is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitPageData();
        }
        /// <summary>
        /// Any edit enables both buttons; they are disabled again only by InitPageData or by a save
        /// or cancel finishing.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        #endregion

        #region PageButtons Events

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Uses the model-wide check, unlike the per-row check used on focus changes;
                    // on failure nothing is saved and the buttons stay enabled.
                    if (PresentationModel.IsSaveOK() == false)
                        return;

                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        //In order to validate the page
        private void PageAssetHistory_Validating(object sender, CancelEventArgs e)
        {
            // Hides any open hint before focus leaves the page or a dialog appears.
            toolTipController1.HideHint();

            if (PresentationModel == null)
                return;

            if (PresentationModel.IsUnsavedChanges == false)
                return;

            // Defaults to Yes, so a row being added is saved without asking the user.
            CustomDialogResult answer = CustomDialogResult.Yes;

            if (PresentationModel.IsAddingNew == false)
                answer = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (answer)
            {
                case CustomDialogResult.Yes:
                    // An invalid save cancels validation, which keeps focus on the page so the
                    // errors can be fixed.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        e.Cancel = true;
                        return;
                    }

                    SaveChanges();
                    break;
                // No discards the edits; Cancel keeps the user on the page with the edits unsaved.
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        #endregion

        #region lstAssetHistorys Events

        /// <summary>
        /// Blocks moving off a row whose record fails IsSaveOK. Focus is allowed when there was no
        /// previous node or its record is not an AssetHistory. During disposal e.CanFocus is left
        /// as it was.
        /// </summary>
        private void lstAssetHistorys_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (ControlDisposing)
                return;

            AssetHistory currentItem;

            if (e.OldNode == null)
            {
                e.CanFocus = true;
                return;
            }

            currentItem = lstAssetHistorys.GetDataRecordByNode(e.OldNode) as AssetHistory;

            if (currentItem == null)
            {
                e.CanFocus = true;
                return;
            }

            e.CanFocus = IsSaveOK(currentItem);
        }

        #endregion

        #region controlNavigator1 Events

        private void controlNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            switch (e.Button.ButtonType)
            {
                case NavigatorButtonType.Append:
                    // Closes the active editor so a pending cell edit is finished before the
                    // navigator appends a row.
                    lstAssetHistorys.CloseEditor();
                    break;
            }
        }

        #endregion

        #region lstAssetHistorys Events

        /// <summary>
        /// Wired in the designer; takes no action.
        /// </summary>
        private void lstAssetHistorys_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
        }

        private void lstAssetHistorys_HiddenEditor(object sender, EventArgs e)
        {
        }

        #endregion

        #region repItemButtonEditDevice Events

        /// <summary>
        /// Acts on the focused row; only the Ellipsis button kind opens the dialog.
        /// </summary>
        private void repItemButtonEditDevice_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            AssetHistory item;

            item = lstAssetHistorys.FocusedDataRecord as AssetHistory;
            
            if (item == null)
                return;

            PopupForm findForm;
            PmodFindData pmodFindData;
            PageFindNode pageFindNode;

            AssetHistory lastItem;

            switch (e.Button.Kind)
            {
                case ButtonPredefines.Ellipsis:
                    findForm = new PopupForm();

                    pmodFindData = new PmodFindData(this.PresentationModel.ConfigManager.Connection);

                    pageFindNode = new PageFindNode();

                    // Limits the search to the system view and to IP camera, video server and
                    // analog camera nodes.
                    pmodFindData.SetViewTypes(new List<FindViewType>{FindViewType.System});
                    pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType>{TeldaliaNodeType.IPCamera,TeldaliaNodeType.VideoServer,TeldaliaNodeType.AnalogCamera});

                    // Preselects the row's own device. If it has none, the device of the
                    // second-to-last row is used instead, so with 5 rows it comes from index 3. If
                    // that row has no device, null is passed.
                    if (item.Device != null)
                    {
                        pmodFindData.SetSelectedNode(item.Device);
                    }
                    else if (pmodAssetHistory.SiteAssetHistorys.Count > 1)
                    {
                        lastItem = pmodAssetHistory.SiteAssetHistorys[pmodAssetHistory.SiteAssetHistorys.Count - 2];
                        if (lastItem != null)
                        {
                            pmodFindData.SetSelectedNode(lastItem.Device);
                        }
                    }

                    pageFindNode.InitConfigPage(pmodFindData);

                    findForm.Text = Properties.Resources.FindDevice;
                    findForm.LoadConfigPage(pageFindNode);

                    // On OK the selected node is cast to Device, so a selection of another type
                    // sets null. On any other result the device is unchanged. The form is disposed
                    // either way.
                    if (findForm.ShowDialog() == DialogResult.OK)
                    {
                        item.Device = pmodFindData.SelectedNode as Device;
                    }

                    findForm.Dispose();
                    break;
            }
        }

        #endregion

        #region repItemTextEditDescription Events

        /// <summary>
        /// Enter closes the editor, and marking the key handled stops it being processed further.
        /// </summary>
        private void repItemTextEditDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lstAssetHistorys.CloseEditor();

                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Wired in the designer; takes no action.
        /// </summary>
        private void repItemLookUpEditChangeType_CloseUp(object sender, CloseUpEventArgs e)
        {
        }

        #endregion
    }
}

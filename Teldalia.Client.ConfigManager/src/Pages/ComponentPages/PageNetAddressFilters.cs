/*
 * Lets the user edit an ordered list of address-range filter rules and test a single address
 * against them. Each rule has a begin address, an end address and an allow-or-deny method, and the
 * rules are shown in a tree list. A presentation model holds the data and does the loading,
 * validation, reordering and saving. LoadData creates that model on its first call and subscribes
 * to its events. When a new object is selected, the model raises an event that rebinds the list
 * and disables Apply and Cancel; any edit re-enables them. Apply, Cancel, or focus leaving the
 * page with unsaved changes routes through IsSaveOK, then SaveChanges or CancelChanges. Dispose
 * calls BeforeDisposeComponents, which unsubscribes from the model's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Keys = System.Windows.Forms.Keys;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageNetAddressFilters : ConfigPageBase
    {
        #region Defines/Constants

        #endregion

        #region Instantiation
        public PageNetAddressFilters()
        {
            // InitializeComponent must run first because it creates controlNavigator1; the hints
            // below would otherwise hit a null reference. Next and Prev get move-down and move-up
            // hints because controlNavigator1_ButtonClick turns them into reordering commands.
            InitializeComponent();

            controlNavigator1.Buttons.Append.Hint = Properties.Resources.Navigator_Append;
            controlNavigator1.Buttons.CancelEdit.Hint = Properties.Resources.Navigator_CancelEdit;
            controlNavigator1.Buttons.Edit.Hint = Properties.Resources.Navigator_Edit;
            controlNavigator1.Buttons.EndEdit.Hint = Properties.Resources.Navigator_EndEdit;
            controlNavigator1.Buttons.Next.Hint = Properties.Resources.MoveDown;
            controlNavigator1.Buttons.Prev.Hint = Properties.Resources.MoveUp;
            controlNavigator1.Buttons.Remove.Hint = Properties.Resources.Navigator_Remove;
        }
        #endregion

        #region IPage implementation
        protected override bool RecurrenceTabStop
        {
            get
            {
                return base.RecurrenceTabStop;
            }
        }

        #endregion

        #region Fields
        /// <summary>Presentation model</summary>
        protected PmodNetAddressFilters PresentationModel { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Dispose calls this before the designer components are disposed. The flag it sets makes
        /// lstFilters_BeforeFocusNode and lstFilters_HiddenEditor skip validation during teardown,
        /// and Uninitialize detaches the model's event handlers.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }
        
        /// <summary>
        /// Runs on every load and whenever the model reports that its filter list changed, such as
        /// after a rule is moved up or down. ForceInitialize builds the tree list's internal
        /// structure before the new DataSource is assigned.
        /// </summary>
        private void UpdateFilterItems()
        {
            lstFilters.ForceInitialize();
            lstFilters.DataSource = PresentationModel.CustomNetAddressFilters;
            lstFilters.CustomRefreshDataSource(false);
        }

        /// <summary>
        /// The lookup editor stores the Tag of the chosen item, a FilterMethodType value, in the
        /// FilterMethod cell and displays the matching localized text. Only the Allow and Deny
        /// choices are offered.
        /// </summary>
        private void InitDataBindingSource()
        {
            // FilterMethod가 allow와 deny만으로 구성되도록 보완
            SortedBindingList<GenericListItem> list = new SortedBindingList<GenericListItem>();
            list.Add(new GenericListItem(Properties.Resources.Allow, FilterMethodType.Allow));
            list.Add(new GenericListItem(Properties.Resources.Deny, FilterMethodType.Deny));
            repositoryItemLookUpEdit1.DataSource = list;

            // 목록 갱신
            UpdateFilterItems();
        }

        /// <summary>Initialize the control</summary>
        ///
        /// <param name="model">ConfigManager presentation model</param>
        private void Initialize(PmodConfigManager model)
        {
            // Create presentation model 
            PresentationModel = new PmodNetAddressFilters(model);

            // Register event handlers.
            PresentationModel.SelectedObjectChanged +=
                new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.SaveChangesFinished +=
                new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished +=
                new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.CustomNetAddressFiltersChanged +=
                new EventHandler(PresentationModel_CustomNetAddressFiltersChanged);
            PresentationModel.EditableDataChanged +=
                new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError +=
                new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.MessageRaised +=
                new MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }

        /// <summary>
        /// Removes the same seven handlers that Initialize added. The removal matches because
        /// delegates compare equal by target and method, not by instance. The null check covers
        /// disposing a page whose LoadData was never called.
        /// </summary>
        private void Uninitialize()
        {
            // Unregister event handlers.
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -=
                    new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.SaveChangesFinished -=
                    new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -=
                    new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.CustomNetAddressFiltersChanged -=
                    new EventHandler(PresentationModel_CustomNetAddressFiltersChanged);
                PresentationModel.EditableDataChanged -=
                    new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -=
                    new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.MessageRaised -=
                    new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            }
        }

        /// <summary>
        /// Model events may arrive on another thread. In that case the method calls itself again on
        /// the control's owning thread through a blocking Invoke and returns, so the buttons are
        /// only touched on the UI thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                // Instantiate a delegate.
                var callback = new ChangeButtonCallback(ChangeButtonStatus);
                var arguments = new object[] { enableApply, enableCancel };

                // Delegate execution is requested to the control owner thread.							
                Invoke(callback, arguments);

                return;
            }

            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// Sets the address editor's limit to 50, which replaces the 100 set in the designer. Both
        /// buttons start disabled because freshly loaded data has no pending edits.
        /// </summary>
        private void InitPageData()
        {
            InitDataBindingSource();
            // Textbox and control initialization
            txtFilterTest.Text = string.Empty;
            repItemTextEditAddress.MaxLength = 50;

            ChangeButtonStatus(false, false);
        }

        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// On success, clears any column error marks left by an earlier validation. On failure
        /// nothing is cleared, so existing marks stay visible.
        /// </summary>
        private bool IsSaveOK(NetAddressFilter item)
        {
            if (PresentationModel.IsSaveOK(item))
            {
                lstFilters.ClearColumnErrors();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hides any tooltip still showing first, so a repeated test replaces the old result
        /// instead of stacking on it. toolTipController1 has CloseOnClick set, so clicking
        /// dismisses the result.
        /// </summary>
        private void FilterTest()
        {
            var str = PresentationModel.IsAddressAllowed(txtFilterTest.Text) ? Properties.Resources.Allowed : Properties.Resources.Denied;

            this.toolTipController1.HideHint();
            this.toolTipController1.ShowHint(str, txtFilterTest, ToolTipLocation.RightCenter);
        }

        #endregion

        #region Implements

        /// <summary>
        /// The model is created and its events subscribed only on the first call. Later calls reuse
        /// the same model and only load the new entity, so handlers are never registered twice.
        /// </summary>
        public void LoadData(PmodConfigManager model, TeldaliaBase entity)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.Load(entity);
        }

        #endregion

        #region Event Handler for PresentationModel

        /// <summary>
        /// All marks are cleared first, then each begin- or end-address error marks its column.
        /// When both are present, the end column is focused last by loop order. Errors for any
        /// other property are ignored. PostEditor commits the active editor's value to the bound
        /// record.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            lstFilters.ClearColumnErrors();
            foreach (var error in errorList)
            {
                if (error.PropertyName == EntityField.NetAddressFilter_BeginAddress.ToString())
                {
                    lstFilters.SetColumnError(colBeginAddress, error.ErrorMessage);
                    lstFilters.FocusedColumn = colBeginAddress;
                    lstFilters.PostEditor();
                }
                else if (error.PropertyName == EntityField.NetAddressFilter_EndAddress.ToString())
                {
                    lstFilters.SetColumnError(colEndAddress, error.ErrorMessage);
                    lstFilters.FocusedColumn = colEndAddress;
                    lstFilters.PostEditor();
                }
            }
        }

        /// <summary>
        /// After marshalling to the UI thread, this disables both buttons. It then focuses the page
        /// and selects the next tab stop after pageButtons1, wrapping around, so focus is not left
        /// on a disabled button.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            ChangeButtonStatus(false, false);
            Focus();
            SelectNextControl(pageButtons1, true, true, true, true); 
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            ChangeButtonStatus(false, false);
            Focus();
            SelectNextControl(pageButtons1, true, true, true, true); 
        }

        private void PresentationModel_CustomNetAddressFiltersChanged(object sender, EventArgs e)
        {
            UpdateFilterItems();
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in e.Messages is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitPageData();
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        #endregion

        #region Event Handler for controls
        /// <summary>
        /// Runs when focus tries to leave the page. With no model or no unsaved changes, it does
        /// nothing. While a new row is being added there is no prompt: result stays Yes, so the row
        /// is either saved or navigation is blocked. Yes saves only if validation passes, otherwise
        /// e.Cancel keeps focus here. No discards the changes, and Cancel keeps focus without
        /// saving or discarding.
        /// </summary>
        private void PagePresets_Validating(object sender, CancelEventArgs e)
        {
            toolTipController1.HideHint();
            if (PresentationModel == null)
            {
                return;
            }

            if (!PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            var result = CustomDialogResult.Yes;
            if (PresentationModel.IsAddingNew == false)
            {
                result = CustomMessageBox.Show(
                    Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            
            switch (result)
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
                    return;
            }
        }

        /// <summary>
        /// If validation fails on Apply, nothing is saved and both buttons stay enabled, so the
        /// user can correct the row and apply again.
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

                    SaveChanges();

                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        #endregion

        #region Event handler for lstFilters

        /// <summary>
        /// Acts as a validation gate. The first focus (no old node) or a record that is not a
        /// NetAddressFilter always moves. Otherwise focus moves only if the row being left passes
        /// IsSaveOK, so the user stays on an invalid row until it is fixed.
        /// </summary>
        private void lstFilters_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }
            if (e.OldNode == null)
            {
                e.CanFocus = true;
                return;
            }
            var item = lstFilters.GetDataRecordByNode(e.OldNode) as NetAddressFilter;
            if (item == null)
            {
                e.CanFocus = true;
                return;
            }
            e.CanFocus = IsSaveOK(item);
        }

        /// <summary>
        /// Next and Prev reorder the focused rule instead of moving focus; setting e.Handled stops
        /// the navigator's default action. With no focused rule, Handled stays false and the
        /// default navigation runs. Append, Remove, EndEdit and CancelEdit are not handled here and
        /// keep their built-in behaviour.
        /// </summary>
        private void controlNavigator1_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            var item = lstFilters.FocusedDataRecord as NetAddressFilter;
            switch (e.Button.ButtonType)
            {
                case DevExpress.XtraEditors.NavigatorButtonType.Next:
                    if (item == null)
                    {
                        return;
                    }

                    e.Handled = true;
                    PresentationModel.MoveOrderToDown(item);
                    break;
                case DevExpress.XtraEditors.NavigatorButtonType.Prev:
                    if (item == null)
                    {
                        return;
                    }
                    
                    e.Handled = true;
                    PresentationModel.MoveOrderToUp(item);
                    break;
            }
        }

        /// <summary>
        /// Validates the focused row each time a cell editor closes, so error marks appear right
        /// after editing rather than only when focus leaves the row. The result is not used.
        /// </summary>
        private void lstFilters_HiddenEditor(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            var item = lstFilters.FocusedDataRecord as NetAddressFilter;
            if (item == null)
            {
                return;
            }
            IsSaveOK(item);
        }
        #endregion

        private void txtFilterTest_TextChanged(object sender, EventArgs e)
        {
            IPAddress ip = IPAddress.None;
            txtFilterTest.Properties.Buttons[0].Enabled = !string.IsNullOrEmpty(txtFilterTest.Text) && IPAddress.TryParse(txtFilterTest.Text, out ip);
        }

        private void txtFilterTest_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FilterTest();
        }

        /// <summary>
        /// When focus lands on a rule whose BeginAddress is empty, such as a row just appended
        /// (AutoFocusNewNode is on), the editor opens on the begin column so typing can start at
        /// once.
        /// </summary>
        private void lstFilters_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            var item = lstFilters.FocusedDataRecord as NetAddressFilter;
            if (item == null)
            {
                return;
            }

            if (!String.IsNullOrEmpty(item.BeginAddress))
            {
                return;
            }

            lstFilters.FocusedColumn = colBeginAddress;
            lstFilters.ShowEditor();
        }

        private void txtFilterTest_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter runs the test under the same condition as the button, so text that is
                // invalid or empty produces no result.
                case Keys.Return:
                    if (!txtFilterTest.Properties.Buttons[0].Enabled)
                    {
                        break;
                    }
                    e.Handled = true;
                    FilterTest();
                    break;
            }
        }

        private void txtFilterTest_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Marking Enter as an input key makes it reach txtFilterTest_KeyDown instead
                    // of being consumed by the form as a dialog key.
                    e.IsInputKey = true;
                    break;
            }
        }
    }
}

/*
 * Shows a device's camera items in a tree list with columns for number, name and a cell of action
 * buttons, and sends every edit, save and command through a PmodCameraItems presentation model.
 * The first LoadData creates that model and subscribes to its events. From then on, the model's
 * events drive the page: a selection change rebuilds the binding and the action buttons, a
 * collection change rebinds, and an edit enables Apply and Cancel. The focused item is validated
 * at several points: when focus leaves a row, on append, on navigator moves, when the cell editor
 * closes, on Apply, and when the page itself is validated. Dispose calls BeforeDisposeComponents
 * first, which marks the page as disposing and detaches every model handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;

using Teldalia.Common.Entities;
using Teldalia.Common;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageCameraItems : ConfigPageBase
    {
        /// <summary>
        /// Stays null until the first LoadData, which is why Uninitialize and
        /// PagePresets_Validating test it for null.
        /// </summary>
        private PmodCameraItems pmodCameraItems;

        public PageCameraItems()
        {
            InitializeComponent();

            // Hints are assigned after InitializeComponent because the navigator must exist by
            // then. Buttons the designer hides also get a hint here.
            controlNavigator1.Buttons.Append.Hint = Resources.Navigator_Append;
            controlNavigator1.Buttons.CancelEdit.Hint = Resources.Navigator_CancelEdit;
            controlNavigator1.Buttons.Edit.Hint = Resources.Navigator_Edit;
            controlNavigator1.Buttons.EndEdit.Hint = Resources.Navigator_EndEdit;
            controlNavigator1.Buttons.First.Hint = Resources.Navigator_First;
            controlNavigator1.Buttons.Last.Hint = Resources.Navigator_Last;
            controlNavigator1.Buttons.Next.Hint = Resources.Navigator_Next;
            controlNavigator1.Buttons.NextPage.Hint = Resources.Navigator_NextPage;
            controlNavigator1.Buttons.Prev.Hint = Resources.Navigator_Prev;
            controlNavigator1.Buttons.PrevPage.Hint = Resources.Navigator_PrevPage;
            controlNavigator1.Buttons.Remove.Hint = Resources.Navigator_Remove;
        }

        #region Property

        /// <summary>
        /// Reads the model without a null check, so it relies on LoadData having run first.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        protected PmodCameraItems PresentationModel
        {
            get { return this.pmodCameraItems;}
            set { this.pmodCameraItems = value;}
        }

        #endregion

        #region Public Operations

        /// <summary>
        /// Loads the data.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device, CameraItemType type)
        {
            // Only the first call builds the model and subscribes to it. Later calls reuse it and
            // ignore the model argument, so handlers are never attached twice.
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }

            // The page does not bind here. The grid is refreshed only when the model raises
            // SelectedObjectChanged or CustomCameraItemsChanged.
            PresentationModel.LoadData(type, device);
        }

        #endregion

        #region Private Operations

        /// <summary>
        /// Runs from Dispose before the designer components are disposed. Setting ControlDisposing
        /// first lets the grid handlers skip validation while controls are being torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// FocusedNodeChanged is detached while the data source is swapped and reattached
        /// afterwards, so rebinding does not apply the default-name rule to the first focused row.
        /// Removing before adding also keeps repeated calls from stacking the handler. This is the
        /// only place the handler is attached, so the rule is inactive until the first rebind.
        /// </summary>
        private void UpdateCameraItems()
        {
            lstCameraItems.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(lstCameraItems_FocusedNodeChanged);
            // Makes sure the tree list is fully initialized before a data source is assigned.
            lstCameraItems.ForceInitialize();
            lstCameraItems.DataSource = PresentationModel.CustomCameraItems;

            lstCameraItems.CustomRefreshDataSource(false);
            lstCameraItems.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstCameraItems_FocusedNodeChanged);
        }

        private void InitDataBindingSource()
        {
            // Goes through UpdateCameraItems, the same path the collection-changed handler uses,
            // so both refreshes behave the same way.
            UpdateCameraItems();
        }

        private void Initialize(PmodConfigManager model)
        {
            // Seven handlers are attached here, and Uninitialize must detach exactly the same
            // seven. Adding an event here without removing it there keeps the page reachable from
            // the model.
            PresentationModel = new PmodCameraItems(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.CustomCameraItemsChanged += new EventHandler(PresentationModel_CustomCameraItemsChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);

            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }

        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.CustomCameraItemsChanged -= new EventHandler(PresentationModel_CustomCameraItemsChanged);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);

                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            }
        }

        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive off the UI thread. Invoke re-enters this method on the UI
            // thread with the same arguments and blocks until it finishes.
            if (this.InvokeRequired == true)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(this.ChangeButtonStatus);
                this.Invoke(callback, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void InitPageData()
        {
            // Rebinding comes first, so the grid shows the newly selected data before its action
            // buttons are rebuilt.
            InitDataBindingSource();

            //First repository item, the 'PresetMove' button
            DevExpress.Utils.SerializableAppearanceObject PresetMove = new DevExpress.Utils.SerializableAppearanceObject();
            PresetMove.Font = new System.Drawing.Font("Tahoma", 9F);
            PresetMove.Options.UseFont = true;

            //Second repository item, the 'PresetSet' button
            DevExpress.Utils.SerializableAppearanceObject PresetSet = new DevExpress.Utils.SerializableAppearanceObject();
            PresetSet.Font = new System.Drawing.Font("Tahoma", 9F);
            PresetSet.Options.UseFont = true;

            // The buttons from the designer resources are replaced on every call. Clearing first
            // stops repeated selections from piling up buttons.
            repositoryItemButtonEdit1.Buttons.Clear();

            // Preset items get move and set buttons with captions and tooltips from resources. Any
            // other type gets On and Off buttons with fixed text. The last constructor argument is
            // the tag that repositoryItemButtonEdit1_ButtonClick switches on, so a tag changed
            // here must be changed there too.
            if (PresentationModel.SelectedCameraItemType == CameraItemType.Preset)
            {
                repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, Resources.PresetMove, -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), PresetMove, Resources.PresetMoveToolTip, "PresetMove"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, Resources.PresetSet, -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), PresetSet, Resources.PresetSetToolTip, "PresetSet")});
            }
            else
            {
                // The On and Off buttons reuse the PresetMove and PresetSet appearance objects
                // built above.
                repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "On", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), PresetMove, "Aux On", "AuxOn"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Off", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), PresetSet, "Aux Off", "AuxOff")});
            }

            // Freshly loaded data has no pending edits, so Apply and Cancel start disabled.
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        private void SaveChanges()
        {
            // Button state is not reset here. That happens only when the model raises
            // SaveChangesFinished.
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Validates one item through the model. On success, stale column error marks are cleared.
        /// On failure, the grid is left untouched here; marks are set only by
        /// PresentationModel_ValidationError.
        /// </summary>
        private bool IsSaveOK(CameraItem cameraItem)
        {
            bool isOK;

            isOK = PresentationModel.IsSaveOK(cameraItem);
            if (isOK == true)
            {
                lstCameraItems.ClearColumnErrors();
            }

            return isOK;
        }

        #endregion

        #region Event Handler

        #region PresentationModel

        /// <summary>
        /// Handles the ValidationError event of the PresentationModel control.
        /// </summary>
        /// <param name="errorList">The error list.</param>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Marks are rebuilt from scratch each time. Columns 0 and 1 are Number and Name,
            // following the designer's AddRange order. Errors for any other property are ignored.
            lstCameraItems.ClearColumnErrors();
            foreach (ValidationError error in errorList)
            {
                if (error.PropertyName == EntityField.CameraItem_Number.ToString())
                {
                    lstCameraItems.SetColumnError(lstCameraItems.Columns[0], error.ErrorMessage);
                    // When both Number and Name errors are in the list, the last matching one
                    // decides which column ends up focused.
                    lstCameraItems.FocusedColumn = lstCameraItems.Columns[0];
                    lstCameraItems.PostEditor();
                }
                else if (error.PropertyName == EntityField.CameraItem_Name.ToString())
                {
                    lstCameraItems.SetColumnError(lstCameraItems.Columns[1], error.ErrorMessage);
                    lstCameraItems.FocusedColumn = lstCameraItems.Columns[1];
                    lstCameraItems.PostEditor();

                    // Only Name errors also raise a message box. Number errors are shown just by
                    // the column mark.
                    CustomMessageBox.Show(error.ErrorMessage, Resources.MsgTitleError);
                }
            }
        }

        /// <summary>
        /// Handles the SaveChangesFinished event of the PresentationModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                // Re-posts the same event onto the UI thread and returns; the else branch does the
                // work.
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                ChangeButtonStatus(false, false);
                this.Focus();
                // After saving, focus moves to the next tab stop after the page buttons, searching
                // forward through nested controls and wrapping around.
                this.SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Handles the CancelChangesFinished event of the PresentationModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                // Same reset as after a save: the discarded edits leave nothing to apply.
                ChangeButtonStatus(false, false);
                this.Focus();
                this.SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CustomCameraItemsChanged(object sender, EventArgs e)
        {
            // Unlike the save and cancel handlers, this one does not marshal to the UI thread
            // before rebinding.
            UpdateCameraItems();
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown; any others are ignored.
            e.Messages[0].ShowMessageBox(this);
        }

        #endregion

        #region Current Page

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // The selected object argument is not used. The page rebuilds from the model's current
            // state.
            InitPageData();
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit enables both buttons. They are disabled again only by InitPageData or by
            // the save and cancel handlers.
            ChangeButtonStatus(true, true);
        }

        private void lstCameraItems_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Applies to the row that has just gained focus. An empty or null name is replaced by
            // the number's text; for example, Number 12 with no name becomes "12".
            if (lstCameraItems.FocusedDataRecord != null)
            {
                CameraItem cameraItem = (lstCameraItems.FocusedDataRecord as CameraItem);
                if (String.IsNullOrEmpty(cameraItem.Name))
                {
                    cameraItem.Name = cameraItem.Number.ToString();
                }
            }
        }

        private void PagePresets_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When focus is moved to other pages, check if needs to save changes firstly
            if (PresentationModel == null || !(PresentationModel.IsUnsavedChanges))
            {
                return;
            }

            // For new object, don't popup message box
            CustomDialogResult result = CustomDialogResult.No;
            // For a new item, result stays No, so the switch below discards its changes without
            // asking.
            if (!(PresentationModel.IsAddingNew))
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                    Resources.MsgTitleSave,
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                    System.Windows.Forms.MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // The model's parameterless check covers all pending changes, not just the
                    // focused row. A failed check keeps focus on the page and saves nothing.
                    if (!(PresentationModel.IsSaveOK()))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    break;

                case CustomDialogResult.No:
                    // Answering No lets the page lose focus after throwing away the edits.
                    CancelChanges(); // Discard all unsaved changes;
                    break;

                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;

                // Any other dialog result lets focus leave without saving or discarding, so the
                // changes stay pending.
                default:
                    break;
            }
        }

        #endregion

        #region Buttons events

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Apply saves only when the whole pending state validates. Otherwise it
                    // returns with the buttons unchanged.
                    if (!(PresentationModel.IsSaveOK()))
                    {
                        return;
                    }

                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Grid events

        private void lstCameraItems_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // While disposing, e.CanFocus keeps its incoming value, so no validation runs on
            // controls being destroyed.
            if (ControlDisposing)
                return;

            // If it is at first time to focus the grid, it should switch it
            if (e.OldNode == null)
            {
                // With no previous node there is nothing to validate, so the first focus is always
                // allowed.
                e.CanFocus = true;
                return;
            }

            CameraItem cameraItem = lstCameraItems.GetDataRecordByNode(e.OldNode) as CameraItem;
            if (cameraItem == null)
            {
                e.CanFocus = true;
                return;
            }

            // Focus stays on the old row until it validates, which keeps the user on an invalid
            // item until it is corrected.
            e.CanFocus = IsSaveOK(cameraItem);
        }

        #endregion

        #region Navigator

        /// <summary>
        /// Handles the ButtonClick event of the controlNavigator1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.NavigatorButtonClickEventArgs"/> instance containing the event data.</param>
        private void controlNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Whatever branch runs, focus returns to the page at the end.
            switch (e.Button.ButtonType)
            {
                case NavigatorButtonType.Append:
                    if (lstCameraItems.FocusedDataRecord != null)
                    {
                        CameraItem cameraItem = lstCameraItems.FocusedDataRecord as CameraItem;
                        if (cameraItem != null)
                        {
                            // Handled stops the navigator's own append whenever a camera item is
                            // focused. A new row is then added through the model's collection, and
                            // only if the current item validates. With no focused record, the
                            // navigator's default append runs.
                            e.Handled = true;
                            if (IsSaveOK(cameraItem))
                            {
                                PresentationModel.CustomCameraItems.AddNew();
                            }
                        }
                    }
                    break;

                case NavigatorButtonType.First:
                case NavigatorButtonType.Prev:
                case NavigatorButtonType.Next:
                case NavigatorButtonType.Last:
                case NavigatorButtonType.NextPage:
                case NavigatorButtonType.PrevPage:
                    // These buttons are hidden in the designer, but if shown they are blocked
                    // while the focused item is invalid.
                    CameraItem cameraItem2 = lstCameraItems.FocusedDataRecord as CameraItem;
                    if ((cameraItem2 != null) && (!IsSaveOK(cameraItem2)))
                    {
                        e.Handled = true;
                    }
                    break;

                case NavigatorButtonType.EndEdit:
                    // The cell editor is closed before the edit is committed, so the value being
                    // typed is included.
                    lstCameraItems.CloseEditor();
                    lstCameraItems.EndCurrentEdit();
                    break;

                case NavigatorButtonType.CancelEdit:
                    lstCameraItems.CancelCurrentEdit();
                    break;

                default:
                    break;
            }
            this.Focus();
        }

        #endregion

        private void lstCameraItems_HiddenEditor(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            // The result is discarded. The call runs for its effect: stale error marks are cleared
            // when the item validates.
            CameraItem cameraItem = lstCameraItems.FocusedDataRecord as CameraItem;
            if (cameraItem == null)
            {
                return;
            }

            IsSaveOK(cameraItem);
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Commands fire only while a button editor is open in the grid. The same check applies
            // when MouseUp calls this method directly.
            ButtonEdit ed = lstCameraItems.ActiveEditor as ButtonEdit;
            if (ed == null)
            {
                return;
            }

            String tag = (String)e.Button.Tag;
            CameraItem cameraItem = lstCameraItems.FocusedDataRecord as CameraItem;
            if (cameraItem == null)
            {
                return;
            }

            switch (tag)
            {
                case "PresetSet":
                    // Each command sends the focused item's Number, not its position in the list.
                    // Unknown tags do nothing.
                    PresentationModel.PresetSet(cameraItem.Number);
                    break;

                case "PresetMove":
                    PresentationModel.PresetMove(cameraItem.Number);
                    break;

                case "AuxOn":
                    PresentationModel.AuxOn(cameraItem.Number);
                    break;

                case "AuxOff":
                    PresentationModel.AuxOff(cameraItem.Number);
                    break;

                default:
                    break;
            }
        }

        private void lstCameraItems_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList selectedTreeList = sender as TreeList;
            TreeListHitInfo info = selectedTreeList.CalcHitInfo(e.Location);

            // The editor is not opened immediately on click, so the click may land on a closed
            // cell. This handler opens the editor itself and finds which of its buttons lies under
            // the pointer.
            if ((info.Node != null) && (info.Column != null) && (info.Column.ColumnEdit == repositoryItemButtonEdit1))
            {
                ButtonEdit ed = selectedTreeList.ActiveEditor as ButtonEdit;
                if (ed == null)
                {
                    selectedTreeList.ShowEditor();
                }

                ed = selectedTreeList.ActiveEditor as ButtonEdit;
                if (ed == null)
                {
                    return;
                }

                DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo ei = (ed.GetViewInfo() as DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo);
                if (ei == null)
                {
                    return;
                }

                // The point is in tree-list coordinates. It is converted through screen
                // coordinates into the editor's own client area, because ButtonInfoByPoint tests
                // against the editor's layout.
                System.Drawing.Point screenPoint = selectedTreeList.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                System.Drawing.Point clientPoint = ed.PointToClient(screenPoint);
                DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo = ei.ButtonInfoByPoint(clientPoint);
                if (buttonInfo != null)
                {
                    // Calls the click handler directly with the button that was hit, so one click
                    // on a closed cell still runs the command.
                    repositoryItemButtonEdit1_ButtonClick(ed, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(buttonInfo.Button));
                }
            }
        }

        #endregion
    }
}

/*
 * Edits the tours of one device: lstTours lists the tours of a PmodTours model, and a presets
 * panel, shown only for software tours, lets the user add, remove and reorder presets and set each
 * preset's dwell time. LoadData must run first. On the first call it creates the model and
 * subscribes to its events; on every call it loads the device's tours and fills the tour type
 * combo from the device's limits. Grid edits go straight into the Tour and PresetTour objects, and
 * the IsSaveOK and IsSaveOK2 checks gate focus moves, appends and Apply. Model events flow back to
 * rebind the grids and switch Apply and Cancel, on the UI thread. Leaving the page with unsaved
 * changes asks whether to save, discard or stay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Config page for the tours of a device, with the tour grid on top and the presets panel below
    /// it.
    /// </summary>
    public class PageTours : ConfigPageBase
    {       
        /// <summary>
        /// Backing field for PresentationModel. It stays null until the first LoadData call runs
        /// Initialize, which is why Uninitialize and PageTours_Validating check it for null.
        /// </summary>
        private PmodTours m_pmod = null;

        /// <summary>
        /// Stays null until UpdatePresets first runs with the panel shown. Each such refresh
        /// replaces it, so later edits apply to the list of the tour that was focused at that
        /// refresh.
        /// </summary>
        private SortedBindingList<PresetTour> m_curPresetTours = null;

        /// <summary>
        /// Container for the non-visual components created with it in InitializeComponent; Dispose
        /// disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, then gives each navigator button a localized hint from the
        /// resources.
        /// </summary>
        public PageTours()
        {
            InitializeComponent();
 
            // The hints can only be set after InitializeComponent, because controlNavigator1 and
            // its buttons do not exist before it runs.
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

        /// <summary>
        /// Tab stops recur only while there are unsaved changes.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        /// <summary>
        /// Plain wrapper over m_pmod. Only Initialize sets it.
        /// </summary>
        protected PmodTours PresentationModel
        {
            get
            {
                return m_pmod;
            }
            set
            {
                m_pmod = value;
            }
        }

        #region controls events
        /// <summary>
        /// Called first from Dispose. It stores the disposing flag in ControlDisposing, which the
        /// lstTours focus and editor handlers check before doing any work, and then unsubscribes
        /// from the model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }
        #endregion

        #region private method
        /// <summary>
        /// Rebinds lstTours to the model's CustomTours and refreshes the presets panel for the tour
        /// focused after the rebind. It runs on the first load, after a cancel, and whenever the
        /// model reports a CustomTours change.
        /// </summary>
        private void UpdateTours()
        {
            // Unhooks the focus handler while the data source is replaced, because rebinding moves
            // the focused node whether or not the user changed anything, and the handler would
            // otherwise toggle the presets panel during the rebind.
            this.lstTours.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(lstTours_FocusedNodeChanged);  //不让用户是否更动状况，lstTours的FocusedNode都会改变                        
            // ForceInitialize makes the tree list finish its initialization before the data source
            // is replaced.
            lstTours.ForceInitialize();
            lstTours.DataSource = PresentationModel.CustomTours;
            lstTours.CustomRefreshDataSource();
            this.lstTours.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstTours_FocusedNodeChanged);

            // UpdatePresets returns at once while the panel is hidden, so this only reloads the
            // preset lists when a software tour's panel is already shown.
            UpdatePresets();
        }

        /// <summary>
        /// Binds pmodBindingSource to a one-item list that holds the model, so controls bound
        /// through it, such as chkVisibleOnController to EnableTour, follow the current model. It
        /// then rebinds the tours and the presets.
        /// </summary>
        private void InitDataBindingSource()
        {
            SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodTours>() { PresentationModel });

            UpdateTours();
            UpdatePresets();
        }

        /// <summary>
        /// Runs once per page, from the first LoadData. It creates the model from the config
        /// manager model and subscribes the page to the model's events. Every event hooked here is
        /// unhooked in Uninitialize, so a new subscription must be added to both methods.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodTours(model);
            
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.CustomToursChanged += PresentationModel_CustomToursChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;

            AddBindingSourceInstance<PmodTours>(pmodBindingSource);
        }

        /// <summary>
        /// Does nothing when LoadData has never run, because the model is still null then.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;

                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.CustomToursChanged -= PresentationModel_CustomToursChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
            }
        }

        /// <summary>
        /// Sets the enabled state of the Apply and Cancel page buttons. Load, save and cancel
        /// disable both, and any edit the model reports enables both.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Marshals to the UI thread because the model may raise completion events from another
            // thread.
            if (InvokeRequired)
            {
                // The delegate wraps this same method, so the call made through Invoke takes the
                // else branch on the UI thread. Invoke waits until that call has finished.
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            { 
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Runs when the model reports a new selected object. It rebinds everything, disables both
        /// page buttons and shows the presets panel only if the focused tour is a software tour.
        /// </summary>
        private void InitPageData()
        {
            InitDataBindingSource();

            ChangeButtonStatus(false, false);

            // When there are no tours, the presets panel keeps whatever visibility it had.
            if (lstTours.FocusedNode == null)
                return;

            // Hiding the panel and then showing it again raises VisibleChanged, and its handler
            // reloads the preset lists for the focused tour.
            panPresets.Visible = false;
            // The focused record is used without a null check.
            Tour tmpTour = lstTours.GetDataRecordByNode(lstTours.FocusedNode) as Tour;
            if (tmpTour.TourType == TourType.Software)
                panPresets.Visible = true;
        }

        /// <summary>
        /// Nothing here updates the buttons or the grid. That is left to the model's
        /// SaveChangesFinished and CancelChangesFinished handlers.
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
        /// Validates one tour through the model. On success it clears every column error mark in
        /// lstTours. On failure nothing is cleared, so marks set by the ValidationError handler
        /// stay visible.
        /// </summary>
        private bool IsSaveOK(Tour tour)
        {
            if (PresentationModel.IsSaveOK2(tour))
            {
                lstTours.ClearColumnErrors();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reloads both preset trees. lstPresets gets the presets the model offers, and
        /// lstSelectedPresets gets a fresh working list for the focused tour. The move buttons are
        /// then updated.
        /// </summary>
        private void UpdatePresets()
        {
            // Refreshes only while the panel is shown, because the preset lists are only used for
            // software tours.
            if (panPresets.Visible == false)
                return;

            // A shown panel with no focused tour is hidden here. Hiding it raises VisibleChanged,
            // which calls this method again, and that call returns at the first check.
            if (lstTours.FocusedDataRecord == null)
            {
                panPresets.Visible = false;
                return;
            }

            lstPresets.ForceInitialize();
            lstPresets.TreeData = PresentationModel.Presets.ConvertItemType<ITeldaliaTreeNode>();
            lstPresets.CustomRefreshDataSource();           

            // This is always true here, because the hidden case has already returned above.
            if (panPresets.Visible == true)
            {
                // Unhooks the focus handler while rebinding, then updates the move buttons once at
                // the end.
                this.lstSelectedPresets.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(lstSelectedPresets_FocusedNodeChanged);
                lstSelectedPresets.ForceInitialize();
                // m_curPresetTours is the working list that the add, remove, reorder and
                // dwell-time handlers change. The tree is rebuilt from it after each change.
                m_curPresetTours = PresentationModel.GetSelectedPresets(lstTours.FocusedDataRecord as Tour);
                lstSelectedPresets.TreeData = m_curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
                lstSelectedPresets.CustomRefreshDataSource();
                this.lstSelectedPresets.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstSelectedPresets_FocusedNodeChanged);

                UpdateSequenceControls();
            }
        }

        /// <summary>
        /// Enables each move button only when the model says the focused preset can move that way
        /// within m_curPresetTours. True means up and false means down, the same as in the move
        /// handlers.
        /// </summary>
        private void UpdateSequenceControls()
        {
            // With no preset focused, both move buttons are disabled.
            if (lstSelectedPresets.FocusedDataRecord == null)
            {
                butMoveUp.Enabled = false;
                butMoveDown.Enabled = false;
                return;
            }
            PresetTour tmpPresetTour = lstSelectedPresets.FocusedDataRecord as PresetTour;
            butMoveUp.Enabled = PresentationModel.CanChangeSequence(m_curPresetTours, tmpPresetTour, true);
            butMoveDown.Enabled = PresentationModel.CanChangeSequence(m_curPresetTours, tmpPresetTour, false);
        }
        #endregion private method

        #region public method
        /// <summary>
        /// Entry point of the page, called with the device whose tours are shown. The first call
        /// creates and wires the model. Later calls reload the data unless edits are pending.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            else
            {
                // A reload is skipped while there are unsaved changes so pending edits are not
                // overwritten.
                if (PresentationModel.IsUnsavedChanges == true)
                    return;
            }
           
            PresentationModel.LoadData(TourType.None, device);

            // The items are cleared first because LoadData can run again for another device. This
            // way each allowed type text appears exactly once.
            repositoryItemComboBoxTourType.Items.Clear();
            // Software tours are offered only when the device has a storage server and at least
            // one preset. Each other type is offered only when its maximum count is above zero.
            if (PresentationModel.SelectedDevice.StorageServerID > 0 && PresentationModel.MaxPresetCount > 0)
                repositoryItemComboBoxTourType.Items.Add(Resources.Software);
            if (PresentationModel.MaxPresetTourCount > 0)
                repositoryItemComboBoxTourType.Items.Add(Resources.Hardware);
            if (PresentationModel.MaxPatternTourCount > 0)
                repositoryItemComboBoxTourType.Items.Add(Resources.Pattern);
            if (PresentationModel.MaxSwingCount > 0)
                repositoryItemComboBoxTourType.Items.Add(Resources.Swing);
            if (PresentationModel.MaxOtherTourCount > 0)
                repositoryItemComboBoxTourType.Items.Add(Resources.Other);

            // The IVCP label is shown only when the device's camera reports support for it.
            lbl_ActvateIVCP.Visible = device.Camera.CheckSupportIVCP();
        }
        #endregion

        #region Presentation model event handler
        /// <summary>
        /// Clears the previous error marks, then marks and focuses the column of each reported
        /// error. Errors for any other property are not shown on this page.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            lstTours.ClearColumnErrors();
            // Only TourNumber and TourName errors are mapped: number to column 3 and name to
            // column 1, matching the order in which columns are added to lstTours. Only name
            // errors also show a message box.
            foreach (ValidationError err in errorList)
            { 
                if(err.PropertyName == EntityField.Tour_TourNumber.ToString())
                {
                    lstTours.SetColumnError(lstTours.Columns[3], err.ErrorMessage);
                    // Moving focus to the erroneous column points the user at the cell, and
                    // PostEditor writes any open editor's value to the bound tour.
                    lstTours.FocusedColumn = lstTours.Columns[3];
                    lstTours.PostEditor();
                }
                else if (err.PropertyName == EntityField.Tour_TourName.ToString())
                {
                    lstTours.SetColumnError(lstTours.Columns[1], err.ErrorMessage);
                    lstTours.FocusedColumn = lstTours.Columns[1];
                    lstTours.PostEditor();
                    CustomMessageBox.Show(err.ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleError);
                }
            }
        }

        /// <summary>
        /// After a save it disables Apply and Cancel and moves focus away from the page buttons, in
        /// the same way as the cancel handler.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Runs again on the UI thread before touching the buttons or focus.
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                ChangeButtonStatus(false, false);

                this.Focus();
                this.SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Unlike the save handler, this one rebinds the tour list first, so the grid shows the
        /// tours as the model holds them after the cancel.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                UpdateTours();
                ChangeButtonStatus(false, false);

                this.Focus();
                // Moves focus to the control after the page buttons so the Apply and Cancel
                // buttons are not left focused after they have been disabled.
                this.SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Rebinds lstTours so it keeps showing the model's current tour list.
        /// </summary>
        private void PresentationModel_CustomToursChanged(object sender, EventArgs e)
        { 
            UpdateTours();
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown, so Messages is assumed to hold at least one entry.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Any new selected object reloads the whole page through InitPageData.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitPageData();
        }

        /// <summary>
        /// Any edit the model reports enables both Apply and Cancel. Only load, save and cancel
        /// disable them again.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }
        #endregion

        /// <summary>
        /// Apply saves only when the whole-list check passes. Cancel discards the edits through the
        /// model without asking first.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case Teldalia.Client.Shared.Pages.PageButton.Apply:
                    // Runs the full check first because duplicate names are checked across all
                    // tours. Row changes go through IsSaveOK(tour) in the focus handler instead.
                    if (!PresentationModel.IsSaveOK2())       //因为要检查名称重复，所以先执行检查(换行或按下Apply，通过PresentationModel.IsSaveOK2()判断；FocusedNode改变，通过IsSaveOK())
                        return;

                    SaveChanges();
                    break;
                case Teldalia.Client.Shared.Pages.PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Decides whether focus may move to another node by validating the tour that is being
        /// left.
        /// </summary>
        private void lstTours_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // Pressing F4 runs this handler twice for the same node, and the second call can come
            // while Dispose is in progress, so it returns before touching the model.
            if (ControlDisposing)       //由于按下F4按键，对于同一个TourNode，lstTourBeforeFocusNode()方法被执行了2次，并且在第二次执行该方法的时候Dispose正在执行
                return;

            // The first focus, when there is no previous node, is always allowed.
            if (e.OldNode == null)
            {
                e.CanFocus = true;
                return;
            }

            Tour tmpTour = lstTours.GetDataRecordByNode(e.OldNode) as Tour;
            if (tmpTour == null)
            {
                e.CanFocus = true;
                return;
            }
            // Focus may leave the old node only if that tour passes validation, which keeps the
            // user on a row with errors.
            e.CanFocus = IsSaveOK(tmpTour);
        }

        /// <summary>
        /// Handles the navigator buttons of the tour list. Setting e.Handled stops the navigator's
        /// own action. That is used here to replace Append with model-driven creation and to block
        /// moves off an invalid row.
        /// </summary>
        private void controlNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            switch (e.Button.ButtonType)
            {
                case NavigatorButtonType.Append:
                    e.Handled = true;
                    Tour currentTour = lstTours.FocusedDataRecord as Tour;	//  getting specified rows
                    // Validates the current row before appending so an invalid row cannot be left
                    // behind.
                    if (currentTour != null && !IsSaveOK(currentTour))
                        return;

                    // Only software tours are used here, so the new tour gets the next number
                    // after the highest software tour number, or 1 when none exists. Example:
                    // software numbers 1, 3 give 4.
                    SortedBindingList<Tour> filterTours = PresentationModel.CustomTours.Filter(EntityField.Tour_TourType, TourType.Software);
                    filterTours.Sort(EntityField.Tour_TourNumber);
                    currentTour = PresentationModel.CustomTours.AddNew();
                    if (filterTours.Count <= 0)
                        currentTour.TourNumber = 1;
                    else
                        currentTour.TourNumber = filterTours[filterTours.Count-1].TourNumber + 1;
                    currentTour.TourType = TourType.Software;
                    // Uses the default name format of type text, an underscore and the number, the
                    // same format as in the type and number change handlers.
                    currentTour.TourName = currentTour.TourTypeStr + "_" + currentTour.TourNumber;

                    // A new tour is always a software tour, so the presets panel is shown at once
                    // for picking its presets.
                    panPresets.Visible = true;
                    this.Focus();
                    break;
                // These buttons are hidden and disabled in InitializeComponent. If one is reached
                // anyway, a move off an invalid row is blocked by marking the click handled.
                case NavigatorButtonType.First:
                case NavigatorButtonType.Prev:
                case NavigatorButtonType.PrevPage:
                case NavigatorButtonType.NextPage:
                case NavigatorButtonType.Next:
                case NavigatorButtonType.Last:
                    currentTour = lstTours.FocusedDataRecord as Tour;	//  you must get focused datarow only, if needed!
                    if (currentTour == null)
                        return;

                    if (IsSaveOK(currentTour) == false)
                        e.Handled = true;
                    break;
                // The custom buttons reorder the focused tour by swapping its name, number and
                // type with its neighbour. The tour objects stay in place and only their fields
                // trade. Example: moving up the tour at index 2 swaps its fields with the tour at
                // index 1 and then focuses node 1.
                case NavigatorButtonType.Custom:
                    if (lstTours.FocusedNode == null)
                        return;

                        Tour selTour = lstTours.GetDataRecordByNode(lstTours.FocusedNode) as Tour;
                        Tour changedTour = null;
                        int idx = -1;
                        switch (e.Button.ImageIndex)
                        {
                            // The custom buttons are told apart by image index: 15 moves up and 16
                            // moves down. Any other index leaves idx at -1, and the indexer below
                            // is then called with it.
                            case 15:    //UpArrow
                                idx = PresentationModel.CustomTours.IndexOf(selTour) - 1;
                                if (idx < 0)
                                    return;
                                break;
                            case 16:    //DownArrow;
                                idx = PresentationModel.CustomTours.IndexOf(selTour) + 1;
                                if (idx >= PresentationModel.CustomTours.Count)
                                    return;
                                break;
                        }
                        changedTour = PresentationModel.CustomTours[idx];

                        //Swap
                        string tourName = changedTour.TourName;
                        TourType tourType = changedTour.TourType;
                        int tourNumber = changedTour.TourNumber;
                        changedTour.TourName = selTour.TourName;
                        changedTour.TourNumber = selTour.TourNumber;
                        changedTour.TourType = selTour.TourType;
                        selTour.TourName = tourName;
                        selTour.TourNumber = tourNumber;
                        selTour.TourType = tourType;
                        // Node idx is taken to hold the list item at idx, so focus lands on the
                        // row that now carries the selected tour's fields.
                        lstTours.SetFocusedNode(lstTours.Nodes[idx]);
                    break;

                // Closes the cell editor, which posts its value, and then commits the row's edits
                // to the data source.
                case NavigatorButtonType.EndEdit:
                    lstTours.CloseEditor();
                    lstTours.EndCurrentEdit();
                    break;

                // Escape only undoes changes made in the current edit. To discard everything done
                // to the item, end the edit first and then press Escape.
                case NavigatorButtonType.CancelEdit:        //ESC按键只取消Edit状态中的改变，恢复原先状态；如果需要取消当前Item的所有变化，必须先手动按End键，EndEdit，在手动效果ESC按键。
                    lstTours.CancelCurrentEdit();
                    break;
             
            }
        }

        /// <summary>
        /// Validates the focused tour each time a cell editor closes, so errors show as soon as the
        /// user leaves the cell. The result is not used because no focus move is being decided
        /// here.
        /// </summary>
        private void lstTours_HiddenEditor(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;
 
            Tour tmpTour = lstTours.FocusedDataRecord as Tour;
            if (tmpTour == null)
                return;

            IsSaveOK(tmpTour);
        }

        /// <summary>
        /// Handles the Start and Stop buttons of the camera controls column. The editor calls it,
        /// and so does lstTours_MouseUp. It acts on the focused tour, not on the editor passed in.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Each button's Tag must be a string or null for this cast. Tags other than the two
            // handled below do nothing.
            string tag = (string)(e.Button.Tag);
            Tour tmpTour = lstTours.FocusedDataRecord as Tour;
            if (tmpTour == null)
                return;

            switch(tag)
            { 
                // The editor buttons are told apart by their string Tag. Stop passes only the
                // number, while start also passes the type.
                case "TourStart":
                    PresentationModel.TourStart(tmpTour.TourType, tmpTour.TourNumber);
                    break;
                case "TourStop":
                    PresentationModel.TourStop(tmpTour.TourNumber);
                    break;
            }
        }

        /// <summary>
        /// Shows the presets panel only for software tours. A node without a Tour record leaves the
        /// panel hidden. Hiding and then showing the panel reloads the lists for the newly focused
        /// tour through VisibleChanged.
        /// </summary>
        private void lstTours_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing)
                return;
 
            panPresets.Visible = false;
            Tour tmpTour = lstTours.GetDataRecordByNode(e.Node) as Tour;
            if (tmpTour == null)
                return;
            if (tmpTour.TourType == TourType.Software)
                panPresets.Visible = true;
        }

        /// <summary>
        /// Passes the presets checked in lstPresets to the model, which adds them to the working
        /// list of the focused tour. The selected tree is then rebuilt from m_curPresetTours.
        /// Nothing happens when no preset is checked.
        /// </summary>
        private void butAddPreset_Click(object sender, EventArgs e)
        {
            if (lstTours.FocusedDataRecord == null)
                return;

            List<CameraItem> checkedList = new List<CameraItem>();
            foreach (ITeldaliaTreeNode node in lstPresets.CheckedItems)
                checkedList.Add(node as CameraItem);
            if (checkedList.Count > 0)
            {
                PresentationModel.AddPresetsForTour(lstTours.FocusedDataRecord as Tour, m_curPresetTours, checkedList, false);
                lstSelectedPresets.TreeData = m_curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
                lstSelectedPresets.CustomRefreshDataSource();                
            }
        }

        /// <summary>
        /// Has the model remove the presets checked in lstSelectedPresets from the working list,
        /// then rebuilds that tree. Nothing happens when no preset is checked.
        /// </summary>
        private void butRemovePreset_Click(object sender, EventArgs e)
        {
            if (lstTours.FocusedDataRecord == null)
                return;

            List<PresetTour> checkedList = new List<PresetTour>();
            foreach (ITeldaliaTreeNode node in lstSelectedPresets.CheckedItems)
                checkedList.Add(node as PresetTour);
            if (checkedList.Count > 0)
            {
                PresentationModel.RemovePresetsForTour(lstTours.FocusedDataRecord as Tour, m_curPresetTours, checkedList, false);
                lstSelectedPresets.TreeData = m_curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
                lstSelectedPresets.CustomRefreshDataSource();
            }
        }

        /// <summary>
        /// Moves the focused preset one place up in m_curPresetTours and rebuilds the tree. It then
        /// focuses the same preset again, so repeated clicks keep moving it, and the focus handler
        /// updates the move buttons when the focus changes.
        /// </summary>
        private void butMoveUp_Click(object sender, EventArgs e)
        {
            if (lstTours.FocusedDataRecord == null || lstSelectedPresets.FocusedDataRecord == null)
                return;
            PresetTour curPresetTour = lstSelectedPresets.FocusedDataRecord as PresetTour;
            PresentationModel.ChangePresetSequence(m_curPresetTours, curPresetTour, true);

            lstSelectedPresets.TreeData = m_curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
            lstSelectedPresets.CustomRefreshDataSource();
            lstSelectedPresets.FocusNodeByData(curPresetTour);
        }

        /// <summary>
        /// Works the same way as butMoveUp_Click, but moves the preset one place down.
        /// </summary>
        private void butMoveDown_Click(object sender, EventArgs e)
        {
            if (lstTours.FocusedDataRecord == null || lstSelectedPresets.FocusedDataRecord == null)
                return;
            PresetTour curPresetTour = lstSelectedPresets.FocusedDataRecord as PresetTour;
            PresentationModel.ChangePresetSequence(m_curPresetTours, curPresetTour, false);

            lstSelectedPresets.TreeData = m_curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
            lstSelectedPresets.CustomRefreshDataSource();
            lstSelectedPresets.FocusNodeByData(curPresetTour);
        }

        /// <summary>
        /// Keeps the move buttons in step with the focused preset. UpdatePresets unhooks this
        /// handler during a rebuild and then calls UpdateSequenceControls once itself.
        /// </summary>
        private void lstSelectedPresets_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateSequenceControls();
        }
                
        private void lstTours_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tmpTreeList = sender as TreeList;
            // In-cell buttons are hit-tested by hand on mouse up because ImmediateEditor is off,
            // so a click does not open the editor. The editor is shown first so its view info can
            // find the button under the pointer.
            TreeListHitInfo hitInfo = tmpTreeList.CalcHitInfo(e.Location);

            //  button clicked
            if ((hitInfo.Node != null) && (hitInfo.Column != null) && (hitInfo.Column.ColumnEdit == repositoryItemButtonEdit1))
            {
                //  getting active editor
                ButtonEdit ed = tmpTreeList.ActiveEditor as ButtonEdit;

                //  showing editor if not visible
                if (ed == null)
                    tmpTreeList.ShowEditor();

                //  editor visible?
                ed = tmpTreeList.ActiveEditor as ButtonEdit;
                // If no button editor is open even after ShowEditor, the click is ignored.
                if (ed == null)
                    return;

                //  getting viewinfo
                var ed_vi = ed.GetViewInfo() as ButtonEditViewInfo;
                if (ed_vi == null)
                    return;

                // getting point
                Point pt = tmpTreeList.PointToScreen(new Point(e.X, e.Y));
                pt = ed.PointToClient(pt);

                // getting info is there any buttons pressed?
                var btn_info = ed_vi.ButtonInfoByPoint(pt);
                if (btn_info != null)
                {
                    // The click is forwarded with the button found under the pointer, so the Tag
                    // switch in the handler picks Start or Stop.
                    repositoryItemButtonEdit1_ButtonClick(ed, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(btn_info.Button));
                }
            }
        }

        /// <summary>
        /// Sends each change of the dwell time spinner to the model for the focused preset. The
        /// editor allows whole numbers from 1 to 3600, so converting the value to int loses
        /// nothing.
        /// </summary>
        private void repositoryItemSpinEdit1_ValueChanged(object sender, EventArgs e)
        {
            PresetTour curPresetTour = lstSelectedPresets.FocusedDataRecord as PresetTour;
            if (curPresetTour != null)
                PresentationModel.ChangeDwellTime(curPresetTour, (int)(sender as SpinEdit).Value);
        }

        private void repositoryItemComboBoxTourType_SelectedValueChanged(object sender, EventArgs e)
        {
            // This is the list that UpdateTours bound from PresentationModel.CustomTours. It is
            // searched for the tours of the chosen type.
            SortedBindingList<Tour> customTours = lstTours.DataSource as SortedBindingList<Tour>;
            // The selected text is looked up in the full list of type texts, which follows the
            // enum order, so types left out in LoadData do not shift the value.
            TourType tourType = (TourType)Array.IndexOf(new string[] { Resources.Software, Resources.Hardware, Resources.Pattern, Resources.Swing, Resources.Other }, (sender as ComboBoxEdit).EditValue.ToString());
            Tour selTour = lstTours.GetDataRecordByNode(lstTours.FocusedNode) as Tour;
            // Assigns repeatedly until the value reads back equal, so a setter that does not take
            // the value on the first try still ends on the chosen type.
            while (selTour.TourType != tourType)    //为了Undo预留
                selTour.TourType = tourType;

            SortedBindingList<Tour> filterTours = customTours.Filter(EntityField.Tour_TourType, tourType);
            // Count includes the focused tour itself once its type has been set, so a count of 0
            // or 1 means no other tour of this type exists.
            if (filterTours.Count <= 1)         //如果就自己一个
                selTour.TourNumber = 1;
            else
            {
                filterTours.Sort(EntityField.Tour_TourNumber);
                int startNumber = -1;
                // Finds the lowest free number strictly between the smallest and largest numbers
                // already used by this type. Example: numbers 1, 2, 4, 7 give 3; numbers 1, 2, 3
                // give no gap, so the fallback below gives 4.
                for (int i = filterTours[0].TourNumber + 1; i < filterTours[filterTours.Count - 1].TourNumber; i++)
                {
                    if (filterTours.Find(EntityField.Tour_TourNumber, i) == null)   //没有其他Tour占用这个数字
                    {
                        startNumber = i;
                        break;
                    }
                }
                if (startNumber < 0)
                    startNumber = filterTours[filterTours.Count - 1].TourNumber + 1;
                selTour.TourNumber = startNumber;
            }            
            // The name is rebuilt after the number so it matches both the new type and the new
            // number. Example: TourTypeStr Swing and number 2 give Swing_2.
            selTour.TourName = selTour.TourTypeStr + "_" + selTour.TourNumber;
            // The comparison is against the localized display text, not the enum, so the presets
            // panel follows the resource string for the software type.
            if ((sender as ComboBoxEdit).EditValue.ToString() == Resources.Software)
            {
                // Making the panel visible raises VisibleChanged, which already calls
                // UpdatePresets. The refresh is only called directly when the panel is already
                // shown.
                if (panPresets.Visible == true)
                    UpdatePresets();
                else
                    panPresets.Visible = true;
            }
            else
                panPresets.Visible = false;
        }

        /// <summary>
        /// Replaces the text of colIndex cells only. Every other column draws its bound value.
        /// </summary>
        private void lstTours_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.Name == "colIndex")
            {
                // The index column shows the node's position counting from 1, so it stays right
                // after the swaps done by the custom buttons.
                int idx = lstTours.GetNodeIndex(e.Node) + 1;
                if (e.CellText != idx.ToString())
                { 
                    e.CellText = idx.ToString();
                }
            }           
        }

        /// <summary>
        /// Runs when focus leaves the page and there are unsaved changes. Yes validates and then
        /// saves, No discards the changes, and Cancel puts focus back on the page.
        /// </summary>
        private void PageTours_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || PresentationModel.IsUnsavedChanges == false)
                return;

            CustomDialogResult result = CustomDialogResult.No;
            // While a new item is being added, no prompt is shown and the result stays No, so the
            // changes are cancelled.
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            switch (result)
            {
                case CustomDialogResult.Yes:
                    // When the check fails, e.Cancel keeps focus on the page so the user can fix
                    // the errors.
                    if (!PresentationModel.IsSaveOK2())
                    {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                // Validating is not cancelled here, so whether focus can still move depends on
                // AutoValidate being set to EnableAllowFocusChange.
                case CustomDialogResult.Cancel:
                    this.Focus();
                    break;
            }
        }

        private void repItemSpinEditNo_ValueChanged(object sender, EventArgs e)
        {
            // The tour number editor allows 1 through 60000 with at most 5 digits.
            int tmpDrTourNumber = (int)(sender as SpinEdit).Value;
            Tour tmpTour = lstTours.GetDataRecordByNode(lstTours.FocusedNode) as Tour;
            // Assigns repeatedly until the value reads back equal, matching the tour type handler.
            // The name is then rebuilt from the new number.
            while (tmpTour.TourNumber != tmpDrTourNumber)     //为了Undo预留
                tmpTour.TourNumber = tmpDrTourNumber;
            tmpTour.TourName = tmpTour.TourTypeStr + "_" + tmpTour.TourNumber;
        }

        /// <summary>
        /// Every show or hide of the panel calls UpdatePresets. It returns at once when the panel
        /// is hidden, so only showing the panel reloads the lists.
        /// </summary>
        private void panPresets_VisibleChanged(object sender, EventArgs e)
        {
            UpdatePresets();
        }

        protected override void Dispose(bool disposing)
        {
            // Clears ControlDisposing and removes the model handlers before the components are
            // disposed, so late events stop early.
            BeforeDisposeComponents(disposing);

            // components holds imageCollection1, pmodBindingSource and resourceProvider1, all
            // created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies its localized properties and hooks the event handlers
        /// used above. It also sets the limits the handlers rely on: tour numbers 1 to 60000, dwell
        /// times 1 to 3600 and names of at most 100 characters. The navigator's Prev, Next, First,
        /// Last, page and Edit buttons are hidden, and AutoValidate is set so focus can leave the
        /// page while Validating runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTours));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.repositoryItemTextEditIndex = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.butMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.panPresets = new DevExpress.XtraEditors.PanelControl();
            this.butRemovePreset = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.butAddPreset = new DevExpress.XtraEditors.SimpleButton();
            this.butMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.lstSelectedPresets = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colPresetName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDwellTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.lstPresets = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCameraControls = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lstTours = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTourNum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemSpinEditNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colTourType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBoxTourType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panNavigator = new DevExpress.XtraEditors.PanelControl();
            this.lbl_ActvateIVCP = new DevExpress.XtraEditors.LabelControl();
            this.chkVisibleOnController = new DevExpress.XtraEditors.CheckEdit();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPresets)).BeginInit();
            this.panPresets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedPresets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPresets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxTourType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panNavigator)).BeginInit();
            this.panNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkVisibleOnController.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemTextEditIndex
            // 
            resources.ApplyResources(this.repositoryItemTextEditIndex, "repositoryItemTextEditIndex");
            this.repositoryItemTextEditIndex.Mask.EditMask = null;
            this.repositoryItemTextEditIndex.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEditIndex.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEditIndex.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEditIndex.Mask.SaveLiteral")));
            this.repositoryItemTextEditIndex.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEditIndex.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEditIndex.Name = "repositoryItemTextEditIndex";
            // 
            // butMoveUp
            // 
            this.butMoveUp.Appearance.Options.UseFont = true;
            this.butMoveUp.Image = Teldalia.SharedResources.SharedResources.Etc_UpArrow;
            resources.ApplyResources(this.butMoveUp, "butMoveUp");
            this.butMoveUp.Name = "butMoveUp";
            this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_Click);
            // 
            // panPresets
            // 
            this.panPresets.Appearance.Options.UseFont = true;
            this.panPresets.Controls.Add(this.butMoveUp);
            this.panPresets.Controls.Add(this.butRemovePreset);
            this.panPresets.Controls.Add(this.butAddPreset);
            this.panPresets.Controls.Add(this.butMoveDown);
            this.panPresets.Controls.Add(this.lstSelectedPresets);
            this.panPresets.Controls.Add(this.lstPresets);
            this.panPresets.Controls.Add(this.labelControl3);
            this.panPresets.Controls.Add(this.labelControl2);
            this.panPresets.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panPresets, "panPresets");
            this.panPresets.Name = "panPresets";
            this.panPresets.VisibleChanged += new System.EventHandler(this.panPresets_VisibleChanged);
            // 
            // butRemovePreset
            // 
            this.butRemovePreset.Appearance.Options.UseFont = true;
            this.butRemovePreset.ImageIndex = 0;
            this.butRemovePreset.ImageList = this.imageCollection1;
            resources.ApplyResources(this.butRemovePreset, "butRemovePreset");
            this.butRemovePreset.Name = "butRemovePreset";
            this.butRemovePreset.Click += new System.EventHandler(this.butRemovePreset_Click);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // butAddPreset
            // 
            this.butAddPreset.Appearance.Options.UseFont = true;
            this.butAddPreset.ImageIndex = 1;
            this.butAddPreset.ImageList = this.imageCollection1;
            this.butAddPreset.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.butAddPreset, "butAddPreset");
            this.butAddPreset.Name = "butAddPreset";
            this.butAddPreset.Click += new System.EventHandler(this.butAddPreset_Click);
            // 
            // butMoveDown
            // 
            this.butMoveDown.Appearance.Options.UseFont = true;
            this.butMoveDown.Image = Teldalia.SharedResources.SharedResources.Etc_DownArrow;
            resources.ApplyResources(this.butMoveDown, "butMoveDown");
            this.butMoveDown.Name = "butMoveDown";
            this.butMoveDown.Click += new System.EventHandler(this.butMoveDown_Click);
            // 
            // lstSelectedPresets
            // 
            this.lstSelectedPresets.AllowCopyByDragDrop = false;
            this.lstSelectedPresets.CheckboxColumn = null;
            this.lstSelectedPresets.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPresetName,
            this.colDwellTime});
            resources.ApplyResources(this.lstSelectedPresets, "lstSelectedPresets");
            this.lstSelectedPresets.Name = "lstSelectedPresets";
            this.lstSelectedPresets.OptionsMenu.EnableColumnMenu = false;
            this.lstSelectedPresets.OptionsMenu.EnableFooterMenu = false;
            this.lstSelectedPresets.OptionsView.ShowIndicator = false;
            this.lstSelectedPresets.OptionsView.ShowRoot = false;
            this.lstSelectedPresets.PopupHandler = null;
            this.lstSelectedPresets.PopupMenu = null;
            this.lstSelectedPresets.ReadOnly = true;
            this.lstSelectedPresets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.lstSelectedPresets.ShowCheckBoxes = true;
            this.lstSelectedPresets.UseCustomCellDrawing = false;
            this.lstSelectedPresets.UseDefaultImage = false;
            this.lstSelectedPresets.UsePreFocus = false;
            this.lstSelectedPresets.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstSelectedPresets.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSelectedPresets_FocusedNodeChanged);
            // 
            // colPresetName
            // 
            this.colPresetName.AppearanceCell.Options.UseFont = true;
            this.colPresetName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPresetName.AppearanceHeader.Font")));
            this.colPresetName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colPresetName, "colPresetName");
            this.colPresetName.FieldName = "DisplayText";
            this.colPresetName.Name = "colPresetName";
            this.colPresetName.OptionsColumn.AllowEdit = false;
            this.colPresetName.OptionsColumn.AllowMove = false;
            this.colPresetName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPresetName.OptionsColumn.AllowSort = false;
            this.colPresetName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDwellTime
            // 
            this.colDwellTime.AppearanceCell.Options.UseFont = true;
            this.colDwellTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDwellTime.AppearanceHeader.Font")));
            this.colDwellTime.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDwellTime, "colDwellTime");
            this.colDwellTime.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colDwellTime.FieldName = "DwellTime";
            this.colDwellTime.Name = "colDwellTime";
            this.colDwellTime.OptionsColumn.AllowMove = false;
            this.colDwellTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDwellTime.OptionsColumn.AllowSort = false;
            this.colDwellTime.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemSpinEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemSpinEdit1.Mask.MaskType")));
            this.repositoryItemSpinEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.SaveLiteral")));
            this.repositoryItemSpinEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // lstPresets
            // 
            this.lstPresets.AllowCopyByDragDrop = false;
            this.lstPresets.CheckboxColumn = null;
            this.lstPresets.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.lstPresets, "lstPresets");
            this.lstPresets.Name = "lstPresets";
            this.lstPresets.OptionsBehavior.Editable = false;
            this.lstPresets.OptionsMenu.EnableColumnMenu = false;
            this.lstPresets.OptionsMenu.EnableFooterMenu = false;
            this.lstPresets.OptionsView.ShowColumns = false;
            this.lstPresets.OptionsView.ShowIndicator = false;
            this.lstPresets.OptionsView.ShowRoot = false;
            this.lstPresets.OptionsView.ShowVertLines = false;
            this.lstPresets.PopupHandler = null;
            this.lstPresets.PopupMenu = null;
            this.lstPresets.ReadOnly = false;
            this.lstPresets.ShowCheckBoxes = true;
            this.lstPresets.UseCustomCellDrawing = false;
            this.lstPresets.UseDefaultImage = false;
            this.lstPresets.UsePreFocus = false;
            this.lstPresets.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseFont = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), resources.GetString("repositoryItemButtonEdit1.Buttons8"), null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons10"))), resources.GetString("repositoryItemButtonEdit1.Buttons11"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons12"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons13"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons14"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons16"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemButtonEdit1.Buttons17"), resources.GetString("repositoryItemButtonEdit1.Buttons18"), null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons19"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // colCameraControls
            // 
            this.colCameraControls.AppearanceCell.Options.UseFont = true;
            this.colCameraControls.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colCameraControls.AppearanceHeader.Font")));
            this.colCameraControls.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colCameraControls, "colCameraControls");
            this.colCameraControls.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colCameraControls.FieldName = "Camera Controls";
            this.colCameraControls.Name = "colCameraControls";
            this.colCameraControls.OptionsColumn.AllowMove = false;
            this.colCameraControls.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCameraControls.OptionsColumn.AllowSize = false;
            this.colCameraControls.OptionsColumn.AllowSort = false;
            this.colCameraControls.OptionsColumn.FixedWidth = true;
            this.colCameraControls.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemTextEditName
            // 
            this.repItemTextEditName.Appearance.Options.UseFont = true;
            this.repItemTextEditName.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditName.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditName.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditName, "repItemTextEditName");
            this.repItemTextEditName.Mask.EditMask = null;
            this.repItemTextEditName.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemTextEditName.Mask.IgnoreMaskBlank")));
            this.repItemTextEditName.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemTextEditName.Mask.SaveLiteral")));
            this.repItemTextEditName.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemTextEditName.Mask.ShowPlaceHolders")));
            this.repItemTextEditName.MaxLength = 100;
            this.repItemTextEditName.Name = "repItemTextEditName";
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colName.AppearanceHeader.Font")));
            this.colName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colName, "colName");
            this.colName.ColumnEdit = this.repItemTextEditName;
            this.colName.FieldName = "TourName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.AllowSize = false;
            this.colName.OptionsColumn.AllowSort = false;
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lstTours, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panPresets, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panNavigator, 0, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // lstTours
            // 
            this.lstTours.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstTours, "lstTours");
            this.lstTours.CheckboxColumn = null;
            this.lstTours.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colIndex,
            this.colName,
            this.colCameraControls,
            this.colTourNum,
            this.colTourType});
            this.lstTours.Name = "lstTours";
            this.lstTours.OptionsBehavior.AutoFocusNewNode = true;
            this.lstTours.OptionsBehavior.ImmediateEditor = false;
            this.lstTours.OptionsBehavior.PopulateServiceColumns = true;
            this.lstTours.OptionsMenu.EnableColumnMenu = false;
            this.lstTours.OptionsMenu.EnableFooterMenu = false;
            this.lstTours.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstTours.OptionsSelection.MultiSelect = true;
            this.lstTours.OptionsView.ShowIndicator = false;
            this.lstTours.OptionsView.ShowRoot = false;
            this.lstTours.PopupHandler = null;
            this.lstTours.PopupMenu = null;
            this.lstTours.ReadOnly = true;
            this.lstTours.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repItemTextEditName,
            this.repItemSpinEditNo,
            this.repositoryItemComboBoxTourType});
            this.lstTours.UseCustomCellDrawing = false;
            this.lstTours.UseDefaultImage = false;
            this.lstTours.UsePreFocus = false;
            this.lstTours.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstTours.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTours_MouseUp);
            this.lstTours.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lstTours_CustomDrawNodeCell);
            this.lstTours.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstTours_FocusedNodeChanged);
            this.lstTours.HiddenEditor += new System.EventHandler(this.lstTours_HiddenEditor);
            this.lstTours.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstTours_BeforeFocusNode);
            // 
            // colIndex
            // 
            this.colIndex.AppearanceCell.Options.UseFont = true;
            this.colIndex.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colIndex.AppearanceHeader.Font")));
            this.colIndex.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colIndex, "colIndex");
            this.colIndex.ColumnEdit = this.repositoryItemTextEditIndex;
            this.colIndex.FieldName = "Index";
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.AllowEdit = false;
            this.colIndex.OptionsColumn.AllowFocus = false;
            this.colIndex.OptionsColumn.AllowMove = false;
            this.colIndex.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIndex.OptionsColumn.AllowSize = false;
            this.colIndex.OptionsColumn.AllowSort = false;
            this.colIndex.OptionsColumn.FixedWidth = true;
            this.colIndex.OptionsColumn.ReadOnly = true;
            this.colIndex.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colTourNum
            // 
            this.colTourNum.AppearanceCell.Options.UseFont = true;
            this.colTourNum.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colTourNum.AppearanceHeader.Font")));
            this.colTourNum.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colTourNum, "colTourNum");
            this.colTourNum.ColumnEdit = this.repItemSpinEditNo;
            this.colTourNum.FieldName = "TourNumber";
            this.colTourNum.Name = "colTourNum";
            this.colTourNum.OptionsColumn.AllowMove = false;
            this.colTourNum.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colTourNum.OptionsColumn.AllowSize = false;
            this.colTourNum.OptionsColumn.AllowSort = false;
            this.colTourNum.OptionsColumn.FixedWidth = true;
            // 
            // repItemSpinEditNo
            // 
            this.repItemSpinEditNo.Appearance.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemSpinEditNo, "repItemSpinEditNo");
            this.repItemSpinEditNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditNo.IsFloatValue = false;
            this.repItemSpinEditNo.Mask.EditMask = resources.GetString("repItemSpinEditNo.Mask.EditMask");
            this.repItemSpinEditNo.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemSpinEditNo.Mask.IgnoreMaskBlank")));
            this.repItemSpinEditNo.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repItemSpinEditNo.Mask.MaskType")));
            this.repItemSpinEditNo.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemSpinEditNo.Mask.SaveLiteral")));
            this.repItemSpinEditNo.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemSpinEditNo.Mask.ShowPlaceHolders")));
            this.repItemSpinEditNo.MaxLength = 5;
            this.repItemSpinEditNo.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.repItemSpinEditNo.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repItemSpinEditNo.Name = "repItemSpinEditNo";
            this.repItemSpinEditNo.ValueChanged += new System.EventHandler(this.repItemSpinEditNo_ValueChanged);
            // 
            // colTourType
            // 
            this.colTourType.AppearanceCell.Options.UseFont = true;
            this.colTourType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colTourType.AppearanceHeader.Font")));
            this.colTourType.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colTourType, "colTourType");
            this.colTourType.ColumnEdit = this.repositoryItemComboBoxTourType;
            this.colTourType.FieldName = "TourTypeStr";
            this.colTourType.Name = "colTourType";
            this.colTourType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colTourType.OptionsColumn.AllowSize = false;
            this.colTourType.OptionsColumn.AllowSort = false;
            this.colTourType.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemComboBoxTourType
            // 
            resources.ApplyResources(this.repositoryItemComboBoxTourType, "repositoryItemComboBoxTourType");
            this.repositoryItemComboBoxTourType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxTourType.Buttons"))))});
            this.repositoryItemComboBoxTourType.Name = "repositoryItemComboBoxTourType";
            this.repositoryItemComboBoxTourType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxTourType.SelectedValueChanged += new System.EventHandler(this.repositoryItemComboBoxTourType_SelectedValueChanged);
            // 
            // panNavigator
            // 
            resources.ApplyResources(this.panNavigator, "panNavigator");
            this.panNavigator.Appearance.Options.UseFont = true;
            this.panNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panNavigator.Controls.Add(this.lbl_ActvateIVCP);
            this.panNavigator.Controls.Add(this.chkVisibleOnController);
            this.panNavigator.Controls.Add(this.controlNavigator1);
            this.panNavigator.Name = "panNavigator";
            // 
            // lbl_ActvateIVCP
            // 
            this.lbl_ActvateIVCP.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_ActvateIVCP.Appearance.ForeColor")));
            resources.ApplyResources(this.lbl_ActvateIVCP, "lbl_ActvateIVCP");
            this.lbl_ActvateIVCP.Name = "lbl_ActvateIVCP";
            // 
            // chkVisibleOnController
            // 
            this.chkVisibleOnController.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableTour", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkVisibleOnController, "chkVisibleOnController");
            this.chkVisibleOnController.Name = "chkVisibleOnController";
            this.chkVisibleOnController.Properties.Appearance.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AutoHeight = ((bool)(resources.GetObject("chkVisibleOnController.Properties.AutoHeight")));
            this.chkVisibleOnController.Properties.Caption = resources.GetString("chkVisibleOnController.Properties.Caption");
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodTours);
            // 
            // controlNavigator1
            // 
            this.controlNavigator1.Buttons.Edit.Enabled = false;
            this.controlNavigator1.Buttons.Edit.Visible = false;
            this.controlNavigator1.Buttons.First.Enabled = false;
            this.controlNavigator1.Buttons.First.Visible = false;
            this.controlNavigator1.Buttons.Last.Enabled = false;
            this.controlNavigator1.Buttons.Last.Visible = false;
            this.controlNavigator1.Buttons.Next.Enabled = false;
            this.controlNavigator1.Buttons.Next.Visible = false;
            this.controlNavigator1.Buttons.NextPage.Enabled = false;
            this.controlNavigator1.Buttons.NextPage.Visible = false;
            this.controlNavigator1.Buttons.Prev.Enabled = false;
            this.controlNavigator1.Buttons.Prev.Visible = false;
            this.controlNavigator1.Buttons.PrevPage.Enabled = false;
            this.controlNavigator1.Buttons.PrevPage.Visible = false;
            this.controlNavigator1.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("controlNavigator1.CustomButtons"))), resources.GetString("controlNavigator1.CustomButtons1")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("controlNavigator1.CustomButtons2"))), resources.GetString("controlNavigator1.CustomButtons3"))});
            resources.ApplyResources(this.controlNavigator1, "controlNavigator1");
            this.controlNavigator1.Name = "controlNavigator1";
            this.controlNavigator1.NavigatableControl = this.lstTours;
            this.controlNavigator1.ShowToolTips = true;
            this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.ImageButtonSlider_Left));
            resourceImageItem1.ResourceType = null;
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.ImageButtonSlider_Right));
            resourceImageItem2.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            // 
            // PageTours
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageTours";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageTours_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPresets)).EndInit();
            this.panPresets.ResumeLayout(false);
            this.panPresets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedPresets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPresets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxTourType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panNavigator)).EndInit();
            this.panNavigator.ResumeLayout(false);
            this.panNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkVisibleOnController.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditIndex;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton butMoveUp;
        /// <summary>
        /// Holds the preset controls. Its visibility marks whether the focused tour is a software
        /// tour, and showing or hiding it drives UpdatePresets through VisibleChanged.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panPresets;
        private DevExpress.XtraEditors.SimpleButton butRemovePreset;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton butAddPreset;
        private DevExpress.XtraEditors.SimpleButton butMoveDown;
        /// <summary>
        /// Check list of the presets the model offers for the device. Its checked items feed
        /// butAddPreset_Click.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstPresets;
        /// <summary>
        /// Shows m_curPresetTours with an editable dwell time. Its checked items feed
        /// butRemovePreset_Click, and its focused item decides which move buttons are enabled.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSelectedPresets;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPresetName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDwellTime;
        /// <summary>
        /// Dwell time editor, limited to whole numbers from 1 to 3600.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// The in-cell Start and Stop buttons. They are told apart by their string Tag and
        /// hit-tested by hand in lstTours_MouseUp.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraControls;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panNavigator;
        /// <summary>
        /// Bound through pmodBindingSource to the model's EnableTour and written back on each
        /// property change.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkVisibleOnController;
        /// <summary>
        /// Holds the one-item list with the current model. AllowNew is off, so the binding source
        /// cannot add a model itself.
        /// </summary>
        private System.Windows.Forms.BindingSource pmodBindingSource;
        /// <summary>
        /// Navigator for lstTours. Its Append, EndEdit and CancelEdit buttons and its two custom
        /// buttons are handled in controlNavigator1_ButtonClick.
        /// </summary>
        private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIndex;
        /// <summary>
        /// Tour grid. Its editors open only through editing or the MouseUp hit test, because
        /// ImmediateEditor is off.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstTours;
        /// <summary>
        /// Tour number editor. Its ValueChanged sets the number on the focused tour and renames the
        /// tour.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditNo;
        /// <summary>
        /// The Apply and Cancel buttons, switched on and off through ChangeButtonStatus.
        /// </summary>
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTourNum;
        /// <summary>
        /// Filled in LoadData with only the type texts the device allows. Typing is disabled, so
        /// only those texts can be picked.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxTourType;
        /// <summary>
        /// LoadData shows it only when the camera reports IVCP support.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbl_ActvateIVCP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTourType;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
    }
}

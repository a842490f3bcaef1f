using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageSWTours : ConfigPageBase
	{
		#region Fields

		PmodTours pmodTours;
		/// <summary>
		/// The preset list of the focused tour that is being edited on the page.
		/// </summary>
		SortedBindingList<PresetTour> curPresetTours;
		#endregion

		#region Constructor

		/// <summary>
		/// The navigator exists only after InitializeComponent, so its hints are assigned here.
		/// </summary>
		public PageSWTours()
		{
			InitializeComponent();

			// Assign locaized text to Navigator buttons
			this.controlNavigator1.Buttons.Append.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_Append;
			this.controlNavigator1.Buttons.CancelEdit.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_CancelEdit;
			this.controlNavigator1.Buttons.Edit.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_Edit;
			this.controlNavigator1.Buttons.EndEdit.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_EndEdit;
			this.controlNavigator1.Buttons.First.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_First;
			this.controlNavigator1.Buttons.Last.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_Last;
			this.controlNavigator1.Buttons.Next.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_Next;
			this.controlNavigator1.Buttons.NextPage.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_NextPage;
			this.controlNavigator1.Buttons.Prev.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_Prev;
			this.controlNavigator1.Buttons.PrevPage.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_PrevPage;
			this.controlNavigator1.Buttons.Remove.Hint = Teldalia.Client.ConfigManager.Properties.Resources.Navigator_Remove;
		}
		#endregion

		#region Private & Protected methods

		/// <summary>
		/// Determines whether [is recurrence tab stop].
		/// </summary>
		/// <returns></returns>
		protected override bool RecurrenceTabStop
		{
			get
			{
				if (this.PresentationModel.IsUnsavedChanges)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets the presentation model.
		/// </summary>
		/// <value>The presentation model.</value>
		protected PmodTours PresentationModel
		{
			get { return pmodTours; }
			set { pmodTours = value; }
		}

		/// <summary>
		/// Befores the dispose components.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		private void BeforeDisposeComponents(bool disposing)
		{
			// Set before anything is torn down. Dispose calls this ahead of components.Dispose, so
			// focus and editor events raised while child controls go away return early instead of
			// validating or rebinding.
			this.ControlDisposing = disposing;
			Uninitialize();
		}

		/// <summary>
		/// Updates the tours.
		/// </summary>
		private void UpdateTours()
		{
			// Detached while the list is rebound so reassigning the data source does not run
			// UpdatePresets for every intermediate focus change; it is reattached once the new
			// rows are in place.
			this.lstTours.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(lstTours_FocusedNodeChanged);
			// Makes the tree list finish initializing before binding, even if the page has not
			// been shown yet.
			lstTours.ForceInitialize();
			this.lstTours.DataSource = PresentationModel.CustomTours;
			this.lstTours.CustomRefreshDataSource();
			// Reattached only after CustomRefreshDataSource, so later focus changes refresh the
			// presets again.
			this.lstTours.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstTours_FocusedNodeChanged);
			// Presets
			UpdatePresets();
		}

		/// <summary>
		/// Inits the data binding source.
		/// </summary>
		private void InitDataBindingSource()
		{
			// Add ModelBase instance to the BindingSource
			base.SafeSetBindingListToBindingSource(this.pmodBindingSource, new BindingList<PmodTours>() { PresentationModel });
			// Tours
			UpdateTours();
			// Presets
			UpdatePresets();
		}

		/// <summary>
		/// Initializes the specified model.
		/// </summary>
		/// <param name="model">The model.</param>
		private void Initialize(PmodConfigManager model)
		{
			// Create presentation model
			this.PresentationModel = new PmodTours(model);
			this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
			this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
			this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
			this.PresentationModel.CustomToursChanged += new EventHandler(PresentationModel_CustomToursChanged);
			this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
			this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
			this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
			// Add binding source
			this.AddBindingSourceInstance<PmodTours>(this.pmodBindingSource);
		}

		/// <summary>
		/// Uninitializes this instance.
		/// </summary>
		private void Uninitialize()
		{
			// Null when the page is disposed before LoadData ever ran.
			if (this.PresentationModel != null)
			{
				// A new delegate with the same target and method compares equal, so this removes
				// the handler added in Initialize.
				PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
				this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
				this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
				this.PresentationModel.CustomToursChanged -= new EventHandler(PresentationModel_CustomToursChanged);
				this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
				this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
				this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
			}
		}

		/// <summary>
		/// Changes the button status.
		/// </summary>
		/// <param name="enableApply">if set to <c>true</c> [enable apply].</param>
		/// <param name="enableCancel">if set to <c>true</c> [enable cancel].</param>
		private void ChangeButtonStatus(bool enableApply, bool enableCancel)
		{
			// The model may raise events off the UI thread. Invoke blocks until the buttons are
			// updated on the UI thread.
			if (this.InvokeRequired)
			{
				ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
				this.Invoke(d, new object[] { enableApply, enableCancel });
			}
			else
			{
				this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
				this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
			}
		}

		/// <summary>
		/// Inits the page data.
		/// </summary>
		private void InitPageData()
		{
			InitDataBindingSource();
			// Buttons status
			ChangeButtonStatus(false, false);
		}

		/// <summary>
		/// Save changes.
		/// </summary>
		private void SaveChanges()
		{
			PresentationModel.SaveChanges();
		}

		/// <summary>
		/// Cancel changes.
		/// </summary>
		private void CancelChanges()
		{
			PresentationModel.CancelChanges();
		}

		/// <summary>
		/// Determines whether [is save OK] [the specified tour].
		/// </summary>
		/// <param name="tour">The tour.</param>
		/// <returns>
		///   <c>true</c> if [is save OK] [the specified tour]; otherwise, <c>false</c>.
		/// </returns>
		private bool IsSaveOK(Tour tour)
		{
			if (PresentationModel.IsSaveOK(tour))
			{
				this.lstTours.ClearColumnErrors();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Updates the presets.
		/// </summary>
		private void UpdatePresets()
		{
			// An empty tour list hides the preset panel and leaves curPresetTours on the previous
			// tour's list. The preset handlers check for a focused tour before using it.
			if (this.lstTours.FocusedDataRecord == null)
			{
				this.panPresets.Visible = false;
				return;
			}

			this.panPresets.Visible = true;

			// All presets
			lstPresets.ForceInitialize();
			this.lstPresets.TreeData = this.PresentationModel.Presets.ConvertItemType<ITeldaliaTreeNode>();
			this.lstPresets.CustomRefreshDataSource();

			// Selected presets
            this.lstSelectedPresets.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(lstSelectedPresets_FocusedNodeChanged);
			lstSelectedPresets.ForceInitialize();
			// curPresetTours is the working list for the focused tour. The add, remove and move
			// handlers change it through the presentation model and then rebind it, so it must be
			// replaced whenever the focused tour changes.
			curPresetTours = PresentationModel.GetSelectedPresets(this.lstTours.FocusedDataRecord as Tour);
			this.lstSelectedPresets.TreeData = curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
			this.lstSelectedPresets.CustomRefreshDataSource();
            // Reattached only after curPresetTours and TreeData both point at the new tour's list,
            // so UpdateSequenceControls never sees the old list. It runs once explicitly below.
            this.lstSelectedPresets.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lstSelectedPresets_FocusedNodeChanged);

			UpdateSequenceControls();
		}

		/// <summary>
		/// Updates the sequence controls.
		/// </summary>
		private void UpdateSequenceControls()
		{
			// With no preset focused, both move buttons are disabled. Otherwise the model decides
			// whether the preset can move.
			if (this.lstSelectedPresets.FocusedDataRecord == null)
			{
				this.butMoveUp.Enabled = false;
				this.butMoveDown.Enabled = false;
				return;
			}

			// Move up & Down availability
			PresetTour preset = this.lstSelectedPresets.FocusedDataRecord as PresetTour;
			this.butMoveUp.Enabled = PresentationModel.CanChangeSequence(curPresetTours, preset, true);
			this.butMoveDown.Enabled = PresentationModel.CanChangeSequence(curPresetTours, preset, false);
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Loads the data.
		/// </summary>
		public void LoadData(PmodConfigManager model, Device device, TourType tourType)
		{
			// The first call creates the model and subscribes its events once. Later calls made
			// while edits are unsaved return without loading, so pending changes are not replaced
			// by another device's or tour type's data.
			if (PresentationModel == null)
				Initialize(model);
			else if (PresentationModel.IsUnsavedChanges)
				return;

			PresentationModel.LoadData(tourType, device);
		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Presentations the model_ validation error.
		/// </summary>
		/// <param name="errorList">The error list.</param>
		private void PresentationModel_ValidationError(List<ValidationError> errorList)
		{
			this.lstTours.ClearColumnErrors();

			foreach (ValidationError error in errorList)
			{
				// Columns[0] is TourNumber and Columns[1] is TourName, following the AddRange
				// order in the designer. Columns cannot be moved, so these indexes stay valid.
				if (error.PropertyName == EntityField.Tour_TourNumber.ToString())
				{
					this.lstTours.SetColumnError(this.lstTours.Columns[0], error.ErrorMessage);
					// Focus
					this.lstTours.FocusedColumn = this.lstTours.Columns[0];
                    // Posts the editor value to the record. Number errors only mark the column;
                    // name errors also show a message box.
                    this.lstTours.PostEditor();
                }
				else if (error.PropertyName == EntityField.Tour_TourName.ToString())
				{
					this.lstTours.SetColumnError(this.lstTours.Columns[1], error.ErrorMessage);
					// Focus
					this.lstTours.FocusedColumn = this.lstTours.Columns[1];
                    this.lstTours.PostEditor();
					CustomMessageBox.Show(error.ErrorMessage, global::Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleError);
				}
			}
		}

		/// <summary>
		/// Presentations the model_ save changes finished.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
		{
			// Marshalled to the UI thread because the model may report completion from another
			// thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
			}
			else
			{
				// Apply & Cancel ... disability
				ChangeButtonStatus(false, false);
                
				this.Focus();
				// Apply and Cancel were just disabled, so focus moves forward from them to the
				// next tab stop, wrapping if needed.
				this.SelectNextControl(this.pageButtons1, true, true, true, true);
			}
		}

		/// <summary>
		/// Presentations the model_ cancel changes finished.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
			}
			else
			{
				// For updating custom tour list
				UpdateTours();

				// Apply & Cancel ... disability
				ChangeButtonStatus(false, false);

				this.Focus();
				this.SelectNextControl(this.pageButtons1, true, true, true, true);
			}
		}

		/// <summary>
		/// Presentations the model_ custom tours changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void PresentationModel_CustomToursChanged(object sender, EventArgs e)
		{
			// Update tours
			UpdateTours();
		}

		/// <summary>
		/// Handles the MessageRaised event of the PresentationModel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs"/> instance containing the event data.</param>
		void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			// Only the first message is shown, so the list must hold at least one entry.
			e.Messages[0].ShowMessageBox(this);
		}

		/// <summary>
		/// Presentations the model_ selected object changed.
		/// </summary>
		/// <param name="selectedObject">The selected object.</param>
		private void PresentationModel_SelectedObjectChanged(object selectedObject)
		{
			InitPageData();
		}

		/// <summary>
		/// Presentations the model_ editable data changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void PresentationModel_EditableDataChanged(object sender, EventArgs e)
		{
			// Button's status
			ChangeButtonStatus(true, true);
		}

		/// <summary>
		/// Handles the Validating event of the PageSWTours control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
		private void PageSWTours_Validating(object sender, CancelEventArgs e)
		{
			if (PresentationModel == null ||
				PresentationModel.IsUnsavedChanges == false) return;

			// A tour still being added gets no prompt. The option stays No, so leaving the page
			// discards it through CancelChanges.
			CustomDialogResult option = CustomDialogResult.No;
			if (PresentationModel.IsAddingNew == false)
			{
				option = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
											   Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}
			switch (option)
			{
				// YES
				case CustomDialogResult.Yes:
					// When saving is chosen but validation fails, leaving the page is refused so
					// the errors can be corrected.
					if (PresentationModel.IsSaveOK() == false)
					{
						e.Cancel = true;
						return;
					}
					// Save changes
					SaveChanges();
					break;

				case CustomDialogResult.No:
					CancelChanges();
					break;

				// CANCEL
				case CustomDialogResult.Cancel:
					// Cancel keeps focus on the page and leaves the edits pending.
					e.Cancel = true;
					break;
			}
		}

		/// <summary>
		/// Pages the page1_ button click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Teldalia.Client.Shared.Pages.ButtonEventArgs"/> instance containing the event data.</param>
		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				// Apply
				case PageButton.Apply:
					// Invalid data leaves the buttons enabled and saves nothing.
					if (PresentationModel.IsSaveOK() == false)
						return;

					// Save changes
					SaveChanges();
					break;

				// Cance
				case PageButton.Cancel:
					CancelChanges();
					break;
			}
		}

		/// <summary>
		/// Tours the list_ before focus node.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraTreeList.BeforeFocusNodeEventArgs"/> instance containing the event data.</param>
		private void lstTours_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			// Skipped during disposal; otherwise validation could block focus changes while the
			// control is being destroyed.
			if (ControlDisposing == true) return;

			// In case OldNode is null(empty list)
			if (e.OldNode == null)
			{
				e.CanFocus = true;
				return;
			}

			Tour oldTour = this.lstTours.GetDataRecordByNode(e.OldNode) as Tour;
			if (oldTour == null)
			{
				e.CanFocus = true;
				return;
			}

			// Focus cannot leave a tour that fails validation. IsSaveOK clears the column error
			// markers only when the tour is valid.
			e.CanFocus = this.IsSaveOK(oldTour);
		}

		/// <summary>
		/// Handles the ButtonClick event of the controlNavigator1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraEditors.NavigatorButtonClickEventArgs"/> instance containing the event data.</param>
		private void controlNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
		{
			switch (e.Button.ButtonType)
			{
				//Append
				case NavigatorButtonType.Append:
					// With no focused tour, e.Handled stays false, so the navigator's own append
					// runs.
					Tour appendTour = this.lstTours.FocusedDataRecord as Tour;
					if (appendTour == null)
					{
						return;
					}

					// The navigator's default append is suppressed. A new tour is added through
					// the model only if the current one validates.
					e.Handled = true;
					if (!IsSaveOK(appendTour))
					{
						return;
					}
					PresentationModel.CustomTours.AddNew();
					break;

                // Handle separately
				case NavigatorButtonType.Last:
				case NavigatorButtonType.NextPage:
				case NavigatorButtonType.First:
				case NavigatorButtonType.Prev:
				case NavigatorButtonType.PrevPage:
				case NavigatorButtonType.Next:
					Tour tour = this.lstTours.FocusedDataRecord as Tour;
					if (tour == null)
					{
						return;
					}

					// Navigation goes ahead by default and is blocked only when the current tour
					// fails validation.
					if (!IsSaveOK(tour))
					{
						e.Handled = true;
					}

					break;
			}
		}

		/// <summary>
		/// Tours the list_ hidden editor.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void lstTours_HiddenEditor(object sender, EventArgs e)
		{
			if (ControlDisposing == true) return;

			Tour tour = this.lstTours.FocusedDataRecord as Tour;
			if (tour == null) return;

			IsSaveOK(tour);
		}

		/// <summary>
		/// Handles the ButtonClick event of the repositoryItemButtonEdit1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
		private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
            string tagValue = e.Button.Tag as string;

			Tour tour = this.lstTours.FocusedDataRecord as Tour;
			if (tour == null)
            {
                return;
            }

            switch (tagValue)
			{
				// These tags must match the Tag values given to the editor buttons in the
				// resources. Any other tag is ignored.
				case "TourStart":
					PresentationModel.TourStart(tour.TourNumber);
					break;

				case "TourStop":
					PresentationModel.TourStop(tour.TourNumber);
					break;
			}
		}

		/// <summary>
		/// Handles the FocusedNodeChanged event of the lstTours control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraTreeList.FocusedNodeChangedEventArgs"/> instance containing the event data.</param>
		private void lstTours_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (ControlDisposing == true)
			{
				return;
			}

			UpdatePresets();
		}

		/// <summary>
		/// Handles the Click event of the butAddPreset control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void butAddPreset_Click(object sender, EventArgs e)
		{
			if (this.lstTours.FocusedDataRecord == null)
			{
				return;
			}

			List <CameraItem> checkedCameraItem = new List<CameraItem>();
			foreach (ITeldaliaTreeNode item in this.lstPresets.CheckedItems)
			{
				checkedCameraItem.Add(item as CameraItem);
			}

			// With nothing checked, the tour's presets are left unchanged.
			if (checkedCameraItem.Count > 0)
			{
				PresentationModel.AddPresetsForTour(this.lstTours.FocusedDataRecord as Tour, curPresetTours, checkedCameraItem);
				// Rebound because curPresetTours was changed by the model.
				this.lstSelectedPresets.TreeData = curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
				this.lstSelectedPresets.CustomRefreshDataSource();
			}
		}

		/// <summary>
		/// Handles the Click event of the butRemovePreset control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void butRemovePreset_Click(object sender, EventArgs e)
		{
			if (this.lstTours.FocusedDataRecord == null)
			{
				return;
			}

			List<PresetTour> checkedPresetTours = new List<PresetTour>();
			foreach (ITeldaliaTreeNode item in this.lstSelectedPresets.CheckedItems)
			{
				checkedPresetTours.Add(item as PresetTour);
			}

			if (checkedPresetTours.Count > 0)
			{
				PresentationModel.RemovePresetsForTour(this.lstTours.FocusedDataRecord as Tour, curPresetTours, checkedPresetTours);
				this.lstSelectedPresets.TreeData = curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
				this.lstSelectedPresets.CustomRefreshDataSource();
			}
		}

		/// <summary>
		/// Handles the Click event of the butMoveUp control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void butMoveUp_Click(object sender, EventArgs e)
		{
			if (this.lstTours.FocusedDataRecord == null || this.lstSelectedPresets.FocusedDataRecord == null)
			{
				return;
			}

			PresetTour preset = this.lstSelectedPresets.FocusedDataRecord as PresetTour;
			PresentationModel.ChangePresetSequence(curPresetTours, preset, true);
			this.lstSelectedPresets.TreeData = curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
            this.lstSelectedPresets.CustomRefreshDataSource();
			// Keeps the moved preset focused, so repeated clicks keep moving the same entry.
			this.lstSelectedPresets.FocusNodeByData(preset);
		}

		/// <summary>
		/// Handles the Click event of the butMoveDown control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void butMoveDown_Click(object sender, EventArgs e)
		{
			if (this.lstTours.FocusedDataRecord == null || this.lstSelectedPresets.FocusedDataRecord == null)
			{
				return;
			}

			PresetTour preset = this.lstSelectedPresets.FocusedDataRecord as PresetTour;
			PresentationModel.ChangePresetSequence(curPresetTours, preset, false);
			this.lstSelectedPresets.TreeData = curPresetTours.ConvertItemType<ITeldaliaTreeNode>();
            this.lstSelectedPresets.CustomRefreshDataSource();
			this.lstSelectedPresets.FocusNodeByData(preset);
		}

		/// <summary>
		/// Handles the FocusedNodeChanged event of the lstSelectedPresets control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraTreeList.FocusedNodeChangedEventArgs"/> instance containing the event data.</param>
		private void lstSelectedPresets_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			UpdateSequenceControls();
		}

		/// <summary>
		/// Handles the MouseUp event of the lstTours control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void lstTours_MouseUp(object sender, MouseEventArgs e)
		{
			// Check whether or not this is an edit node.
			ButtonEdit buttonEdit = this.lstTours.ActiveEditor as ButtonEdit;

			// Check whether or not the mouse is over an edit node.
			TreeList tl = sender as TreeList;
			TreeListHitInfo hit = tl.CalcHitInfo(e.Location);
			// Only clicks on the camera-control button column are routed to the button handler.
			if (hit.Node != null && hit.Column != null && hit.Column.ColumnEdit == this.repositoryItemButtonEdit1)
			{
				buttonEdit = tl.ActiveEditor as ButtonEdit;    // Get an instance of an editor.
				if (buttonEdit == null)
				{
					// If the editor is not active, activate it.
					tl.ShowEditor();
				}

				buttonEdit = tl.ActiveEditor as ButtonEdit;    // Get an instance of a newly activated editor.
				if (buttonEdit == null) return;  // No editor - exit the routine.

				ButtonEditViewInfo editViewInfo = buttonEdit.GetViewInfo() as ButtonEditViewInfo;   // Get the editor's view info.
				if (editViewInfo == null) return;     // No view info - exit the routine.

				Point curPoint = tl.PointToScreen(new Point(e.X, e.Y));  // Convert screen coordinates into the editor's coordinates to detect which button was clicked.
				curPoint = buttonEdit.PointToClient(curPoint);

				EditorButtonObjectInfoArgs info = editViewInfo.ButtonInfoByPoint(curPoint);    // Get info about the pressed button.
				// Null when the click lands outside every button in the editor.
				if (info != null)
				{
					// Call the cell's ButtonClick event handler, passing it all necessary parameters.
					repositoryItemButtonEdit1_ButtonClick(buttonEdit, new ButtonPressedEventArgs(info.Button));
				}
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the repositoryItemSpinEdit1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void repositoryItemSpinEdit1_ValueChanged(object sender, EventArgs e)
		{
			PresetTour preset = this.lstSelectedPresets.FocusedDataRecord as PresetTour;
			if (preset != null)
			{
				// The value is integral because the dwell-time spin editor has IsFloatValue off
				// and a range of 1 to 3600. The focused preset is the row being edited.
				PresentationModel.ChangeDwellTime(preset, (int)(sender as SpinEdit).Value);
			}
		}
		#endregion
	}
}

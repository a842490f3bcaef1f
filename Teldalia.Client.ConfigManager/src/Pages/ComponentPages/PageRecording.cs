/*
 * Lets the user edit one device's recording schedules in a banded grid backed by a PmodRecording
 * presentation model. LoadData creates the model on first use; Initialize then subscribes the
 * model's events and binds RecordingScheduleView to the grid. The model's SelectedObjectChanged
 * resets editor ranges, focus, buttons and the three sub-pages. Check-box edits in the grid are
 * posted to the row and passed on through UpdateRecordingSchedule. SaveChanges and CancelChanges
 * detach PropertyChanged, and the matching Finished handlers reattach it. IsDisabledCell decides
 * which cells may be edited; CustomRowCellEdit and ShowingEditor apply that decision, and a
 * hand-drawn rectangle marks the focused row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using System.Drawing;
using System.Resources;
using Teldalia.Client.Shared.EventHandlers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Teldalia.Common.Entities;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Forms.ReportMessage;
using System.Linq;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using System.ComponentModel;
using Teldalia.Common.Client;
using Teldalia.SharedResources;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageRecording : ConfigPageBase
    {
        #region Members

        /// <summary>
        /// Backing field for PresentationModel. It stays null until the first LoadData and is
        /// disposed by Uninitialize.
        /// </summary>
        private PmodRecording pmodRecording;
        /// <summary>
        /// Maps each visible column's FieldName to the editor the designer assigned to it. It is
        /// filled once in the constructor. CustomRowCellEdit uses it to tell check-box columns from
        /// spin columns and to restore the normal editor. colScheduleName has no ColumnEdit, so its
        /// entry holds null and the type checks on it are false.
        /// </summary>
        private Dictionary<string, RepositoryItem> dicRepositoryItems = new Dictionary<string, RepositoryItem>();
		/// <summary>
		/// Replaced by a new instance every time ShowWaitingForm runs; any previous instance is
		/// closed first.
		/// </summary>
		private WaitingForm waitingForm = new WaitingForm();
		/// <summary>
		/// Row outline computed in CustomDrawCell and drawn in the grid's Paint handler. It is
		/// Rectangle.Empty when no row is focused.
		/// </summary>
		private Rectangle focusRect;
		/// <summary>
		/// Pen color for focusRect. The constructor changes it when the Metropolis Dark skin is
		/// active.
		/// </summary>
		private Color focusBorderColor = Color.Blue;

		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// Builds the designer controls, applies the skin-specific colors, disables the two
		/// substitute editors, records each column's editor and wires the handlers that draw the
		/// focus outline.
		/// </summary>
		public PageRecording()
        {
            this.InitializeComponent();

			// DevExpress 에서 Metropolis Dark Skin에서 Focus 처리 버그가 있음, 이 문제를 해결하기 위해 Use RowCheck 기능 보류
			// DrawState 기능을 직접구현 및 커스텀으로 Anchor 적용
			if (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
			{
				// The focus border and the headers of gridBand1 and gridBand4 share one color
				// here, which replaces the header colors loaded from resources.
				focusBorderColor = Color.FromArgb(247, 138, 9);
				gridBand1.AppearanceHeader.BackColor = Color.FromArgb(247, 138, 9);
				gridBand4.AppearanceHeader.BackColor = Color.FromArgb(247, 138, 9);
			}

            // CustomRowCellEdit swaps these two editors into cells that IsDisabledCell rejects.
            // Because they are disabled, those cells show their value but cannot be changed.
            this.repItemCheckEditDisabled.Enabled = false;
            this.repItemSpinEditDisabled.Enabled = false;

            // Only visible columns are recorded. ContainsKey keeps the first column when two
            // columns share a FieldName, so Add never throws on a duplicate.
            foreach (BandedGridColumn column in this.bandedGridView1.Columns)
            {
                if (column.Visible
                    && !this.dicRepositoryItems.ContainsKey(column.FieldName))
                {
                    this.dicRepositoryItems.Add(column.FieldName, column.ColumnEdit);
                }
            }

			// DevExpress 에서 Metropolis Dark Skin에서 Focus 처리 버그가 있음, 이 문제를 해결하기 위해 Use RowCheck 기능 보류
			// DrawState 기능을 직접구현 및 커스텀으로 Anchor 적용
			this.bandedGridView1.FocusRectStyle = DrawFocusRectStyle.None;
			this.bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
			this.bandedGridView1.OptionsSelection.EnableAppearanceHideSelection = false;
			// RowCellStyle grays the default schedule's name. CustomDrawCell only records the
			// focused row's bounds, and the grid's Paint event draws the outline on top of the
			// painted grid.
			this.bandedGridView1.RowCellStyle += bandedGridView1_RowCellStyle;
			this.bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
			this.gridRecordingSchedules.Paint += gridRecordingSchedules_Paint;
		}

        #endregion

        #region Properties

        /// <summary>
        /// Returns the base value until a model exists. After that it is true exactly while the
        /// model reports unsaved changes.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                if (PresentationModel == null)
                {
                    return base.RecurrenceTabStop;
                }
                else
                {
                    return PresentationModel.IsUnsavedChanges;
                }
            }
        }

        /// <summary>
        /// Every handler reads the model through this property. Most handlers index
        /// RecordingScheduleView without a null check, so they rely on LoadData having run first.
        /// </summary>
        protected PmodRecording PresentationModel
        {
            get { return pmodRecording; }
            set { pmodRecording = value; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Called only from LoadData on the first load. It creates the model around the shared
        /// config manager model and then wires it to the page.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodRecording(model);

            this.Initialize();
        }

        /// <summary>
        /// Subscribes the page to every model event it reacts to, then binds the grid to
        /// RecordingScheduleView. Uninitialize removes the same set of handlers.
        /// </summary>
        private void Initialize()
        {
            // Recording Page 의 PresentationModel의 EventHander 설정
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesStarted += new EventHandler(PresentationModel_SaveChangesStarted);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CopyRecordingSuccessed += PresentationModel_CopyRecordingSuccessed;
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.RecordingScheduleViewChanged +=new EventHandler(PresentationModel_RecordingScheduleViewChanged);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            this.PresentationModel.PropertyChanged +=new PropertyChangedEventHandler(PresentationModel_PropertyChanged);


            // RecordingScheduleView 를 GridControl에 연결해줌
            this.gridRecordingSchedules.DataSource = this.PresentationModel.RecordingScheduleView;
        }

        /// <summary>
        /// Removes each handler added in Initialize and disposes the model. A newly built delegate
        /// removes the earlier one because delegates with the same target and method are equal. The
        /// field is not set back to null.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesStarted -= new EventHandler(PresentationModel_SaveChangesStarted);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.CopyRecordingSuccessed -= PresentationModel_CopyRecordingSuccessed;
                this.PresentationModel.RecordingScheduleViewChanged -= new EventHandler(PresentationModel_RecordingScheduleViewChanged);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.PresentationModel.PropertyChanged -= new PropertyChangedEventHandler(PresentationModel_PropertyChanged);

                this.PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// Called from Dispose before the components are disposed. Setting ControlDisposing first
        /// makes the grid handlers (FocusedRowChanged, CustomDrawCell, CustomRowCellEdit) return
        /// early while teardown raises events. Uninitialize then detaches and disposes the model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            Uninitialize();
        }
        /// <summary>
        /// Marshals itself onto the UI thread with Invoke. It closes any earlier waiting form,
        /// builds a new one with a Cancel button and wires that button to EndProgress. The form is
        /// placed at a quarter of the page's size; for a 971x711 page that is (242, 177), from
        /// integer division.
        /// </summary>
        private void ShowWaitingForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowWaitingForm();
                }));
            }
            else
            {
                if (this.waitingForm != null)
                {
                    this.waitingForm.Close();
                }
                waitingForm = new WaitingForm();
                this.waitingForm.ButtonsType = PageButtonsType.Cancel;
                this.waitingForm.VisibleButtons = true;
                this.waitingForm.CaptionText = Properties.Resources.PleaseWait;
                this.waitingForm.DefaultResult = DialogResult.Cancel;
                this.waitingForm.SetTitle(Properties.Resources.RecordingsavingData);
                this.waitingForm.StartPosition = FormStartPosition.CenterParent;
                this.waitingForm.ButtonClicked += (e, m) =>
                {
                    EndProgress();
                };

                this.waitingForm.ShowtoManualPosition(this, new Point((this.Width / 4), (this.Height / 4)));
                waitingForm.Focus();
            }
        }

        /// <summary>
        /// Marshals to the UI thread and then hides and closes the form. The field keeps the closed
        /// instance, and the next ShowWaitingForm closes it again before replacing it.
        /// </summary>
        private void HideWaitingForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    HideWaitingForm();
                }));
            }
            else
            {
                if (this.waitingForm == null)
                {
                    return;
                }

                this.waitingForm.Hide();
                this.waitingForm.Close();
            }
        }

        /// <summary>
        /// The waiting form's Cancel button ends up here, so pressing it rolls back all pending
        /// edits through CancelChanges.
        /// </summary>
        private void EndProgress()
        {
            this.CancelChanges();
        }

        /// <summary>
        /// Does nothing before a model exists. Otherwise it re-reads the bound list into the grid
        /// and then recomputes the header warning icons.
        /// </summary>
        private void UpdateRecordingSchedules()
        {
            if (this.PresentationModel == null)
            {
                return;
            }

            this.gridRecordingSchedules.RefreshDataSource();

            this.UpdateColumnImages();
        }

        /// <summary>
        /// Maps the motion, sensor and other-camera fields to the model's warning flags. Every
        /// other field returns false.
        /// </summary>
        private bool IsWarningColumn(EntityField columnField)
        {
            switch (columnField)
            {
                case EntityField.RecordingSchedule_HasMotionInput:
                    return this.PresentationModel.IsMotionWarning;
                case EntityField.RecordingSchedule_HasSensorInput:
                    return this.PresentationModel.IsSensorWarding;
                case EntityField.RecordingSchedule_HasOtherCameraInput:
                    return this.PresentationModel.IsOtherCameraWarning;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A header shows image 0 from imageCollection1 when at least one schedule has that input
        /// checked and the model reports a warning for it; -1 removes the image. Example: schedules
        /// A (motion on) and B (motion off) with IsMotionWarning true give the motion header an
        /// icon. If sensor is off in every row, the sensor header gets no icon even when
        /// IsSensorWarding is true.
        /// </summary>
        private void UpdateColumnImages()
        {
            bool isExistMotion = false;
            bool isExistSensor = false;
            bool isExitCamera = false;

            // Once a flag is set, the leading !isExist test skips the later checks for that input,
            // but the loop still visits every row.
            foreach (RecordingSchedule recordingSchedule in
                this.PresentationModel.RecordingScheduleView)
            {
                if (!isExistMotion
                    && recordingSchedule.HasMotionInput
                    && this.IsWarningColumn(EntityField.RecordingSchedule_HasMotionInput))
                {
                    isExistMotion = true;
                }
                if (!isExistSensor
                    && recordingSchedule.HasSensorInput
                    && this.IsWarningColumn(EntityField.RecordingSchedule_HasSensorInput))
                {
                    isExistSensor = true;
                }
                if (!isExitCamera
                    && recordingSchedule.HasOtherCameraInput
                    && this.IsWarningColumn(EntityField.RecordingSchedule_HasOtherCameraInput))
                {
                    isExitCamera = true;
                }
            }

            // The column indexer needs a grid column whose FieldName equals the property name
            // returned for the entity field. The tooltip handler depends on these ImageIndex
            // values: it shows its text only when ImageIndex >= 0.
            this.bandedGridView1.Columns[
                Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_HasMotionInput)].ImageIndex = (isExistMotion ? 0 : -1);

            this.bandedGridView1.Columns[
                Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_HasSensorInput)].ImageIndex = (isExistSensor ? 0 : -1);

            this.bandedGridView1.Columns[
                Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_HasOtherCameraInput)].ImageIndex = (isExitCamera ? 0 : -1);
        }

        /// <summary>
        /// Kept as a separate entry point for SelectedObjectChanged; it only runs
        /// UpdateRecordingSchedules.
        /// </summary>
        private void InitDataBindingSource()
        {
            this.UpdateRecordingSchedules();
        }

        /// <summary>
        /// Marshals to the UI thread through ChangeButtonCallback. Copy is enabled only when rows
        /// exist and Apply is disabled, which means no edit is pending. Example: after a property
        /// change, (true, true) disables Copy; after a save, (false, false) enables it again if any
        /// rows remain.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback cb = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(cb, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);

                // UpdateRecordingScheduleEditControls also sets the Copy button from
                // RelatedRecordingSchedules. Whichever method runs last decides its state; in
                // SelectedObjectChanged that is this one.
                if (this.PresentationModel.RecordingScheduleView.Count > 0)
                {
                    this.butCopyRecordingSchedulesTo.Enabled = !enableApply;
                }
                else
                {
                    this.butCopyRecordingSchedulesTo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the add, copy, remove and priority buttons from the focused row. Remove needs a
        /// focused row that is not the default schedule. Up needs a row that is not the default and
        /// has an index above 0. Down needs a next row that exists and is not the default. Example:
        /// for rows [A, B, Default] with B focused, Up is on and Down is off; with A focused, Up is
        /// off and Down is on.
        /// </summary>
        private void UpdateRecordingScheduleEditControls()
        {
            // RecordingSchedule 을 추가 할수 있는지 업데이트 해줌
            // 추가할 스케줄이 있고, Recording schedule이 10개 미만이면 추가할 수 있음
            if (this.PresentationModel.GetAssignableSchedules().Count > 0
                && this.PresentationModel.RecordingScheduleView.Count < 10)
            {
                this.butAddRecordingSchedule.Enabled = true;
            }
            else
            {
                this.butAddRecordingSchedule.Enabled = false;
            }


            // Copy 할수 있는 Schedule 이 있는지 유무 업데이트 해줌
            if (this.PresentationModel.RelatedRecordingSchedules.Count > 0)
            {
                this.butCopyRecordingSchedulesTo.Enabled = true;
            }
            else
            {
                this.butCopyRecordingSchedulesTo.Enabled = false;
            }


            RecordingSchedule recSchedule = null;

            // Negative handles mean no data row is focused, and the buttons that need a row are
            // then disabled.
            if (this.bandedGridView1.FocusedRowHandle >= 0)
            {
                recSchedule = this.PresentationModel.RecordingScheduleView[this.bandedGridView1.FocusedRowHandle];
            }

            if (recSchedule != null
                && !recSchedule.IsDefault)
            {
                this.butRemoveRecordingSchedule.Enabled = true;
            }
            else
            {
                this.butRemoveRecordingSchedule.Enabled = false;
            }

            if (recSchedule == null)
            {
                this.butMoveUpPriority.Enabled = false;
                this.butMoveDownPriority.Enabled = false;
            }
            else
            {
                if (recSchedule.IsDefault
                    || this.PresentationModel.RecordingScheduleView.IndexOf(recSchedule) <= 0)
                {
                    this.butMoveUpPriority.Enabled = false;
                }
                else
                {
                    this.butMoveUpPriority.Enabled = true;
                }

                if ((this.PresentationModel.RecordingScheduleView.IndexOf(recSchedule) + 1)
                    >= this.PresentationModel.RecordingScheduleView.Count
                    || this.PresentationModel.RecordingScheduleView[
                        this.PresentationModel.RecordingScheduleView.IndexOf(recSchedule) + 1].IsDefault)
                {
                    this.butMoveDownPriority.Enabled = false;
                }
                else
                {
                    this.butMoveDownPriority.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Shows the Alarm tab only while the model has a selected alarm.
        /// </summary>
        private void UpdateRecordingAlarmControls()
        {
            this.tabPageAlarm.PageVisible = (this.PresentationModel.SelectedAlarm != null);
        }

        /// <summary>
        /// Pushes the focused row to the model as CurrentRecordingSchedule and updates the Alarm
        /// tab. With no focused data row it returns early, so the previous current schedule and the
        /// tab's visibility stay as they were.
        /// </summary>
        private void UpdateCurrentRecordingSchedule()
        {
            RecordingSchedule recSchedule = null;

            if (this.bandedGridView1.FocusedRowHandle >= 0)
            {
                recSchedule = this.PresentationModel.RecordingScheduleView[this.bandedGridView1.FocusedRowHandle];
            }
            else
            {
                return;
            }

            this.PresentationModel.CurrentRecordingSchedule = recSchedule;

            this.tabPageAlarm.PageVisible = (this.PresentationModel.SelectedAlarm != null);
        }

        /// <summary>
        /// Before saving, it checks whether any video-analysis event type allows alarms. Example:
        /// if every VAEventType has IsAllowAlarm false and the focused row has HasMotionInput set,
        /// the warning is shown and all pending edits are rolled back rather than saved. Only the
        /// focused row is checked, and the row lookup needs a focused data row.
        /// </summary>
        private void SaveChanges()
        {
            //현재 스케줄의 Motion, Sensor, OtherCamera 체크 박스 중 알람 발생 선택된 Input이 없는 경우 경고를 표시한다.
            bool isAllowAlarm = false;

            foreach (EventType eventType in this.PresentationModel.VAEventTypes)
            {
                if (eventType.IsAllowAlarm == true)
                {
                    isAllowAlarm = true;
                    break;
                }
            }

            if (isAllowAlarm == false && this.PresentationModel.RecordingScheduleView[this.bandedGridView1.FocusedRowHandle].HasMotionInput)
            {
                //알람 발생에 선택된 이벤트가 없으면 경고창을 보여줌
                CustomMessageBox.Show(Properties.Resources.NoSelectedVideoAnalysis, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                //취소로 roll back 시킴.
                CancelChanges();
                return;
            }


            // PropertyChanged is detached so notifications raised while saving do not re-enable
            // Apply and Cancel. PresentationModel_SaveChangesFinished attaches it again.
            this.PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Detaches PropertyChanged before the rollback, and
        /// PresentationModel_CancelChangesFinished attaches it again. Removing a handler that is
        /// not attached does nothing, so calling this twice before the finish event is harmless.
        /// </summary>
        private void CancelChanges()
        {
            this.PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;
            this.PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Replaces the designer's fixed spin ranges (IPS 1 to 30, pre-record up to 60, post-record
        /// 1 to 60) with the model's limits each time a device is selected.
        /// </summary>
        private void InitControlsRange()
        {
            this.repItemSpinEditPreRecord.MinValue = this.PresentationModel.MinimumPreRecord;
            this.repItemSpinEditPreRecord.MaxValue = this.PresentationModel.MaximumPreRecord;
            this.repItemSpinEditPostRecord.MinValue = this.PresentationModel.MinimumPostRecord;
            this.repItemSpinEditPostRecord.MaxValue = this.PresentationModel.MaximumPostRecord;
            this.repItemSpinEditIPS.MinValue = this.PresentationModel.MinimumIPS;
            this.repItemSpinEditIPS.MaxValue = this.PresentationModel.MaximumIPS;
        }

        /// <summary>
        /// Decides per field whether a row's cell is read-only. FrameRateMJPEG is always editable
        /// for a movable device; otherwise it is locked when UseableFrameRateMJPEG is false.
        /// ConserveSpaceEvent follows UseableConserveSpaceEvent, and ConserveSpaceContinuous is
        /// locked while IsContinuousRecord is off. A field that matches no branch is editable.
        /// </summary>
        private bool IsDisabledCell(RecordingSchedule recordingSchedule, string fieldName)
        {
            if (fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_FrameRateMJPEG))
            {
                if (recordingSchedule.IsMovableDevice == true)
                {
                    return false;
                }

                if (!recordingSchedule.UseableFrameRateMJPEG)
                {
                    return true;
                }
            }
            else if (fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_PreRecord)
                || fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_PostRecord))
            {
                // Pre-record and post-record are locked when motion cannot trigger, meaning motion
                // is off or HasVAInput is false, and none of sensor, metadata, other camera or
                // movable device applies. Example: motion on, no VA input and every other flag off
                // gives a locked cell; checking sensor unlocks it.
                if ((!recordingSchedule.HasMotionInput
                        || !this.PresentationModel.HasVAInput(recordingSchedule))
                    && !(recordingSchedule.HasSensorInput ||
                        recordingSchedule.HasMetadataInput ||
                        recordingSchedule.HasOtherCameraInput ||
                        recordingSchedule.IsMovableDevice))
                {
                    return true;
                }
            }
            else if (fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_RaiseAlarm))
            {
                // Same rule as pre-record and post-record, except that other-camera input does not
                // count. A row whose only trigger is another camera therefore cannot raise an
                // alarm.
                if ((!recordingSchedule.HasMotionInput
                        || !this.PresentationModel.HasVAInput(recordingSchedule))
                    && !(recordingSchedule.HasSensorInput ||
                        recordingSchedule.HasMetadataInput ||
                        recordingSchedule.IsMovableDevice))
                {
                    return true;
                }
            }
            else if (fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_ConserveSpaceEvent))
            {
                if (!recordingSchedule.UseableConserveSpaceEvent)
                {
                    return true;
                }
            }
            else if (fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_ConserveSpaceContinuous))
            {
                if (!recordingSchedule.IsContinuousRecord)
                {
                    return true;
                }
            }
            else if (this.PresentationModel.Capability.IsSupportSmartPoliceCamera && fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_FrameRateMJPEG))
            {
                return recordingSchedule.IsMovableDevice;
            }
            else if (this.PresentationModel.Capability.IsSupportSmartPoliceCamera && fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_HasMotionInput))
            {
                // When the capability supports smart police cameras, the motion, sensor and
                // other-camera check boxes are locked exactly for movable devices.
                return recordingSchedule.IsMovableDevice;
            }
            else if (this.PresentationModel.Capability.IsSupportSmartPoliceCamera && fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_HasSensorInput))
            {
                return recordingSchedule.IsMovableDevice;
            }
            else if (this.PresentationModel.Capability.IsSupportSmartPoliceCamera && fieldName == Utilities.GetPropertyNameFromEntityField(
                EntityField.RecordingSchedule_HasOtherCameraInput))
            {
                return recordingSchedule.IsMovableDevice;
            }

            return false;
        }

        #endregion


        #region ConfgiMangerPageBase Interface Methods

        /// <summary>
        /// The first call creates and wires the model. Later calls are ignored while unsaved edits
        /// exist, so moving to another device does not throw those edits away. The page's controls
        /// are not refreshed here; the handlers of the model's events update them.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }
            else if (this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            this.PresentationModel.Load(device);
        }


        #endregion


        #region PresentationModel events

        /// <summary>
        /// Only the first message is shown, so the list must hold at least one entry.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Resets the page for a newly loaded device in this order: spin ranges, focus on row 0,
        /// the button states and current schedule for that row, the grid data, then the three
        /// sub-pages sharing the same model. Apply and Cancel are disabled last because nothing has
        /// been edited yet.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            this.InitControlsRange();

            this.bandedGridView1.FocusedRowHandle = 0;
            this.UpdateRecordingScheduleEditControls();
            this.UpdateCurrentRecordingSchedule();
            this.InitDataBindingSource();
            this.pageRecordingAlarm1.LoadData(this.PresentationModel);
            this.pageRecordingAlarmTriggers1.LoadData(this.PresentationModel);
            this.pageRecordingCamera.LoadData(this.PresentationModel);
            this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Any model property change marks the page dirty: Apply and Cancel are enabled and Copy is
        /// disabled.
        /// </summary>
        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Recomputes the warning icons, redraws every row so the enabled and disabled editors are
        /// chosen again, and marks the page dirty.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            this.UpdateColumnImages();

            this.bandedGridView1.RefreshData();

            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first validation error is shown, so the list must hold at least one entry.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        /// <summary>
        /// ShowWaitingForm marshals itself, so this event can arrive on any thread.
        /// </summary>
        private void PresentationModel_SaveChangesStarted(object sender, EventArgs e)
        {
            this.ShowWaitingForm();
        }

        /// <summary>
        /// Re-invokes itself on the UI thread. The copy report appears only when the model
        /// collected result messages.
        /// </summary>
        private void PresentationModel_CopyRecordingSuccessed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CopyRecordingSuccessed), new object[] { sender, e });
                return;
            }

            if(this.PresentationModel.ResultMessages.Count > 0)
            {
                ReportFormOption option = new ReportFormOption(Properties.Resources.RecordingScheduleCopyResult, Teldalia.SharedResources.SharedResources.CopyRecordingSchedule);

                ReportMessageForm.Show("RecordingSchedule", this.PresentationModel.ResultMessages, option);
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread, then closes the waiting form, commits and resets the
        /// base page's binding sources and clears the dirty buttons. Focus moves to the control
        /// after the page buttons. PropertyChanged is reattached only after SelectedDeviceReload,
        /// so notifications raised during the reload do not reach ChangeButtonStatus and mark the
        /// page dirty.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            this.HideWaitingForm();

            this.EndEditBindingSources();

            this.ResetEditBindingSources();

            this.ChangeButtonStatus(false, false);

            this.Focus();
            this.SelectNextControl(this.pageButtons1, true, true, true, true);

            this.PresentationModel.SelectedDeviceReload();
            this.PresentationModel.PropertyChanged += PresentationModel_PropertyChanged;



        }

        /// <summary>
        /// Does the same as the save path but discards the binding-source edits. It then recomputes
        /// the icons, the Alarm tab and the current schedule from the restored rows and reattaches
        /// PropertyChanged last.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }


            this.CancelEditBindingSources();
            this.ResetEditBindingSources();

            this.UpdateColumnImages();

            this.UpdateRecordingAlarmControls();
            this.UpdateCurrentRecordingSchedule();

            this.ChangeButtonStatus(false, false);

            this.Focus();
            this.SelectNextControl(this.pageButtons1, true, true, true, true);

            this.PresentationModel.PropertyChanged += PresentationModel_PropertyChanged;
        }

        /// <summary>
        /// Ignored until the model reports IsInitialized. After that, any change to the schedule
        /// list refreshes the grid, the buttons and the current schedule. The priority buttons
        /// detach this handler while they reorder rows.
        /// </summary>
        private void PresentationModel_RecordingScheduleViewChanged(object sender, EventArgs e)
        {
            if (!this.PresentationModel.IsInitialized)
            {
                return;
            }
            this.UpdateRecordingSchedules();

            this.UpdateRecordingScheduleEditControls();

            this.UpdateCurrentRecordingSchedule();
        }

        #endregion

        #region Page Events

        /// <summary>
        /// Runs only while edits are unsaved. When the model is adding a new item no prompt
        /// appears; result stays No and the edits are rolled back. Yes saves only if IsSaveOK
        /// passes and otherwise keeps focus on the page; Cancel also keeps focus.
        /// </summary>
        private void PageRecording_Validating(object sender, CancelEventArgs e)
        {
            if (this.PresentationModel == null
                || !this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult result = CustomDialogResult.No;

            if (!this.PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        break;
                    }
                    this.SaveChanges();

                    break;
                case CustomDialogResult.No:
                    this.CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Apply saves only after IsSaveOK passes; Cancel rolls back unconditionally.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:

                    if(!this.PresentationModel.IsSaveOK()) return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:

                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Fills the popup list with the schedules that can still be assigned and opens it at the
        /// mouse pointer's screen position.
        /// </summary>
        private void butAddRecordingSchedule_Click(object sender, EventArgs e)
        {
            this.lstSchedules.TreeData = this.PresentationModel.GetAssignableSchedules();
            this.popupControlContainer1.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Only a focused record that is a Schedule is added. Otherwise the popup stays open. The
        /// new row is focused by its index in the view, and the buttons and current schedule follow
        /// it.
        /// </summary>
        private void lstSchedules_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            Schedule schedule = this.lstSchedules.FocusedDataRecord as Schedule;

            if (schedule == null)
            {
                return;
            }

            RecordingSchedule recSchedule = this.PresentationModel.AddNewRecordingSchedule(schedule);

            this.bandedGridView1.FocusedRowHandle = this.PresentationModel.RecordingScheduleView.IndexOf(recSchedule);
            this.UpdateRecordingScheduleEditControls();
            this.UpdateCurrentRecordingSchedule();

            this.popupControlContainer1.HidePopup();
        }

        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Control이 Dispose 될 때, PresentationModel도 객체가 사라지고, 이벤트 발생시 Null Exception 에러를 발생 시킴. 
            if (this.ControlDisposing) return;


            // A new focus changes which buttons apply, which schedule the model treats as current,
            // and which warning icons show.
            this.UpdateRecordingScheduleEditControls();
            this.UpdateCurrentRecordingSchedule();
            this.UpdateColumnImages();
		}

        /// <summary>
        /// Does nothing when no row is focused or the row is the default schedule, matching the
        /// rules that enable the button.
        /// </summary>
        private void butRemoveRecordingSchedule_Click(object sender, EventArgs e)
        {
            if (this.bandedGridView1.FocusedRowHandle < 0)
            {
                return;
            }

            if (this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle].IsDefault)
            {
                return;
            }

            this.PresentationModel.RemoveRecordingSchedules(
                this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle]);

            this.UpdateRecordingScheduleEditControls();
            this.UpdateRecordingAlarmControls();
            this.UpdateCurrentRecordingSchedule();
        }

        /// <summary>
        /// RecordingScheduleViewChanged is detached during the reorder so this method alone
        /// refreshes the grid and moves focus. A negative result means no move took place and
        /// nothing is refreshed. Example: moving row 2 up returns 1 and focus goes to row 1; that
        /// focus change raises FocusedRowChanged, which updates the buttons.
        /// </summary>
        private void butMoveUpPriority_Click(object sender, EventArgs e)
        {
            if (this.bandedGridView1.FocusedRowHandle < 0)
            {
                return;
            }

            RecordingSchedule recSchedule = this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle];

            this.PresentationModel.RecordingScheduleViewChanged -=
                new EventHandler(PresentationModel_RecordingScheduleViewChanged);

            int result = this.PresentationModel.ChangeRecordingSchedulePriority(recSchedule, true);

            this.PresentationModel.RecordingScheduleViewChanged +=
                new EventHandler(PresentationModel_RecordingScheduleViewChanged);

            if (result >= 0)
            {
                this.UpdateRecordingSchedules();
                this.bandedGridView1.FocusedRowHandle = result;
            }
        }

        /// <summary>
        /// Mirror of the move-up handler with the direction flag set to false. It also refocuses
        /// the returned index only when that index is 0 or greater.
        /// </summary>
        private void butMoveDownPriority_Click(object sender, EventArgs e)
        {
            if (this.bandedGridView1.FocusedRowHandle < 0)
            {
                return;
            }

            RecordingSchedule recSchedule = this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle];

            this.PresentationModel.RecordingScheduleViewChanged -=
                new EventHandler(PresentationModel_RecordingScheduleViewChanged);

            int result = this.PresentationModel.ChangeRecordingSchedulePriority(recSchedule, false);

            this.PresentationModel.RecordingScheduleViewChanged +=
                new EventHandler(PresentationModel_RecordingScheduleViewChanged);

            if (result >= 0)
            {
                this.UpdateRecordingSchedules();
                this.bandedGridView1.FocusedRowHandle = result;
            }
        }

        /// <summary>
        /// Opens the copy dialog for the selected device; only a Cancel result stops the copy. The
        /// dialog is disposed by the using block. Results are reported later through
        /// CopyRecordingSuccessed.
        /// </summary>
        private void butCopyRecordingSchedulesTo_Click(object sender, EventArgs e)
        {
            using (CopyScheduleForm copyScheduleForm = new CopyScheduleForm(this.PresentationModel.ConfigManager, this.PresentationModel.SelectedDevice))
            {
                if (copyScheduleForm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                this.PresentationModel.CopyRecordingSchedulesTo(copyScheduleForm.CopyScheduleOption);
            }
        }

        #endregion


        #region GridControl & TreeList Events

        /// <summary>
        /// The row is fetched before PostEditor writes the check-box value into it. HasChanged then
        /// decides whether the model is told. RefreshRow redraws the row so ConserveSpaceContinuous
        /// switches between its normal and disabled editor, because IsDisabledCell reads
        /// IsContinuousRecord.
        /// </summary>
        private void repItemCheckEditContinuous_CheckedChanged(object sender, EventArgs e)
        {
            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle];

            this.bandedGridView1.PostEditor();

            if (recSchedule.HasChanged())
            {
                this.PresentationModel.UpdateRecordingSchedule(recSchedule,
                    EntityField.RecordingSchedule_IsContinuousRecord);
            }

            this.bandedGridView1.RefreshRow(this.bandedGridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Draws only the background and caption of a band header. Setting Handled stops the
        /// default drawing, and any drawing error is logged instead of thrown.
        /// </summary>
        private void bandedGridView1_CustomDrawBandHeader(
            object sender, BandHeaderCustomDrawEventArgs e)
        {
            try
            {
                e.Appearance.DrawBackground(e.Cache, e.Bounds, false);
                e.Appearance.DrawString(e.Cache, e.Info.Band.Caption,
                    e.Bounds, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache),
                    e.Appearance.GetStringFormat());

                e.Handled = true;
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
        }

        /// <summary>
        /// Blocks the in-place editor for cells that IsDisabledCell rejects, in addition to the
        /// disabled editor shown by CustomRowCellEdit. The lookup needs a focused data row.
        /// </summary>
        private void bandedGridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle];
            e.Cancel = this.IsDisabledCell(recSchedule, this.bandedGridView1.FocusedColumn.FieldName);
        }

        /// <summary>
        /// After the change is forwarded, the Alarm tab's visibility is checked again from the
        /// model's selected alarm.
        /// </summary>
        private void repItemCheckEditRaiseAlarm_CheckedChanged(object sender, EventArgs e)
        {
            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[
                    this.bandedGridView1.FocusedRowHandle];

            this.bandedGridView1.PostEditor();

            if (recSchedule.HasChanged())
            {
                this.PresentationModel.UpdateRecordingSchedule(recSchedule,
                    EntityField.RecordingSchedule_RaiseAlarm);
            }

            this.UpdateRecordingAlarmControls();
        }

        /// <summary>
        /// Besides forwarding the change, it pushes the row back to the model as current and
        /// updates the Alarm tab. The row is redrawn because pre-record, post-record and raise
        /// alarm depend on HasMotionInput.
        /// </summary>
        private void repItemCheckEditMotion_CheckedChanged(object sender, EventArgs e)
        {
            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle];

            this.bandedGridView1.PostEditor();

            if (recSchedule.HasChanged())
            {
                this.PresentationModel.UpdateRecordingSchedule(recSchedule,
                    EntityField.RecordingSchedule_HasMotionInput);
            }

            this.UpdateCurrentRecordingSchedule();

            this.bandedGridView1.RefreshRow(this.bandedGridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Sensor input counts toward the pre-record, post-record and raise-alarm rules, so the row
        /// is redrawn after the update.
        /// </summary>
        private void repItemCheckEditSensor_CheckedChanged(object sender, EventArgs e)
        {
            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[
                this.bandedGridView1.FocusedRowHandle];

            this.bandedGridView1.PostEditor();

            if (recSchedule.HasChanged())
            {
                this.PresentationModel.UpdateRecordingSchedule(recSchedule,
                    EntityField.RecordingSchedule_HasSensorInput);
            }

            this.bandedGridView1.RefreshRow(this.bandedGridView1.FocusedRowHandle);
        }
        /// <summary>
        /// Metadata input counts toward the same three rules as sensor input, so the row is
        /// redrawn.
        /// </summary>
        private void repItemCheckEditMetadata_CheckedChanged(object sender, EventArgs e)
        {
            RecordingSchedule recSchedule =
               this.PresentationModel.RecordingScheduleView[
               this.bandedGridView1.FocusedRowHandle];

            this.bandedGridView1.PostEditor();

            if (recSchedule.HasChanged())
            {
                this.PresentationModel.UpdateRecordingSchedule(recSchedule,
                    EntityField.RecordingSchedule_HasMetadataInput);
            }

            this.bandedGridView1.RefreshRow(this.bandedGridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Other-camera input unlocks pre-record and post-record but not raise alarm; the row is
        /// redrawn after the update.
        /// </summary>
        private void repItemCheckEditOtherCameras_CheckedChanged(object sender, EventArgs e)
        {
            RecordingSchedule recSchedule =
               this.PresentationModel.RecordingScheduleView[
               this.bandedGridView1.FocusedRowHandle];

            this.bandedGridView1.PostEditor();

            if (recSchedule.HasChanged())
            {
                this.PresentationModel.UpdateRecordingSchedule(recSchedule,
                    EntityField.RecordingSchedule_HasOtherCameraInput);
            }

            this.bandedGridView1.RefreshRow(this.bandedGridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Only commits the check-box value to the row. No model update follows and the row is not
        /// redrawn.
        /// </summary>
        private void repItemCheckEditConserveSpaceEvent_CheckedChanged(object sender, EventArgs e)
        {
            this.bandedGridView1.PostEditor();
        }

        private void repItemCheckEditConserveSpaceContinuous_CheckedChanged(object sender, EventArgs e)
        {
            this.bandedGridView1.PostEditor();
        }

        /// <summary>
        /// Grays the name cell, whose field is DisplayText, for the default schedule.
        /// </summary>
        private void bandedGridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[e.RowHandle];

            if (e.Column.FieldName == "DisplayText" && recSchedule.IsDefault)
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Draws nothing; it only records where the focused row's outline goes. At the focused
        /// row's first column it spans the grid's width minus 5, from 2 pixels in, starting one
        /// pixel above the cell. Example: a cell with Y 40 and height 20 in a 700-wide grid gives
        /// (X+2, 39, 695, 21). With no focused row it becomes Empty; in other cases the earlier
        /// value is kept.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (ControlDisposing || PresentationModel == null)
                    return;

				if (e.Column.AbsoluteIndex == 0 && e.RowHandle == bandedGridView1.FocusedRowHandle)
				{
					focusRect = new Rectangle(gridRecordingSchedules.ClientRectangle.X + 2,
						e.Bounds.Y - 1,
						gridRecordingSchedules.Width - 5,
						e.Bounds.Height + 1);
				}
				else if (bandedGridView1.FocusedRowHandle == GridControl.InvalidRowHandle)
				{
					focusRect = Rectangle.Empty;
				}
			}
			catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

		/// <summary>
		/// Runs after the grid has painted, so the outline lies over the cells. The pen is disposed
		/// after each paint.
		/// </summary>
		private void gridRecordingSchedules_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				using (Pen focusPen = new Pen(focusBorderColor))
				{
					e.Graphics.DrawRectangle(focusPen, focusRect);
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}

        /// <summary>
        /// The finally block always assigns tipInfo, so an early return or a hit with no match
        /// clears the tooltip with null.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // 해당 컨트롤의 툴팁이 아니면 리턴
            if (e.SelectedControl != this.gridRecordingSchedules) return;

            ToolTipControlInfo tipInfo = null;
            try
            {
                GridView view = this.gridRecordingSchedules.GetViewAt(e.ControlMousePosition) as GridView;
                if (view == null) return;

                GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);

                // On a row cell, only the default schedule's name gets a tooltip.
                if (hi.InRowCell)
                {
                    RecordingSchedule rs = this.PresentationModel.RecordingScheduleView[hi.RowHandle];

                    //Display Name
                    if (hi.Column.FieldName == "DisplayText" && rs.IsDefault)
                    {
                        tipInfo = new ToolTipControlInfo((object)view.GetRow(hi.RowHandle), Properties.Resources.RecScheduleDefaultSchedule);
                    }
                }
                else if (hi.Column != null)
                {
                    // On a column area, a tooltip appears only where UpdateColumnImages set a
                    // warning icon (ImageIndex >= 0).
                    if (hi.Column.FieldName == Utilities.GetPropertyNameFromEntityField(
                        EntityField.RecordingSchedule_HasMotionInput) && hi.Column.ImageIndex >= 0)
                    {
                        tipInfo = new ToolTipControlInfo((object)hi.Column,
                            Properties.Resources.RecScheduleNoMotion);
                    }
                    else if (hi.Column.FieldName == Utilities.GetPropertyNameFromEntityField(
                        EntityField.RecordingSchedule_HasSensorInput) && hi.Column.ImageIndex >= 0)
                    {
                        tipInfo = new ToolTipControlInfo((object)hi.Column,
                            Properties.Resources.RecScheduleNoSensors);
                    }
                    else if (hi.Column.FieldName == Utilities.GetPropertyNameFromEntityField(
                        EntityField.RecordingSchedule_HasOtherCameraInput) && hi.Column.ImageIndex >= 0)
                    {
                        tipInfo = new ToolTipControlInfo((object)hi.Column,
                            Properties.Resources.RecScheduleNoOtherCameras);
                    }
                }
            }
            finally
            {
                e.Info = tipInfo;
            }
        }

        /// <summary>
        /// Disabled cells get the disabled editor that matches the column's normal editor type.
        /// Enabled check-box and spin cells get their normal editor back. Other columns, such as
        /// the name column whose stored editor is null, are left unchanged. The dictionary lookup
        /// throws for a field that was not visible at construction.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(
            object sender, CustomRowCellEditEventArgs e)
        {
            if (this.ControlDisposing || this.PresentationModel == null)
            {
                return;
            }

            RecordingSchedule recSchedule =
                this.PresentationModel.RecordingScheduleView[e.RowHandle];

            if (this.IsDisabledCell(recSchedule, e.Column.FieldName))
            {
                if (this.dicRepositoryItems[e.Column.FieldName] is
                    RepositoryItemCheckEdit)
                {
                    e.RepositoryItem = this.repItemCheckEditDisabled;
                }
                else if (this.dicRepositoryItems[e.Column.FieldName] is
                    RepositoryItemSpinEdit)
                {
                    e.RepositoryItem = this.repItemSpinEditDisabled;
                }
            }
            else if (this.dicRepositoryItems[e.Column.FieldName]
                    is RepositoryItemCheckEdit
                || this.dicRepositoryItems[e.Column.FieldName]
                    is RepositoryItemSpinEdit)
            {
                e.RepositoryItem = this.dicRepositoryItems[e.Column.FieldName];
            }
        }
        #endregion
    }
}

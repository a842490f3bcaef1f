/*
 * Hosts a configuration page that creates its presentation model on the first LoadData call,
 * subscribes to that model's events and mirrors its state in an Apply/Cancel button bar. Edits and
 * property changes enable both buttons, while a new selection or a finished save or cancel
 * disables them again. Button updates and the save and cancel completion handlers switch to the UI
 * thread through Invoke when they are called from another thread. Dispose removes the same event
 * handlers before it releases the container's components.
 */
using System;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Auto recognition schedule page
    /// </summary>
    public partial class PageAutoRedcognitionSchedule : Teldalia.Client.ConfigManager.ConfigPageBase, IUnloadable
    {
        /// <summary>
        /// Stays null until LoadData first runs, and LoadData uses that null to build the model
        /// only once.
        /// </summary>
        private PmodAutoRedcognitionSchedule _pmodAutoRedcognitionSchedule;

        public PageAutoRedcognitionSchedule()
        {
            InitializeComponent();
        }

        protected PmodAutoRedcognitionSchedule PresentationModel
        {
            get { return _pmodAutoRedcognitionSchedule; }
            set { _pmodAutoRedcognitionSchedule = value; }
        }

        #region My Methods

        /// <summary>
        /// Wraps the shared config manager model in a new presentation model and subscribes seven
        /// handlers; Uninitialize must remove exactly this set, so the two lists have to change
        /// together.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodAutoRedcognitionSchedule(model);

            PresentationModel.SelectedObjectChanged += new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(
                PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(
                PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(
                PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(
                PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(
                PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(
                PresentationModel_MessageRaised);
            PresentationModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(
                PresentationModel_PropertyChanged);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveChanges()
        {
            // The binding reset and button disabling after a save happen in the
            // SaveChangesFinished handler, not here.
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// 取消修改
        /// </summary>
        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        private void InitDataBindingSource()
        {
        }

        /// <summary>
        /// 改变按钮文本可用性
        /// </summary>
        private void ChangeButtonStatus(Boolean enableApply, Boolean enableCancel)
        {
            // When called off the UI thread, this re-enters itself through Invoke with the same
            // two flags, so the button bar is only touched on the thread that owns the control.
            if (InvokeRequired)
            {
                var changeButtonCallback = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(changeButtonCallback, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void Uninitialize()
        {
            // The null check covers a page disposed before LoadData ever ran; removing a freshly
            // created delegate still unhooks the handler because delegate removal matches by
            // target and method.
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(
                    PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -= new EventHandler(
                    PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(
                    PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -= new EventHandler(
                    PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(
                    PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(
                    PresentationModel_MessageRaised);
                PresentationModel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(
                    PresentationModel_PropertyChanged);
            }
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Stores the flag in the base class's ControlDisposing before the model events are
            // unhooked.
            ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        #region IPage Members

        public void LoadData(PmodConfigManager model)
        {
            // Only the first call builds the model; a later call passing a different model is
            // ignored and the original subscriptions stay in place.
            if (PresentationModel == null)
            {
                Initialize(model);
            }
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitDataBindingSource();
            // A new selection leaves nothing pending, so Apply and Cancel are both disabled.
            ChangeButtonStatus(false, false);
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_ValidationError(
            System.Collections.Generic.List<Teldalia.Client.Shared.EventHandlers.ValidationError> errorList)
        {
            // Shows only the first entry's message; indexing [0] needs at least one error in the
            // list.
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // Likewise shows only the first message, with this page as the owner of the dialog.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change counts as an edit and enables both buttons, the same as
            // EditableDataChanged.
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Re-dispatches to the UI thread with the original sender and arguments; the else
                // branch then runs on that thread.
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished),
                    new object[] { sender, e });
            }
            else
            {
                // Commits pending edits before the reset so the controls reread saved data, then
                // disables the buttons because nothing is left unsaved.
                EndEditBindingSources();
                ResetEditBindingSources();
                InitDataBindingSource();
                ChangeButtonStatus(false, false);

                // Moves focus to the control after the button bar in tab order, counting only tab
                // stops, searching nested controls and wrapping around at the end.
                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished),
                    new object[] { sender, e });
            }
            else
            {
                // Discards pending edits instead of committing them; otherwise this is the same
                // reset sequence as after a save.
                CancelEditBindingSources();
                ResetEditBindingSources();
                InitDataBindingSource();
                ChangeButtonStatus(false, false);
            }
        }

        #endregion //IPage Members


        #region IUnloadable Members

        public void UnloadData()
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unhooks the model events before the designer components and the base control are
            // disposed, so no handler is left on a disposed page.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}

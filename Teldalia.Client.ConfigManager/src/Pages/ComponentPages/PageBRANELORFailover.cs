/*
 * Edits a server group's failover setup: a lookup picks the gateway server from the model's
 * BRANELORServers, and a list shows the model's NotGatewayServers in priority order, with two
 * buttons that move the focused server up or down. The first LoadData call creates the
 * PmodBRANELORFailover and subscribes to its events, and later calls only reload it. The model
 * drives the page through those events: reloads rebind the controls, edits enable Apply and
 * Cancel, and save or cancel completion resets the bindings. Apply, Cancel and the Validating
 * prompt call back into the model, and disposal unsubscribes from it and disposes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.Shared.TreeNodes.GroupNodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using DevExpress.XtraEditors;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageBRANELORFailover : ConfigPageBase
    {
        /// <summary>
        /// Stays null until the first LoadData call; the Validating handler and Uninitialize check
        /// for that null.
        /// </summary>
        private PmodBRANELORFailover pmodBRANELORFailover;

        public PageBRANELORFailover()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Follows the model's unsaved-changes flag, so the base class sees it change as soon as an
        /// edit is made or saved.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return this.PresentationModel.IsUnsavedChanges; }
        }

        /// <summary>
        /// Index 0 is the first button added to btnEditUpDown in InitializeComponent, the one bound
        /// to Ctrl+U.
        /// </summary>
        private DevExpress.XtraEditors.Controls.EditorButton UpButton
        {
            get { return btnEditUpDown.Properties.Buttons[0]; }
        }

        /// <summary>
        /// Index 1 is the second button added in InitializeComponent, the one bound to Ctrl+D.
        /// </summary>
        private DevExpress.XtraEditors.Controls.EditorButton DownButton
        {
            get { return btnEditUpDown.Properties.Buttons[1]; }
        }

        #region Operating PresentationModel

        protected PmodBRANELORFailover PresentationModel
        {
            get { return pmodBRANELORFailover; }
            set { pmodBRANELORFailover = value; }
        }

        /// <summary>
        /// The EditValueChanged handler is detached while the lookup is rebound, so loading the
        /// stored gateway does not call SetGatewayServer and register as a user edit.
        /// </summary>
        private void InitDataBindingSource()
        {
            cboGWMCSServer.EditValueChanged -= new EventHandler(cboGWMCSServer_EditValueChanged);
            cboGWMCSServer.Properties.DataSource = this.PresentationModel.BRANELORServers;
            cboGWMCSServer.EditValue = this.PresentationModel.GatewayServer;
            cboGWMCSServer.EditValueChanged += new EventHandler(cboGWMCSServer_EditValueChanged);

            // 填入非「集中監控閘道」
            UpdateNotGatewayServersList(false);
        }

        /// <summary>
        /// keepStatus is passed to CustomRefreshDataSource; it is false after a selection change or
        /// a priority move, and true when the model reloads the list itself.
        /// </summary>
        private void UpdateNotGatewayServersList(bool keepStatus)
        {
            lstServers.DataSource = this.PresentationModel.NotGatewayServers;
            lstServers.CustomRefreshDataSource(keepStatus);
        }

        /// <summary>
        /// Called once, from the first LoadData; every handler added here is removed again in
        /// Uninitialize.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodBRANELORFailover(model);

            this.PresentationModel.SelectedObjectChanged += new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.NotGatewayServersReloaded += new EventHandler(PresentationModel_NotGatewayServersReloaded);
            this.PresentationModel.GatewayServersReloaded += new EventHandler(PresentationModel_GatewayServersReloaded);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.MessageRaised += new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal when they share
        /// target and method. Does nothing if LoadData was never called.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.NotGatewayServersReloaded -= new EventHandler(PresentationModel_NotGatewayServersReloaded);
                this.PresentationModel.GatewayServersReloaded -= new EventHandler(PresentationModel_GatewayServersReloaded);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.MessageRaised -= new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);

                this.PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// Called from Dispose before the components are disposed. ControlDisposing is set first so
        /// the lookup and list handlers ignore events raised while controls are torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            this.Uninitialize();
        }

        /// <summary>
        /// Off the UI thread, the method re-enters itself through Invoke, which waits until the UI
        /// thread has applied the change.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                ChangeButtonCallback cbk = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(cbk, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons.EnableButton(PageButton.Apply, enableApply);
                pageButtons.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Row IDs are compared with positions. With three rows, focus on 0 disables Up only, and
        /// focus on 2 disables Down only, because 2 &gt;= 3 - 1. With one row both are off while
        /// the editor stays enabled.
        /// </summary>
        private void EnableControlsForServersList()
        {
            if (lstServers.FocusedNode == null)
            {
                btnEditUpDown.Enabled = false;
                return;
            }

            btnEditUpDown.Enabled = true;

            if (lstServers.FocusedNodeID == 0)
                this.UpButton.Enabled = false;
            else
                this.UpButton.Enabled = true;
            if (lstServers.FocusedNodeID >= (lstServers.Nodes.Count - 1))
                this.DownButton.Enabled = false;
            else
                this.DownButton.Enabled = true;
        }

        #region Operating Class Data

        private void SaveChanges()
        {
            this.PresentationModel.SaveChanges();
        }
        private void CancelChanges()
        {
            this.PresentationModel.CancelChanges();
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// The model argument is used only on the first call; later calls reuse the existing model
        /// and pass it just the new node.
        /// </summary>
        public void LoadData(PmodConfigManager model, ServerGroupNode node)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            this.PresentationModel.LoadData(node);
        }
        #endregion

        #region Event Handlers

        #region PresentationModel Events

        /// <summary>
        /// Handlers may be raised off the UI thread, so the call is re-posted through Invoke and
        /// the rest runs only on the UI thread.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending binding edits are committed and reset, then both buttons are disabled and
            // focus moves to the control after pageButtons.
            EndEditBindingSources();
            ResetEditBindingSources();
            ChangeButtonStatus(false, false);
            this.Focus();
            base.SelectNextControl(pageButtons, true, true, true, true);
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending binding edits are discarded first; if the page is being disposed, the
            // handler stops before it touches the buttons or the focus.
            CancelEditBindingSources();
            ResetEditBindingSources();

            if (this.Disposing) return;

            ChangeButtonStatus(false, false);
            this.Focus();
            base.SelectNextControl(pageButtons, true, true, true, true);
        }

        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // currently, only deal with the first message
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// A new group means a fresh, unedited state: both controls are rebound, the up/down
        /// buttons are recomputed and Apply and Cancel are disabled.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            InitDataBindingSource();
            EnableControlsForServersList();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Any edit reported by the model enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first error in the list is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<Teldalia.Client.Shared.EventHandlers.ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same detach and reattach as InitDataBindingSource, so syncing the lookup to the model's
        /// value does not echo back through SetGatewayServer.
        /// </summary>
        private void PresentationModel_GatewayServersReloaded(object sender, EventArgs e)
        {
            cboGWMCSServer.EditValueChanged -= new EventHandler(cboGWMCSServer_EditValueChanged);

            cboGWMCSServer.EditValue = this.PresentationModel.GatewayServer;

            cboGWMCSServer.EditValueChanged += new EventHandler(cboGWMCSServer_EditValueChanged);
        }

        /// <summary>
        /// Passes true, unlike the user-driven refreshes, and is skipped while the page is
        /// disposing.
        /// </summary>
        private void PresentationModel_NotGatewayServersReloaded(object sender, EventArgs e)
        {
            if (this.Disposing) return;

            UpdateNotGatewayServersList(true);
        }

        #endregion

        #region cboGWMCSServer Events

        /// <summary>
        /// A selected value that is not a Server reaches SetGatewayServer as null through the as
        /// cast.
        /// </summary>
        private void cboGWMCSServer_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;

            this.PresentationModel.SetGatewayServer(cboGWMCSServer.EditValue as Server);
        }

        #endregion

        #region pageButtons Events

        /// <summary>
        /// Apply saves only when IsSaveOK passes; otherwise nothing happens and the buttons keep
        /// their state.
        /// </summary>
        private void pageButtons_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!this.PresentationModel.IsSaveOK()) return;
                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }
        #endregion

        #region lstServers Events

        private void lstServers_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.ControlDisposing) return;

            EnableControlsForServersList();
        }

        /// <summary>
        /// The focused row ID is read before the list is rebound, and focus is then moved one row
        /// the same way to follow the moved server. For example, a server at row 2 with Plus gets
        /// ChangeServerPriority(server, true) and focus on row 1. Other button kinds do nothing.
        /// </summary>
        private void btnEditUpDown_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (lstServers.FocusedNode == null) return;

            int focusedNodeID = lstServers.FocusedNodeID;

            Server server = (Server) lstServers.GetDataRecordByNode(lstServers.FocusedNode);
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                    this.PresentationModel.ChangeServerPriority(server, true);

                    UpdateNotGatewayServersList(false);
                    lstServers.FocusedNodeID = focusedNodeID - 1;
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Minus:
                    this.PresentationModel.ChangeServerPriority(server, false);

                    UpdateNotGatewayServersList(false);
                    lstServers.FocusedNodeID = focusedNodeID + 1;
                    break;
            }
        }
        #endregion

        #region PageBRANELORFailover Events

        /// <summary>
        /// Runs when focus leaves the page. Without a model or unsaved changes it returns at once
        /// and focus leaves. For a new item no prompt is shown and re stays No, so its changes are
        /// cancelled.
        /// </summary>
        private void PageBRANELORFailover_Validating(object sender, CancelEventArgs e)
        {
            if (this.PresentationModel == null) return;
            if (!this.PresentationModel.IsUnsavedChanges) return;

            CustomDialogResult re = CustomDialogResult.No;
            if (!this.PresentationModel.IsAddingNew)
                re = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (re)
            {
                case CustomDialogResult.Yes:
                    // A failed IsSaveOK check sets e.Cancel and keeps focus on the page, so the
                    // invalid data is neither saved nor discarded.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }

                    SaveChanges();
                    break;

                case CustomDialogResult.No:
                    CancelChanges();
                    break;

                // Choosing Cancel keeps the changes and keeps focus on the page.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
        #endregion

        #endregion
    }
}

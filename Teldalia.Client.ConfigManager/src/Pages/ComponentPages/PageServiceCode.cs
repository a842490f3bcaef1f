/*
 * Shows service codes in a read-only tree list with an editable color column, and lets the user
 * apply or cancel color edits through a PmodServiceCode presentation model. LoadData creates that
 * model on its first call, hooks its events, then asks it to load. When the model reports a
 * selected object, the list is rebuilt from PresentationModel.ServiceCodes and Apply and Cancel
 * are disabled. Picking a color writes the new name into matching service codes and enables both
 * buttons. Save and cancel completion rebuild the list and disable the buttons again, and
 * BeforeDisposeComponents unhooks the model before the components are disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageServiceCode : ConfigPageBase,IUnloadable
    {

        #region Declaration

        /// <summary>
        /// Stays null until the first LoadData call, which is why Uninitialize checks for null
        /// before unhooking.
        /// </summary>
        private PmodServiceCode pmodServiceCode;
        #endregion

        #region Constructors
          
        public PageServiceCode()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        protected PmodServiceCode PresentationModel
        {
            get { return pmodServiceCode; }
            set { pmodServiceCode = value; }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Each handler added here is removed in Uninitialize; the fresh delegates there still
        /// match, because delegates compare by target and method.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodServiceCode(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);

            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

        }

        /// <summary>
        /// Runs from BeforeDisposeComponents, ahead of the components' disposal, so model events
        /// are detached before the controls they update are torn down.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.Dispose();
            }

        }

        /// <summary>
        /// Discards every node and appends one per service code in list order, each holding the
        /// name, the stored color string and the parsed Color.
        /// </summary>
        private void InitDataBindingSource()
        {
            lstServiceCode.Nodes.Clear();

            foreach (ServiceCode serviceCode in PresentationModel.ServiceCodes)
            {

                // The stored string is tried as hex first; only when that gives Color.Empty is it
                // read as a color name such as "Red". An unknown name still yields a non-empty
                // Color whose ARGB is zero.
                Color color = Utilities.HexColor(serviceCode.Color);

                if (Color.Empty == color)
                {
                    color = Color.FromName(serviceCode.Color);
                }

                lstServiceCode.AppendNode(new object[] { serviceCode.ServiceCodeName, serviceCode.Color, color }, null);

            }
        }

        #endregion


        #region Methods
        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Model events may arrive off the UI thread; Invoke re-enters this method on the UI thread
        /// with the same two flags before touching the buttons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {

            if (this.InvokeRequired)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callback, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);

            }

        }

        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }
        #endregion

        #region Interface IDetailPage Implementation
        /// <summary>
        /// Only the first call uses the model argument; later calls reload the existing
        /// presentation model.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.LoadData();
        }
        #endregion

        #region PresentationModel Event Handlers

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitDataBindingSource(); 

            // A fresh list has no pending edits, so neither Apply nor Cancel is offered.
            ChangeButtonStatus(false, false);
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e});
            }
            else
            {
                // Pending edits are ended and the sources reset before the nodes are rebuilt from
                // the saved service codes.
                EndEditBindingSources();
                ResetEditBindingSources();
                InitDataBindingSource(); 
                ChangeButtonStatus(false, false);

                // Moves focus forward from the page buttons, wrapping if needed, so it does not
                // stay on the Apply button that was just disabled.
                this.Focus();
                this.SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] {sender,e});
            }
            else
            {
                // Edits are cancelled rather than ended here, so uncommitted cell values are
                // dropped before the list is rebuilt.
                CancelEditBindingSources();
                ResetEditBindingSources();
                InitDataBindingSource();
                ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true); 
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error is shown, so the list must hold at least one entry.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }
        #endregion

        #region Event Handlers
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // When the model rejects the save, nothing is saved and the buttons keep their
                    // current state.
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

        private void repositoryItemColorEdit_ColorChanged(object sender, EventArgs e)
        {

            ColorEdit colorEdit = sender as ColorEdit;

            // Color.Name is either a known name or an ARGB hex string for custom colors, so both
            // parsing paths used in InitDataBindingSource are tried again here.
            Color color = Utilities.HexColor(colorEdit.Color.Name);

            if (Color.Empty == color)
            {
                color = Color.FromName(colorEdit.Color.Name);
            }

            // Uses the focused node ID as an index into ServiceCodes, relying on the nodes having
            // been appended in the same order as that list.
            ServiceCode serviceCode = PresentationModel.ServiceCodes[lstServiceCode.FocusedNodeID]; 

            // Every entry sharing the focused code's ServiceCodeID gets the new color, so
            // duplicates stay in step.
            foreach (ServiceCode item in PresentationModel.ServiceCodes)
            {
                if (item.ServiceCodeID == serviceCode.ServiceCodeID)
                {
                    item.Color = color.Name; 
                }

            }

            // The new color lives only in the model's list until Apply calls SaveChanges; Cancel
            // discards it through CancelChanges.
            ChangeButtonStatus(true, true);

        }
        #endregion

        #region IUnloadable
        /// <summary>
        /// Called when unloading page
        /// </summary>
        /// <remarks>
        /// nothing to do 
        /// </remarks>
        public void UnloadData()
        {
           
        }
        #endregion

    }
}

/*
 * Shows ten check boxes that mirror the display flags of a UserSettingsManager, and writes them
 * back when OK is pressed. The public LoadData(settings) must be called first. It stores the
 * manager in the field that the protected LoadData and SaveData read and write, so calling either
 * of them earlier would throw on the null field. Cancel inside an IPopupForm host closes it with
 * DialogResult.Cancel. In any other host, Cancel reloads the boxes to discard edits. OK saves
 * first and closes only a popup host.
 */
#region Using Directives

using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;

#endregion

namespace Teldalia.Client.LiveViewer.Pages
{
    public partial class PageVCARenderOption : TeldaliaPageBase
    {
        /// <summary>
        /// This is assigned only by LoadData(UserSettingsManager), and every flag is read from it
        /// and written to it directly, with no local copy.
        /// </summary>
        private UserSettingsManager settingsManager;
        #region Public Methods

        public PageVCARenderOption()
        {
            InitializeComponent();
        }

        protected void LoadData()
        {
            chkObjectArea.Checked = settingsManager.ShowMetaArea;
            chkObjectClassification.Checked = settingsManager.ShowMetaClassification;
            chkObjectHeight.Checked = settingsManager.ShowMetaHeights;
            chkCounters.Checked = settingsManager.ShowMetaCounters;
            chkObjectSpeed.Checked = settingsManager.ShowMetaSpeed;
            chkZones.Checked = settingsManager.ShowMetaZones;
            chkObjectMasking.Checked = settingsManager.ShowMetaMasking;
            chkNonAlarmedObject.Checked = settingsManager.ShowMetaNonAlarmed;
            chkObjectColorSignature.Checked = settingsManager.ShowMetaColSig;
            chkObjectMultipleColor.Checked = settingsManager.ShowMetaMultipleColors;
        }

        protected void SaveData()
        {
            settingsManager.ShowMetaArea = chkObjectArea.Checked;
            settingsManager.ShowMetaClassification = chkObjectClassification.Checked;
            settingsManager.ShowMetaHeights = chkObjectHeight.Checked;
            settingsManager.ShowMetaCounters = chkCounters.Checked;
            settingsManager.ShowMetaSpeed = chkObjectSpeed.Checked;
            settingsManager.ShowMetaZones = chkZones.Checked;
            settingsManager.ShowMetaMasking = chkObjectMasking.Checked;
            settingsManager.ShowMetaNonAlarmed = chkNonAlarmedObject.Checked;
            settingsManager.ShowMetaColSig = chkObjectColorSignature.Checked;
            settingsManager.ShowMetaMultipleColors = chkObjectMultipleColor.Checked;
        }
        public void LoadData(UserSettingsManager settings)
        {
            settingsManager = settings;
            LoadData();
        }

        #endregion



        #region Event Handlers

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Cancel:
                    // Outside a popup nothing closes to hide unsaved ticks, so the boxes are reset
                    // from the manager instead.
                    if (this.ParentForm != null && this.ParentForm is IPopupForm)
                        this.ParentForm.DialogResult = DialogResult.Cancel;
                    else
                        LoadData();
                    break;
                case PageButton.OK:
                    // The manager is updated before DialogResult is set, so the new flags are
                    // already stored when the popup host closes.
                    SaveData();
                    if (this.ParentForm != null && this.ParentForm is IPopupForm)
                        this.ParentForm.DialogResult = DialogResult.OK;
                    break;
            }
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            // The components field is checked for null because InitializeComponent never assigns
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Runs a settings page that edits one recognition common setting object held by a presentation
 * model, and keeps a list of WAV sound files for it. LoadData creates the model once, subscribes
 * to its events and asks it to load. When the model reports a selected object,
 * InitDataBindingSource copies every setting into the editors with their change handlers detached,
 * applies a site-code preset and rebuilds the sound list. From then on each editor handler writes
 * its value straight into the selected setting, and model change events turn on Apply and Cancel.
 * Apply, Cancel or leaving the page with unsaved changes goes through the model's save or cancel,
 * whose finished events reload the editors and turn the buttons off again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.HelperClass.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageRecognitionCommonSettings : ConfigPageBase, IUnloadable
    {
        /// <summary>
        /// WAV files of the recognition wave shared type, shown in the look-up editor. Each
        /// LoadSoundFiles call replaces it with a new list. Adding or removing a file changes this
        /// list and also records the change on the model's AddSoundFiles or RemoveSoundFiles.
        /// </summary>
        private SortedBindingList<SharedFile> soundFiles;

        #region Constructor
        public PageRecognitionCommonSettings()
        {
            // PresentationModel stays null until LoadData calls Initialize, and the edit handlers
            // use it without a null check.
            this.InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Presentation Model
        /// </summary>
        protected PmodRecognitionCommonSettings PresentationModel
        {
            // Backed by the field declared next to the designer's controls. It is null until
            // Initialize runs, which Validating and Uninitialize test for.
            get { return this.pmodRecognitionCommonSettings; }
            set { this.pmodRecognitionCommonSettings = value; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // Built from the config manager model, one per page, because LoadData only calls
            // Initialize while this property is null.
            this.PresentationModel = new PmodRecognitionCommonSettings(model);

            // Seven model events are subscribed here and the same seven are removed in
            // Uninitialize. A subscription added here needs a matching removal there, or the model
            // keeps calling into a disposed page.
            this.PresentationModel.SelectedObjectChanged += new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.MessageRaised += new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
            this.PresentationModel.PropertyChanged += new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
        }

        /// <summary>
        /// Save Changes
        /// </summary>
        private void SaveChanges()
        {
            // Reached from the Apply button and from Validating's Yes branch, both only after
            // IsSaveOK. The page refreshes itself in PresentationModel_SaveChangesFinished, not
            // here.
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancel Changes
        /// </summary>
        private void CancelChanges()
        {
            // Reached from the Cancel button and from Validating's No branch. The refresh happens
            // in PresentationModel_CancelChangesFinished.
            this.PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Init DataBinding
        /// </summary>
        private void InitDataBindingSource()
        {
            // Names are looked up by numeric value from 0 to Length - 1, so the dropdown matches
            // the enum only while its members are numbered that way.
            for ( int i = 0; i < Enum.GetValues(typeof(RecognitionCommonSetting.RecognitionSiteCodeDefine)).Length; i++)
            {
                string key = Enum.GetName(typeof(RecognitionCommonSetting.RecognitionSiteCodeDefine), i);
                this.mruSiteCode.Properties.Items.Add(key);
            }
            // Detach the edit handlers before loading the editors from the model. Otherwise every
            // Value or Text set below would write its value straight back into the setting while
            // the page is only being refreshed.
            this.spinEditTimeInterval1.EditValueChanged -= spinEditTimeInterval1_EditValueChanged;
            this.spinEditTimeInterval2.EditValueChanged -= spinEditTimeInterval2_EditValueChanged;
            this.spinEditTimeInterval3.EditValueChanged -= spinEditTimeInterval3_EditValueChanged;
            this.spinEditTimeInterval4.EditValueChanged -= spinEditTimeInterval4_EditValueChanged;
            this.spinEditTimeInterval5.EditValueChanged -= spinEditTimeInterval5_EditValueChanged;
            this.spinEditTruckVehicle.EditValueChanged -= spinEditTruckVehicle_EditValueChanged;
            this.spinEditSUVVehicle.EditValueChanged -= spinEditSUVVehicle_EditValueChanged;
            this.spinEditZoomRate1.EditValueChanged -= spinEditZoomRate1_EditValueChanged;
            this.spinEditZoomRate2.EditValueChanged -= spinEditZoomRate2_EditValueChanged;
            this.spinEditZoomRate3.EditValueChanged -= spinEditZoomRate3_EditValueChanged;
            this.spinEditZoomRate4.EditValueChanged -= spinEditZoomRate4_EditValueChanged;
            this.spinEditZoomRate5.EditValueChanged -= spinEditZoomRate5_EditValueChanged;
            this.spinEditTourInterval.EditValueChanged -= spinEditTourInterval_EditValueChanged;
            this.spinImageQualityEdit.EditValueChanged -= spinImageQualityEdit_EditValueChanged;
            this.comboBoxEditImageCount.EditValueChanged -= comboBoxEditImageCount_EditValueChanged;
            this.comboBoxEditZoomIn.EditValueChanged -= comboBoxEditZoomIn_EditValueChanged;
            this.comboBoxEditZoomOut.EditValueChanged -= comboBoxEditZoomOut_EditValueChanged;
            this.comboBoxEditFocusIn.EditValueChanged -= comboBoxEditFocusIn_EditValueChanged;
            this.comboBoxEditFocusOut.EditValueChanged -= comboBoxEditFocusOut_EditValueChanged;
            this.comboBoxEditRecognition.EditValueChanged -= comboBoxEditRecognition_EditValueChanged;
            this.comboBoxEditTourAllStartAndStop.EditValueChanged -= comboBoxEditTourAllStartAndStop_EditValueChanged;
            // The site code editor's EditValueChanged is detached as well. It uses the same
            // handler that the designer attaches to Validated, and that Validated subscription
            // stays in place.
            this.mruSiteCode.EditValueChanged -= mruSiteCode_Validated;
          

            this.spinEditTimeInterval1.Value = this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval1;
            this.spinEditTimeInterval2.Value = this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval2;
            this.spinEditTimeInterval3.Value = this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval3;
            this.spinEditTimeInterval4.Value = this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval4;
            this.spinEditTimeInterval5.Value = this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval5;
            this.spinEditTruckVehicle.Value = this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionTruckVehicleInterval;                        
            this.spinEditSUVVehicle.Value = this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSUVVehicleInterval;                        
            this.spinEditZoomRate1.Value = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate1;
            this.spinEditZoomRate2.Value = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate2;
            this.spinEditZoomRate3.Value = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate3;
            this.spinEditZoomRate4.Value = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate4;
            this.spinEditZoomRate5.Value = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate5;
            this.spinEditTourInterval.Value = this.PresentationModel.SelectedRecognitionCommonSetting.TourInterval;             
            this.spinImageQualityEdit.Value = this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionImageQuality;
            this.spinRecognitionInterval.Value = this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionInterval;             
            // Combo editors take the setting's text form. For example, an ImageCount of 2 is shown
            // as "2", which comboBoxEditImageCount_EditValueChanged later parses back with
            // Convert.ToInt32.
            this.comboBoxEditImageCount.Text = this.PresentationModel.SelectedRecognitionCommonSetting.ImageCount.ToString();
            this.comboBoxEditTourAllStartAndStop.Text = this.PresentationModel.SelectedRecognitionCommonSetting.TourAllStartAndStop.ToString();
            // The preset checks below read the editor's text rather than the model, so they
            // compare the same string that is shown.
            this.mruSiteCode.Text = this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSiteCode.ToString();
            
            // A setting stored with one of these three site codes gets its listed switches turned
            // on. Its site code is then reset to DEFAULT in both the model and the editor, so once
            // saved, the preset does not apply again on the next load. For example, a setting
            // saved as TORVOTO reloads with four switches on and site code DEFAULT. Any other code
            // leaves the switches as stored.
            if( this.mruSiteCode.Text.ToString() == RecognitionCommonSetting.RecognitionSiteCodeDefine.BELVAREX.ToString())
            {
                // For BELVAREX, only the OSD font resize switch is turned on.
                this.PresentationModel.SelectedRecognitionCommonSetting.UseOSDFontResize = true;                
                // The editor's EditValueChanged handler is detached at this point, so setting the
                // editor text does not route back through UpdateSiteCode.
                this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSiteCode = RecognitionCommonSetting.RecognitionSiteCodeDefine.DEFAULT.ToString();
                this.mruSiteCode.Text = RecognitionCommonSetting.RecognitionSiteCodeDefine.DEFAULT.ToString();
            }
            else if (this.mruSiteCode.Text.ToString() == RecognitionCommonSetting.RecognitionSiteCodeDefine.TORVOTO.ToString())
            {
                // For TORVOTO, four switches are turned on: the TV digital board, the digital
                // board group, the first step and the interlop arrear server.
                this.PresentationModel.SelectedRecognitionCommonSetting.UseTvDigitalBoard = true;
                this.PresentationModel.SelectedRecognitionCommonSetting.UseDigitalBoardGroup = true;
                this.PresentationModel.SelectedRecognitionCommonSetting.UseFirstStep = true;
                this.PresentationModel.SelectedRecognitionCommonSetting.UseInterlopArrearServer = true;                
                this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSiteCode = RecognitionCommonSetting.RecognitionSiteCodeDefine.DEFAULT.ToString();
                this.mruSiteCode.Text = RecognitionCommonSetting.RecognitionSiteCodeDefine.DEFAULT.ToString();
            }
            else if (this.mruSiteCode.Text.ToString() == RecognitionCommonSetting.RecognitionSiteCodeDefine.CALROBEX.ToString())
            {
                // For CALROBEX, only the interlop arrear server switch is turned on.
                this.PresentationModel.SelectedRecognitionCommonSetting.UseInterlopArrearServer = true;
                this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSiteCode = RecognitionCommonSetting.RecognitionSiteCodeDefine.DEFAULT.ToString();
                this.mruSiteCode.Text = RecognitionCommonSetting.RecognitionSiteCodeDefine.DEFAULT.ToString();
            }
           
            // The check boxes load after the preset block so they show any switch it just turned
            // on. Their CheckedChanged handlers stay attached, so each box that changes here
            // writes the same value back into the setting.
            this.checkFuncDigitablBoardGroup.Checked = this.PresentationModel.SelectedRecognitionCommonSetting.UseDigitalBoardGroup;
            this.checkFuncFirstStep.Checked = this.PresentationModel.SelectedRecognitionCommonSetting.UseFirstStep;
            this.checkFuncOSDFontSize.Checked = this.PresentationModel.SelectedRecognitionCommonSetting.UseOSDFontResize;
            this.checkFuncTvBoard.Checked = this.PresentationModel.SelectedRecognitionCommonSetting.UseTvDigitalBoard;
            this.checkFuncArrear.Checked = this.PresentationModel.SelectedRecognitionCommonSetting.UseInterlopArrearServer;

            // Stored strings go into Text as they are. The matching handlers copy Text back, so
            // whatever text appears here is what the setting keeps.
            this.comboBoxEditZoomIn.Text = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomIn;
            this.comboBoxEditZoomOut.Text = this.PresentationModel.SelectedRecognitionCommonSetting.ZoomOut;                      
            this.comboBoxEditFocusIn.Text = this.PresentationModel.SelectedRecognitionCommonSetting.FocusIn;                      
            this.comboBoxEditFocusOut.Text = this.PresentationModel.SelectedRecognitionCommonSetting.FocusOut;

            // The designer wires no EditValueChanged handler for this combo or the tour start and
            // stop combo. They get one only when it is attached below, so their edits reach the
            // model only after the first load.
            this.comboBoxEditRecognition.Text = this.PresentationModel.SelectedRecognitionCommonSetting.Recognition;

            // Each handler detached above is attached again here. Because every call removes a
            // handler before adding it, each editor keeps one subscription across repeated loads.
            this.spinEditTimeInterval1.EditValueChanged +=spinEditTimeInterval1_EditValueChanged;
            this.spinEditTimeInterval2.EditValueChanged += spinEditTimeInterval2_EditValueChanged;
            this.spinEditTimeInterval3.EditValueChanged +=spinEditTimeInterval3_EditValueChanged;
            this.spinEditTimeInterval4.EditValueChanged += spinEditTimeInterval4_EditValueChanged;
            this.spinEditTimeInterval5.EditValueChanged += spinEditTimeInterval5_EditValueChanged;
            this.spinEditTruckVehicle.EditValueChanged += spinEditTruckVehicle_EditValueChanged;
            this.spinEditSUVVehicle.EditValueChanged += spinEditSUVVehicle_EditValueChanged;
            this.spinEditZoomRate1.EditValueChanged +=spinEditZoomRate1_EditValueChanged;
            this.spinEditZoomRate2.EditValueChanged += spinEditZoomRate2_EditValueChanged;
            this.spinEditZoomRate3.EditValueChanged +=spinEditZoomRate3_EditValueChanged;
            this.spinEditZoomRate4.EditValueChanged += spinEditZoomRate4_EditValueChanged;
            this.spinEditZoomRate5.EditValueChanged += spinEditZoomRate5_EditValueChanged;
            this.spinEditTourInterval.EditValueChanged += spinEditTourInterval_EditValueChanged;
            this.spinImageQualityEdit.EditValueChanged += spinImageQualityEdit_EditValueChanged;
            this.comboBoxEditImageCount.EditValueChanged +=comboBoxEditImageCount_EditValueChanged;
            this.comboBoxEditZoomIn.EditValueChanged += comboBoxEditZoomIn_EditValueChanged;
            this.comboBoxEditZoomOut.EditValueChanged += comboBoxEditZoomOut_EditValueChanged;
            this.comboBoxEditFocusIn.EditValueChanged +=comboBoxEditFocusIn_EditValueChanged;
            this.comboBoxEditFocusOut.EditValueChanged += comboBoxEditFocusOut_EditValueChanged;
            this.comboBoxEditRecognition.EditValueChanged +=comboBoxEditRecognition_EditValueChanged;
            this.comboBoxEditTourAllStartAndStop.EditValueChanged += comboBoxEditTourAllStartAndStop_EditValueChanged;
            this.mruSiteCode.EditValueChanged += mruSiteCode_Validated;
            // The sound list is rebuilt last. LoadData and the add-file handler are what point the
            // look-up editor at the new list.
            LoadSoundFiles();
        }

        /// <summary>
        /// Change button status
        /// </summary>
        /// <param name="enableApply"></param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // When called off the UI thread, Invoke re-runs this method on the control's thread
            // with the same two flags and waits for it. The return stops the rest from running on
            // the calling thread.
            if (this.InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
                return;
            }
            // Callers in this file set both buttons the same way: off after a load, save or
            // cancel, and on after any edit or sound file change.
            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        private void LoadSoundFiles()
        {
            // A new list replaces the old one, so the look-up editor shows it only after its
            // DataSource is assigned again, as LoadData and lookUpSoundFiles_ButtonClick do.
            this.soundFiles = new SortedBindingList<SharedFile>();
            foreach (SharedFile sharedFile in this.PresentationModel.DataModel.SharedFiles)
            {
                // SharedType is compared to SharedTypeEnum.RecognitionWave as an int. This relies on
                // both enums using the same numeric value.
                if (sharedFile.FileType == FileType.WAV && (int)sharedFile.SharedType == (int)SharedTypeEnum.RecognitionWave)
                {
                    this.soundFiles.Add(sharedFile);
                }
            }
        }

        /// <summary>
        /// Uninitialize model
        /// </summary>
        private void Uninitialize()
        {
            // Covers a page disposed before LoadData ever ran. Removing with a freshly built
            // delegate works because delegates compare equal by target and method.
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.MessageRaised -= new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.PresentationModel.PropertyChanged -= new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
            }
        }

        /// <summary>
        /// Dispose base class components
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Called from the designer's Dispose before the components container is disposed, so
            // the model events are detached while the controls still exist.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        private void UpdateSiteCode(string sitecode, bool force)
        {
            // Unless forced, nothing happens when the model already holds this code. For example,
            // editor "DEFAULT" with model "DEFAULT" returns at once. The only caller passes force
            // as false.
            if (!force && this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSiteCode == sitecode)
            {
                return;
            }

            // A non-null code updates both the editor and the model. A null code only clears the
            // editor text and leaves the model's site code as it was.
            if (sitecode != null)
            {
                this.mruSiteCode.EditValue = sitecode;
                this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSiteCode = sitecode;
            }
            else
            {
                this.mruSiteCode.EditValue = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Load page with given model
        /// </summary>
        /// <param name="model"></param>
        public void LoadData(PmodConfigManager model)
        {
            // Initialize runs once per page. Later LoadData calls reuse the same model and its
            // event subscriptions.
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }

            // The editors are not filled here. InitDataBindingSource does that, called from the
            // SelectedObjectChanged, SaveChangesFinished and CancelChangesFinished handlers.
            this.PresentationModel.LoadData();

            // This needs soundFiles to be set already. LoadSoundFiles, run at the end of
            // InitDataBindingSource, is the only place it is assigned.
            this.lookUpSoundFiles.Properties.DataSource = this.soundFiles;
            if (this.soundFiles.Count > 0)
            {
                // Preselect the first file when there is one. With an empty list the editor keeps
                // whatever value it had.
                this.lookUpSoundFiles.EditValue = soundFiles[0];
            }
        }

        #region Event handlers
        /// <summary>
        /// Selected object changed handler
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // A newly selected object has no edits yet, so after the editors are reloaded both
            // buttons are turned off.
            InitDataBindingSource();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Editable Data changed handler
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any editable data change turns on both Apply and Cancel.
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Validation error handler
        /// </summary>
        private void PresentationModel_ValidationError(List<Teldalia.Client.Shared.EventHandlers.ValidationError> errorList)
        {
            // Only the first error is shown, so the list needs at least one entry.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Message raised handler
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // Only the first message is shown, so Messages needs at least one entry.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// PropertyChanged event handler
        /// </summary>
        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Save changes finished event handler
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Re-raises the same handler on the UI thread, with the same arguments, when the model
            // finishes off that thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender,
                    e });
                return;
            }
            // Pending binding edits are committed and reset before the editors are reloaded from
            // the saved object. Focus then returns to the page and moves to the next tab stop
            // after pageButtons1, wrapping around, so it does not stay on the now-disabled
            // buttons.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();

            this.InitDataBindingSource();
            ChangeButtonStatus(false, false);
            this.Focus();
            this.SelectNextControl(this.pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// Cancel changes finished event handler
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Same thread hand-off as the save-finished handler.
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender,
                    e });
                return;
            }
            // Unlike the save path, pending binding edits are discarded rather than committed
            // before the reload.
            this.CancelEditBindingSources();
            this.ResetEditBindingSources();

            this.InitDataBindingSource();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Page buttons button clicked
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // If the model's check fails, nothing is saved and the buttons keep their
                    // state.
                    if (!this.PresentationModel.IsSaveOK())
                        return;

                    this.SaveChanges();
                    break;
                case PageButton.Cancel:
                    this.CancelChanges();
                    break;
                default: break;

            }
        }

        private void mruSiteCode_Validated(object sender, EventArgs e)
        {
            // EditValue must be a string or null for this cast. Both the designer's Validated
            // subscription and the EditValueChanged one from InitDataBindingSource arrive here.
            this.UpdateSiteCode((string)this.mruSiteCode.EditValue, false);
        }
        #endregion
        /// <summary>
        /// Part of IUnloadable. Since it does nothing, unloading keeps the model, its subscriptions
        /// and the sound list, and only disposal detaches the events.
        /// </summary>
        public void UnloadData()
        {

        }

        private void lookUpSoundFiles_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void btnSoundRemove_Click(object sender, EventArgs e)
        {
            SharedFile soundFile = null;
            // Only a SharedFile selection is removed. With no selection the method returns and the
            // buttons are left as they were.
            if (this.lookUpSoundFiles.EditValue is SharedFile)
            {
                soundFile = this.lookUpSoundFiles.EditValue as SharedFile;
                this.soundFiles.Remove(soundFile);
            }

            if( soundFile == null )
            {
                return;
            }

            // Here the removal is only recorded on the model's RemoveSoundFiles list; this page
            // deletes nothing itself.
            this.PresentationModel.RemoveSoundFiles.Add(soundFile);

            // Selection moves to the first remaining file. For example, removing the only file
            // sets EditValue to null, so the editor shows its NullText.
            if (this.soundFiles.Count > 0)
            {
                this.lookUpSoundFiles.EditValue = this.soundFiles[0];
            }
            else
            {
                this.lookUpSoundFiles.EditValue = null;
            }
            ChangeButtonStatus(true, true);
        }

        private void lookUpSoundFiles_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only a button of the Glyph kind opens the file dialog. Any other button kind is
            // ignored here.
            if (e.Button.Kind != ButtonPredefines.Glyph)
            {
                return;
            }
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The file is opened only to read its length, with FileShare.ReadWrite so a file
            // another program has open for writing can still be measured. It is closed before any
            // dialog appears.
            FileStream fileStream = File.Open(openFileDialog1.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            long fileLength = fileStream.Length;
            fileStream.Close();

            // A file larger than the shared WAV limit from Global gets a warning and is not added.
            if (fileLength > Teldalia.Client.Shared.Global.GetMaxSharedFileSize(FileType.WAV))
            {
                Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.MaxWaveSizeWarning,
                    Teldalia.Client.ConfigManager.Properties.Resources.AddSoundFile,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // SafeFileName is the name without its folder, compared ignoring case, so "Alarm.WAV"
            // matches "alarm.wav". Answering No stops here. Yes leaves the loop and adds the new
            // file, while the entry already listed stays in the list.
            string fileName = openFileDialog1.SafeFileName;
            foreach (SharedFile existFile in this.soundFiles)
            {
                if (string.Equals(existFile.FileName, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    if (CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ExistSoundFileMessage,
                        Teldalia.Client.ConfigManager.Properties.Resources.AddSoundFile,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != Teldalia.Client.Shared.Forms.CustomDialogResult.Yes)
                    {
                        return;
                    }//Yes
                    break;
                }//Equals
            }

            {
                // The upload is started without waiting for it. The file is then added to the
                // list, selected and recorded on AddSoundFiles, and DataSource is reassigned so
                // the editor shows the current list.
                SharedFile soundFile = SharedFile.Create(SharedTypeEnum.RecognitionWave, openFileDialog1.FileName);
                this.PresentationModel.DataModel.UploadSharedFileAsync(soundFile);
                this.soundFiles.Add(soundFile);
                this.lookUpSoundFiles.EditValue = soundFile;
                this.PresentationModel.AddSoundFiles.Add(soundFile);
                this.lookUpSoundFiles.Properties.DataSource = this.soundFiles;
                ChangeButtonStatus(true, true);
            }
        }


        #region
        /// <summary>
        /// The spin edit handlers turn the decimal Value into an int by dropping the fraction, so
        /// 7.9 becomes 7. The designer limits time intervals to 3 through 4800.
        /// </summary>
        private void spinEditTimeInterval1_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval1 = (int)this.spinEditTimeInterval1.Value;
        }

        private void spinEditTimeInterval2_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval2 = (int)this.spinEditTimeInterval2.Value;
        }

        private void spinEditTimeInterval3_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval3 = (int)this.spinEditTimeInterval3.Value;
        }

        private void spinEditTimeInterval4_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval4 = (int)this.spinEditTimeInterval4.Value;
        }

        private void spinEditTimeInterval5_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TimeInterval5 = (int)this.spinEditTimeInterval5.Value;
        }

        /// <summary>
        /// The designer limits zoom rates to 1 through 10.
        /// </summary>
        private void spinEditZoomRate1_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate1 = (int)this.spinEditZoomRate1.Value;
        }

        private void spinEditZoomRate2_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate2 = (int)this.spinEditZoomRate2.Value;
        }

        private void spinEditZoomRate3_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate3 = (int)this.spinEditZoomRate3.Value;
        }

        private void spinEditZoomRate4_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate4 = (int)this.spinEditZoomRate4.Value;
        }

        private void spinEditZoomRate5_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomRate5 = (int)this.spinEditZoomRate5.Value;
        }

        /// <summary>
        /// The designer limits the tour interval to 5 through 4800.
        /// </summary>
        private void spinEditTourInterval_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TourInterval = (int)this.spinEditTourInterval.Value;
        }

        /// <summary>
        /// The designer limits this editor to 2 through 30. Its handler is not detached in
        /// InitDataBindingSource, so loading the editor writes the loaded value back into the
        /// setting.
        /// </summary>
        private void spinRecognitionInterval_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionInterval = (int)this.spinRecognitionInterval.Value;
        }

        /// <summary>
        /// The designer gives the truck and SUV intervals a maximum of 4800 but sets no minimum.
        /// </summary>
        private void spinEditTruckVehicle_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionTruckVehicleInterval = (int)this.spinEditTruckVehicle.Value;
        }

        private void spinEditSUVVehicle_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionSUVVehicleInterval = (int)this.spinEditSUVVehicle.Value;
        }
        
        /// <summary>
        /// Text editing is disabled in the designer, so the text is either one of the two resource
        /// items or the value set by InitDataBindingSource. It must read as a whole number for
        /// Convert.ToInt32.
        /// </summary>
        private void comboBoxEditImageCount_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ImageCount = Convert.ToInt32(this.comboBoxEditImageCount.Text);
        }

        /// <summary>
        /// The text combos copy their visible text into the setting as it stands.
        /// </summary>
        private void comboBoxEditTourAllStartAndStop_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.TourAllStartAndStop = this.comboBoxEditTourAllStartAndStop.Text;
        }

        private void comboBoxEditRecognition_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.Recognition = this.comboBoxEditRecognition.Text;
        }

        private void comboBoxEditFocusOut_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.FocusOut = this.comboBoxEditFocusOut.Text;
        }

        private void comboBoxEditFocusIn_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.FocusIn = this.comboBoxEditFocusIn.Text;
        }

        private void comboBoxEditZoomOut_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomOut = this.comboBoxEditZoomOut.Text;
        }

        private void comboBoxEditZoomIn_EditValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.ZoomIn = this.comboBoxEditZoomIn.Text;
        }

        private void spinImageQualityEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The image quality editor is limited to values from 3 to 4800 in the designer.
            this.PresentationModel.SelectedRecognitionCommonSetting.RecognitionImageQuality = (int)this.spinImageQualityEdit.Value;
        }

        /// <summary>
        /// Page Recognition Common Settings Validating
        /// </summary>
        private void PageRecognitionCommonSettings_Validating(object sender, CancelEventArgs e)
        {
            // If the page was never loaded or has no unsaved changes, focus is let go without
            // asking.
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            Teldalia.Client.Shared.Forms.CustomDialogResult DialogResult =
                Teldalia.Client.Shared.Forms.CustomDialogResult.No;

            // While a new object is being added no prompt appears. DialogResult stays No, so the
            // changes are cancelled without asking.
            if (!this.PresentationModel.IsAddingNew)
            {
                DialogResult = Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
                    Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave,
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            }

            switch (DialogResult)
            {
                case Teldalia.Client.Shared.Forms.CustomDialogResult.Yes:
                    // If the check fails, e.Cancel keeps focus on the page and nothing is saved.
                    if (!this.PresentationModel.IsSaveOK()) { e.Cancel = true; return; }
                    this.SaveChanges();
                    break;
                case Teldalia.Client.Shared.Forms.CustomDialogResult.No:
                    this.CancelChanges();
                    break;
                case Teldalia.Client.Shared.Forms.CustomDialogResult.Cancel:
                    // Cancel keeps the user on the page with the edits still pending.
                    e.Cancel = true;
                    break;
            }//switch
        }
#endregion
        /// <summary>
        /// The check box handlers also run when InitDataBindingSource sets Checked, writing the
        /// loaded value back.
        /// </summary>
        private void checkFuncArrear_CheckedChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.UseInterlopArrearServer = this.checkFuncArrear.Checked;
        }

        private void checkFuncOSDFontSize_CheckedChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.UseOSDFontResize = this.checkFuncOSDFontSize.Checked;
        }

        private void checkFuncTvBoard_CheckedChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.UseTvDigitalBoard = this.checkFuncTvBoard.Checked;
        }

        private void checkFuncFirstStep_CheckedChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.UseFirstStep = this.checkFuncFirstStep.Checked;
        }

        private void checkFuncDigitablBoardGroup_CheckedChanged(object sender, EventArgs e)
        {
            this.PresentationModel.SelectedRecognitionCommonSetting.UseDigitalBoardGroup = this.checkFuncDigitablBoardGroup.Checked;
        }

        private void ShowToolTip( string message, Point position )
        {
            // Off the UI thread, an anonymous MethodInvoker re-calls this method with the same
            // message and position on the control's thread.
            if( this.InvokeRequired)
            {
                System.Windows.Forms.MethodInvoker invoker = delegate()
                        {
                            ShowToolTip(message, position);
                        };

                this.Invoke(invoker);
                return;
            }

                // The hint is a standard, rounded information tooltip that hides itself. The
                // designer sets the controller's AutoPopDelay to 1500.
                ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
                args.ToolTipType = ToolTipType.Standard;
                args.IconType = ToolTipIconType.Information;
                args.Rounded = true;
                args.Show = true;
                args.ToolTip = message;
                args.AutoHide = true;
                args.ToolTipLocation = ToolTipLocation.RightTop;

                // position is in this page's client coordinates and is converted to screen
                // coordinates for ShowHint.
                this.toolTipController.ShowHint(args, this.PointToScreen(position));
        }

        private void checkFuncArrear_MouseHover(object sender, EventArgs e)
        {
            // The cursor is converted into page coordinates and the hint is placed 20 pixels to
            // its right. For example, a cursor at client (100, 40) puts the hint at (120, 40).
            Point position = this.PointToClient(System.Windows.Forms.Cursor.Position);
            this.ShowToolTip(Teldalia.Client.ConfigManager.Properties.Resources.FuncArrearToolTip, new Point(position.X + 20, position.Y));
        }

        private void checkFuncOSDFontSize_MouseHover(object sender, EventArgs e)
        {
            Point position = this.PointToClient(System.Windows.Forms.Cursor.Position);
            this.ShowToolTip(Teldalia.Client.ConfigManager.Properties.Resources.FuncOSDFontSize, new Point(position.X + 20, position.Y));
        }

        private void checkFuncTvBoard_MouseHover(object sender, EventArgs e)
        {
            Point position = this.PointToClient(System.Windows.Forms.Cursor.Position);
            this.ShowToolTip(Teldalia.Client.ConfigManager.Properties.Resources.FuncTvBoard, new Point(position.X + 20, position.Y));
        }

        private void checkFuncFirstStep_MouseHover(object sender, EventArgs e)
        {
            Point position = this.PointToClient(System.Windows.Forms.Cursor.Position);
            this.ShowToolTip(Teldalia.Client.ConfigManager.Properties.Resources.FuncFirstStep, new Point(position.X + 20, position.Y));
        }

        private void checkFuncDigitablBoardGroup_MouseHover(object sender, EventArgs e)
        {
            Point position = this.PointToClient(System.Windows.Forms.Cursor.Position);
            this.ShowToolTip(Teldalia.Client.ConfigManager.Properties.Resources.FuncDigitalBoardGroup, new Point(position.X + 20, position.Y));
        }
    }
}

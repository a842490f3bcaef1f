/*
 * Lets the user pick the time range for a live search and hands it to a PmodSearchLiveView through
 * its UpdateSearchPeriod method. The range lives in four editors (start date, start time, end
 * date, end time), and StartTime and EndTime read them back on every access. Preset buttons fill
 * those editors with a window ending now and push it to the model at once. The advanced editors
 * only re-evaluate whether the search button is enabled, and the search button pushes the range
 * when clicked. LoadData must run before the page is useful: it attaches the model, subscribes to
 * its device changes, and applies the default preset. Dispose detaches the model again.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.LiveViewer.Pages
{
    /// <summary>
    /// Page for choosing a past time range for a camera search, either from quick preset buttons or
    /// from start and end date and time editors.
    /// </summary>
    public class PageSearchInLiveSearch : TeldaliaPageBase
    {
        #region Properties

        /// <summary>
        /// Nothing is cached; the start is rebuilt from both start editors on each read, so it
        /// always matches what they show at that moment.
        /// </summary>
        protected DateTime StartTime
        {
            get
            {
                // The date comes from the date editor and the time of day from the separate time
                // editor, combined as local time; for example, date 2/3 with time 14:05:09 gives
                // 14:05:09 on 2/3.
                return new DateTime(
                    searchDate.DateTime.Year,
                    searchDate.DateTime.Month,
                    searchDate.DateTime.Day,
                    searchTime.Time.Hour,
                    searchTime.Time.Minute,
                    searchTime.Time.Second,
                    searchTime.Time.Millisecond,
                    DateTimeKind.Local);
            }
        }

        /// <summary>
        /// Built the same way as StartTime, from the end date editor and the end time editor.
        /// </summary>
        protected DateTime EndTime
        {
            get
            {
                return new DateTime(
                    searchEndDate.DateTime.Year,
                    searchEndDate.DateTime.Month,
                    searchEndDate.DateTime.Day,
                    searchEndTime.Time.Hour,
                    searchEndTime.Time.Minute,
                    searchEndTime.Time.Second,
                    searchEndTime.Time.Millisecond,
                    DateTimeKind.Local);
            }
        }

        /// <summary>
        /// Null until LoadData runs and again after disposal, which is why several callers check it
        /// before use.
        /// </summary>
        protected PmodSearchLiveView PresentationModel
        {
            get
            {
                return pmodSearchLiveView;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Assigned only in LoadData and cleared only in BeforeDisposeComponents.
        /// </summary>
        PmodSearchLiveView pmodSearchLiveView;

        #endregion

        #region Constructor

        public PageSearchInLiveSearch()
        {
            this.InitializeComponent();

            // InitializeComponent has already wired the handlers, so this raises
            // radioButtonNormal_CheckedChanged, which shows the preset panel and hides the
            // advanced one.
            radioButtonNormal.Checked = true;
            // Controls start disabled because no model or device is known until LoadData.
            EnableControls(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets both mode radios and every child of both panels to the same state, so the labels in
        /// the advanced panel are included as well.
        /// </summary>
        private void EnableControls(bool enable)
        {
            radioButtonNormal.Enabled = enable;
            radioButtonAdvanced.Enabled = enable;

            // This covers every preset button, and the loop below covers every editor in the
            // advanced panel, including the search button.
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                control.Enabled = enable;
            }

            foreach (Control control in panelAdvanceSearch.Controls)
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// The button is enabled only with a model, a selected device, and a start not after the
        /// end; for example, start 10:00:00 and end 09:59:59 disable it.
        /// </summary>
        private void EnableSearchButton()
        {
            searchButton.Enabled = PresentationModel != null && PresentationModel.SelectedDevice != null && StartTime <= EndTime;
        }

        /// <summary>
        /// Update the Start-date and End-date by currenttime.
        /// </summary>
        private void UpdateSearchPeriod(double seconds)
        {
            // Milliseconds are trimmed so that both ends fall on whole seconds; for example, at
            // 10:15:42.735 with 30 seconds this gives start 10:15:12 and end 10:15:42.
            DateTime currentTime = DateTime.Now;
            //ajust between second is enough
            currentTime = currentTime.AddMilliseconds(-currentTime.Millisecond);

            // Subtracting a whole TimeSpan carries across midnight; for example, 3600 seconds at
            // 00:30:00 gives 23:30:00 on the previous day, and the date editor receives that
            // previous day.
            DateTime startTime = currentTime - TimeSpan.FromSeconds(seconds);
            DateTime endTime = currentTime;

            // Both editors of each end get the same value, because StartTime and EndTime take the
            // date from one editor and the time of day from the other.
            searchDate.DateTime = startTime;
            searchTime.Time = startTime;
            searchEndDate.DateTime = endTime;
            searchEndTime.Time = endTime;

            // The model may not be assigned yet, because preset handlers can run before LoadData.
            if (PresentationModel != null)
                PresentationModel.UpdateSearchPeriod(this.StartTime, this.EndTime);
        }

        /// <summary>
        /// The disposing flag is not consulted here.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (PresentationModel != null)
            {
                // Unsubscribing stops the model from calling back into a disposed page.
                PresentationModel.SelectedDeviceChanged -= PresentationModel_SelectedDeviceChanged;
                // Clearing the field makes the later null checks on PresentationModel skip the
                // model.
                pmodSearchLiveView = null;
            }
        }

        /// <summary>
        /// Expects a non-null model whose DataModel.SystemSettings can be read.
        /// </summary>
        public void LoadData(PmodSearchLiveView pmod)
        {
            this.pmodSearchLiveView = pmod;
            // Subscribing before controls are enabled means later device selections keep the
            // controls in step with the model.
            PresentationModel.SelectedDeviceChanged += PresentationModel_SelectedDeviceChanged;
            // The model receives the current editor range at once, before any preset is applied.
            PresentationModel.UpdateSearchPeriod(this.StartTime, this.EndTime);
            // Controls stay disabled until the model reports a selected device.
            EnableControls(PresentationModel.SelectedDevice != null);
            // For OEM code 50001, the 10 and 30 second presets are hidden and one minute is the
            // default; otherwise the default is 30 seconds.
            if (pmod.DataModel.SystemSettings.General_OEMCode != 50001)
            {
                UpdateSearchPeriod(30);
                // Checking a preset raises QuickSearchButton_CheckedChanged, which applies that
                // preset's period again.
                btn30Sec.Checked = true;
            }
            else
            {
                // The designer marks btn30Sec as checked, and checking btn1Min below unchecks it
                // because the preset buttons share GroupIndex 0.
                btn10Sec.Visible = false;
                btn30Sec.Visible = false;
                UpdateSearchPeriod(60);
                btn1Min.Checked = true;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Raised by the model; it re-applies the same device rule that LoadData uses.
        /// </summary>
        private void PresentationModel_SelectedDeviceChanged(object sender, EventArgs e)
        {
            EnableControls(PresentationModel.SelectedDevice != null);
        }

        /// <summary>
        /// Each of the four editors routes its change to the same check, so the range is compared
        /// as a whole after any one part changes.
        /// </summary>
        private void searchDate_EditValueChanged(object sender, EventArgs e)
        {
            EnableSearchButton();
        }

        private void searchTime_EditValueChanged(object sender, EventArgs e)
        {
            EnableSearchButton();
        }

        private void searchEndDate_EditValueChanged(object sender, EventArgs e)
        {
            EnableSearchButton();
        }

        private void searchEndTime_EditValueChanged(object sender, EventArgs e)
        {
            EnableSearchButton();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            // Equal start and end times are rejected here with a message, so a search needs an end
            // strictly after its start.
            if (this.StartTime >= this.EndTime)
            {
                CustomMessageBox.Show(Resources.SearchInLiveErrorTime);
            }
            else
            {
                // Only the model is updated here; the editors keep the range the user entered.
                PresentationModel.UpdateSearchPeriod(this.StartTime, this.EndTime);
            }
        }

        private void radioButtonNormal_CheckedChanged(object sender, EventArgs e)
        {
            // Switching mode raises this event on both radio buttons, and only the one that became
            // checked changes which panel is shown.
            if (radioButtonNormal.Checked == false)
                return;

            flowLayoutPanel1.Visible = true;
            panelAdvanceSearch.Visible = false;
        }

        private void radioButtonAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAdvanced.Checked == false)
                return;

            // Advanced mode swaps the preset buttons for the date and time editors.
            flowLayoutPanel1.Visible = false;
            panelAdvanceSearch.Visible = true;
        }

        private void QuickSearchButton_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all six preset buttons, each wired to this handler in InitializeComponent.
            var button = sender as Teldalia.Client.Shared.Controls.TeldaliaButton;

            // Checking one grouped button unchecks the previous one, which raises this event too,
            // so only the newly checked button updates the period.
            if (button.Checked == false)
                return;

            // Tag holds the preset length in seconds as text; for example, "600" is 10 minutes and
            // "3600" is one hour.
            UpdateSearchPeriod(Convert.ToDouble(button.Tag));
        }

        #endregion

        #region Dispose & InitializeComponent

        /// <summary> 
        /// Clean up any resources being used. 
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The model is detached before the components are disposed.
            BeforeDisposeComponents(disposing);
            // Disposing the container releases the components it holds, after the model has been
            // detached above.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the four date and time editors, their labels, and the search button, all of which
        /// EnableControls toggles.
        /// </summary>
        System.Windows.Forms.Panel panelAdvanceSearch;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label13;
        private Teldalia.Client.Shared.Controls.CustomDateEdit searchEndDate;
        private DevExpress.XtraEditors.TimeEdit searchEndTime;
        private DevExpress.XtraEditors.TimeEdit searchTime;
        private DevExpress.XtraEditors.LabelControl label3;
        private Client.Shared.Controls.CustomDateEdit searchDate;
        private DevExpress.XtraEditors.LabelControl label1;
        /// <summary>
        /// Container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btn10Sec;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btn30Sec;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btn1Min;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btn10Min;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btn30Min;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btn1Hour;
        private DevExpress.XtraEditors.SimpleButton searchButton;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Both mode radios share RadioGroupIndex 0, so checking one unchecks the other and raises
        /// CheckedChanged on both.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit radioButtonNormal;
        private DevExpress.XtraEditors.CheckEdit radioButtonAdvanced;
        /// <summary>
        /// Holds the six preset buttons, whose Tag values are 10, 30, 60, 600, 1800 and 3600
        /// seconds.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSearchInLiveSearch));
            this.panelAdvanceSearch = new System.Windows.Forms.Panel();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.searchEndDate = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.searchEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.searchTime = new DevExpress.XtraEditors.TimeEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.searchDate = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btn10Sec = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btn30Sec = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btn1Min = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btn10Min = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btn30Min = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btn1Hour = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.radioButtonAdvanced = new DevExpress.XtraEditors.CheckEdit();
            this.radioButtonNormal = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAdvanceSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchDate.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAdvanced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonNormal.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAdvanceSearch
            // 
            this.panelAdvanceSearch.AccessibleDescription = null;
            this.panelAdvanceSearch.AccessibleName = null;
            resources.ApplyResources(this.panelAdvanceSearch, "panelAdvanceSearch");
            this.panelAdvanceSearch.BackgroundImage = null;
            this.panelAdvanceSearch.Controls.Add(this.label2);
            this.panelAdvanceSearch.Controls.Add(this.label13);
            this.panelAdvanceSearch.Controls.Add(this.searchEndDate);
            this.panelAdvanceSearch.Controls.Add(this.searchButton);
            this.panelAdvanceSearch.Controls.Add(this.searchEndTime);
            this.panelAdvanceSearch.Controls.Add(this.searchTime);
            this.panelAdvanceSearch.Controls.Add(this.label3);
            this.panelAdvanceSearch.Controls.Add(this.searchDate);
            this.panelAdvanceSearch.Controls.Add(this.label1);
            this.panelAdvanceSearch.Font = null;
            this.panelAdvanceSearch.Name = "panelAdvanceSearch";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = null;
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = null;
            this.label2.Appearance.Image = null;
            this.label2.Appearance.PressedImage = null;
            this.label2.Name = "label2";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Appearance.DisabledImage = null;
            this.label13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label13.Appearance.Font")));
            this.label13.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label13.Appearance.GradientMode")));
            this.label13.Appearance.HoverImage = null;
            this.label13.Appearance.Image = null;
            this.label13.Appearance.PressedImage = null;
            this.label13.Name = "label13";
            // 
            // searchEndDate
            // 
            resources.ApplyResources(this.searchEndDate, "searchEndDate");
            this.searchEndDate.BackgroundImage = null;
            this.searchEndDate.EditValue = null;
            this.searchEndDate.Name = "searchEndDate";
            this.searchEndDate.Properties.AccessibleDescription = null;
            this.searchEndDate.Properties.AccessibleName = null;
            this.searchEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.searchEndDate.Properties.AutoHeight = ((bool)(resources.GetObject("searchEndDate.Properties.AutoHeight")));
            this.searchEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchEndDate.Properties.Buttons"))))});
            this.searchEndDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("searchEndDate.Properties.Mask.AutoComplete")));
            this.searchEndDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("searchEndDate.Properties.Mask.BeepOnError")));
            this.searchEndDate.Properties.Mask.EditMask = resources.GetString("searchEndDate.Properties.Mask.EditMask");
            this.searchEndDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("searchEndDate.Properties.Mask.IgnoreMaskBlank")));
            this.searchEndDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("searchEndDate.Properties.Mask.MaskType")));
            this.searchEndDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("searchEndDate.Properties.Mask.PlaceHolder")));
            this.searchEndDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("searchEndDate.Properties.Mask.SaveLiteral")));
            this.searchEndDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("searchEndDate.Properties.Mask.ShowPlaceHolders")));
            this.searchEndDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("searchEndDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.searchEndDate.Properties.NullValuePrompt = resources.GetString("searchEndDate.Properties.NullValuePrompt");
            this.searchEndDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchEndDate.Properties.NullValuePromptShowForEmptyValue")));
            this.searchEndDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.searchEndDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.searchEndDate.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.searchEndDate.Properties.VistaTimeProperties.AccessibleName = null;
            this.searchEndDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.AutoHeight")));
            this.searchEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.searchEndDate.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("searchEndDate.Properties.VistaTimeProperties.Mask.EditMask");
            this.searchEndDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.searchEndDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.searchEndDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("searchEndDate.Properties.VistaTimeProperties.NullValuePrompt");
            this.searchEndDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchEndDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            this.searchEndDate.EditValueChanged += new System.EventHandler(this.searchEndDate_EditValueChanged);
            // 
            // searchButton
            // 
            this.searchButton.AccessibleDescription = null;
            this.searchButton.AccessibleName = null;
            resources.ApplyResources(this.searchButton, "searchButton");
            this.searchButton.BackgroundImage = null;
            this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("searchButton.Image")));
            this.searchButton.Name = "searchButton";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // searchEndTime
            // 
            resources.ApplyResources(this.searchEndTime, "searchEndTime");
            this.searchEndTime.BackgroundImage = null;
            this.searchEndTime.Name = "searchEndTime";
            this.searchEndTime.Properties.AccessibleDescription = null;
            this.searchEndTime.Properties.AccessibleName = null;
            this.searchEndTime.Properties.AutoHeight = ((bool)(resources.GetObject("searchEndTime.Properties.AutoHeight")));
            this.searchEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.searchEndTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("searchEndTime.Properties.Mask.AutoComplete")));
            this.searchEndTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("searchEndTime.Properties.Mask.BeepOnError")));
            this.searchEndTime.Properties.Mask.EditMask = resources.GetString("searchEndTime.Properties.Mask.EditMask");
            this.searchEndTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("searchEndTime.Properties.Mask.IgnoreMaskBlank")));
            this.searchEndTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("searchEndTime.Properties.Mask.MaskType")));
            this.searchEndTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("searchEndTime.Properties.Mask.PlaceHolder")));
            this.searchEndTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("searchEndTime.Properties.Mask.SaveLiteral")));
            this.searchEndTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("searchEndTime.Properties.Mask.ShowPlaceHolders")));
            this.searchEndTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("searchEndTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.searchEndTime.Properties.NullValuePrompt = resources.GetString("searchEndTime.Properties.NullValuePrompt");
            this.searchEndTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchEndTime.Properties.NullValuePromptShowForEmptyValue")));
            this.searchEndTime.EditValueChanged += new System.EventHandler(this.searchEndTime_EditValueChanged);
            // 
            // searchTime
            // 
            resources.ApplyResources(this.searchTime, "searchTime");
            this.searchTime.BackgroundImage = null;
            this.searchTime.Name = "searchTime";
            this.searchTime.Properties.AccessibleDescription = null;
            this.searchTime.Properties.AccessibleName = null;
            this.searchTime.Properties.AutoHeight = ((bool)(resources.GetObject("searchTime.Properties.AutoHeight")));
            this.searchTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.searchTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("searchTime.Properties.Mask.AutoComplete")));
            this.searchTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("searchTime.Properties.Mask.BeepOnError")));
            this.searchTime.Properties.Mask.EditMask = resources.GetString("searchTime.Properties.Mask.EditMask");
            this.searchTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("searchTime.Properties.Mask.IgnoreMaskBlank")));
            this.searchTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("searchTime.Properties.Mask.MaskType")));
            this.searchTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("searchTime.Properties.Mask.PlaceHolder")));
            this.searchTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("searchTime.Properties.Mask.SaveLiteral")));
            this.searchTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("searchTime.Properties.Mask.ShowPlaceHolders")));
            this.searchTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("searchTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.searchTime.Properties.NullValuePrompt = resources.GetString("searchTime.Properties.NullValuePrompt");
            this.searchTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchTime.Properties.NullValuePromptShowForEmptyValue")));
            this.searchTime.EditValueChanged += new System.EventHandler(this.searchTime_EditValueChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = null;
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = null;
            this.label3.Appearance.Image = null;
            this.label3.Appearance.PressedImage = null;
            this.label3.Name = "label3";
            // 
            // searchDate
            // 
            resources.ApplyResources(this.searchDate, "searchDate");
            this.searchDate.BackgroundImage = null;
            this.searchDate.EditValue = null;
            this.searchDate.Name = "searchDate";
            this.searchDate.Properties.AccessibleDescription = null;
            this.searchDate.Properties.AccessibleName = null;
            this.searchDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.searchDate.Properties.AutoHeight = ((bool)(resources.GetObject("searchDate.Properties.AutoHeight")));
            this.searchDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchDate.Properties.Buttons"))))});
            this.searchDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("searchDate.Properties.Mask.AutoComplete")));
            this.searchDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("searchDate.Properties.Mask.BeepOnError")));
            this.searchDate.Properties.Mask.EditMask = resources.GetString("searchDate.Properties.Mask.EditMask");
            this.searchDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("searchDate.Properties.Mask.IgnoreMaskBlank")));
            this.searchDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("searchDate.Properties.Mask.MaskType")));
            this.searchDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("searchDate.Properties.Mask.PlaceHolder")));
            this.searchDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("searchDate.Properties.Mask.SaveLiteral")));
            this.searchDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("searchDate.Properties.Mask.ShowPlaceHolders")));
            this.searchDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("searchDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.searchDate.Properties.NullValuePrompt = resources.GetString("searchDate.Properties.NullValuePrompt");
            this.searchDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchDate.Properties.NullValuePromptShowForEmptyValue")));
            this.searchDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.searchDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.searchDate.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.searchDate.Properties.VistaTimeProperties.AccessibleName = null;
            this.searchDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.AutoHeight")));
            this.searchDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.searchDate.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.searchDate.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.searchDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("searchDate.Properties.VistaTimeProperties.Mask.EditMask");
            this.searchDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.searchDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.searchDate.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.searchDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.searchDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.searchDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.searchDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("searchDate.Properties.VistaTimeProperties.NullValuePrompt");
            this.searchDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("searchDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            this.searchDate.EditValueChanged += new System.EventHandler(this.searchDate_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = null;
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = null;
            this.label1.Appearance.Image = null;
            this.label1.Appearance.PressedImage = null;
            this.label1.Name = "label1";
            // 
            // btn10Sec
            // 
            this.btn10Sec.AccessibleDescription = null;
            this.btn10Sec.AccessibleName = null;
            resources.ApplyResources(this.btn10Sec, "btn10Sec");
            this.btn10Sec.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn10Sec.Appearance.Font")));
            this.btn10Sec.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn10Sec.Appearance.GradientMode")));
            this.btn10Sec.Appearance.Image = null;
            this.btn10Sec.Appearance.Options.UseFont = true;
            this.btn10Sec.AutoSizeToImage = false;
            this.btn10Sec.ButtonImage = null;
            this.btn10Sec.ButtonImage_Click = null;
            this.btn10Sec.ButtonImage_Disabled = null;
            this.btn10Sec.ButtonImage_Over = null;
            this.btn10Sec.ButtonImage_Region = null;
            this.btn10Sec.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.btn10Sec.GroupIndex = 0;
            this.btn10Sec.Name = "btn10Sec";
            this.btn10Sec.TabStop = false;
            this.btn10Sec.Tag = "10";
            this.btn10Sec.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.FontSize15;
            this.btn10Sec.CheckedChanged += new System.EventHandler(this.QuickSearchButton_CheckedChanged);
            // 
            // btn30Sec
            // 
            this.btn30Sec.AccessibleDescription = null;
            this.btn30Sec.AccessibleName = null;
            resources.ApplyResources(this.btn30Sec, "btn30Sec");
            this.btn30Sec.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn30Sec.Appearance.Font")));
            this.btn30Sec.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn30Sec.Appearance.GradientMode")));
            this.btn30Sec.Appearance.Image = null;
            this.btn30Sec.Appearance.Options.UseFont = true;
            this.btn30Sec.AutoSizeToImage = false;
            this.btn30Sec.ButtonImage = null;
            this.btn30Sec.ButtonImage_Click = null;
            this.btn30Sec.ButtonImage_Disabled = null;
            this.btn30Sec.ButtonImage_Over = null;
            this.btn30Sec.ButtonImage_Region = null;
            this.btn30Sec.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.btn30Sec.Checked = true;
            this.btn30Sec.GroupIndex = 0;
            this.btn30Sec.Name = "btn30Sec";
            this.btn30Sec.Tag = "30";
            this.btn30Sec.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.FontSize15;
            this.btn30Sec.CheckedChanged += new System.EventHandler(this.QuickSearchButton_CheckedChanged);
            // 
            // btn1Min
            // 
            this.btn1Min.AccessibleDescription = null;
            this.btn1Min.AccessibleName = null;
            resources.ApplyResources(this.btn1Min, "btn1Min");
            this.btn1Min.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn1Min.Appearance.Font")));
            this.btn1Min.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn1Min.Appearance.GradientMode")));
            this.btn1Min.Appearance.Image = null;
            this.btn1Min.Appearance.Options.UseFont = true;
            this.btn1Min.AutoSizeToImage = false;
            this.btn1Min.ButtonImage = null;
            this.btn1Min.ButtonImage_Click = null;
            this.btn1Min.ButtonImage_Disabled = null;
            this.btn1Min.ButtonImage_Over = null;
            this.btn1Min.ButtonImage_Region = null;
            this.btn1Min.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.btn1Min.GroupIndex = 0;
            this.btn1Min.Name = "btn1Min";
            this.btn1Min.TabStop = false;
            this.btn1Min.Tag = "60";
            this.btn1Min.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.FontSize15;
            this.btn1Min.CheckedChanged += new System.EventHandler(this.QuickSearchButton_CheckedChanged);
            // 
            // btn10Min
            // 
            this.btn10Min.AccessibleDescription = null;
            this.btn10Min.AccessibleName = null;
            resources.ApplyResources(this.btn10Min, "btn10Min");
            this.btn10Min.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn10Min.Appearance.Font")));
            this.btn10Min.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn10Min.Appearance.GradientMode")));
            this.btn10Min.Appearance.Image = null;
            this.btn10Min.Appearance.Options.UseFont = true;
            this.btn10Min.AutoSizeToImage = false;
            this.btn10Min.ButtonImage = null;
            this.btn10Min.ButtonImage_Click = null;
            this.btn10Min.ButtonImage_Disabled = null;
            this.btn10Min.ButtonImage_Over = null;
            this.btn10Min.ButtonImage_Region = null;
            this.btn10Min.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.btn10Min.GroupIndex = 0;
            this.btn10Min.Name = "btn10Min";
            this.btn10Min.TabStop = false;
            this.btn10Min.Tag = "600";
            this.btn10Min.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.FontSize15;
            this.btn10Min.CheckedChanged += new System.EventHandler(this.QuickSearchButton_CheckedChanged);
            // 
            // btn30Min
            // 
            this.btn30Min.AccessibleDescription = null;
            this.btn30Min.AccessibleName = null;
            resources.ApplyResources(this.btn30Min, "btn30Min");
            this.btn30Min.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn30Min.Appearance.Font")));
            this.btn30Min.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn30Min.Appearance.GradientMode")));
            this.btn30Min.Appearance.Image = null;
            this.btn30Min.Appearance.Options.UseFont = true;
            this.btn30Min.AutoSizeToImage = false;
            this.btn30Min.ButtonImage = null;
            this.btn30Min.ButtonImage_Click = null;
            this.btn30Min.ButtonImage_Disabled = null;
            this.btn30Min.ButtonImage_Over = null;
            this.btn30Min.ButtonImage_Region = null;
            this.btn30Min.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.btn30Min.GroupIndex = 0;
            this.btn30Min.Name = "btn30Min";
            this.btn30Min.TabStop = false;
            this.btn30Min.Tag = "1800";
            this.btn30Min.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.FontSize15;
            this.btn30Min.CheckedChanged += new System.EventHandler(this.QuickSearchButton_CheckedChanged);
            // 
            // btn1Hour
            // 
            this.btn1Hour.AccessibleDescription = null;
            this.btn1Hour.AccessibleName = null;
            resources.ApplyResources(this.btn1Hour, "btn1Hour");
            this.btn1Hour.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn1Hour.Appearance.Font")));
            this.btn1Hour.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn1Hour.Appearance.GradientMode")));
            this.btn1Hour.Appearance.Image = null;
            this.btn1Hour.Appearance.Options.UseFont = true;
            this.btn1Hour.AutoSizeToImage = false;
            this.btn1Hour.ButtonImage = null;
            this.btn1Hour.ButtonImage_Click = null;
            this.btn1Hour.ButtonImage_Disabled = null;
            this.btn1Hour.ButtonImage_Over = null;
            this.btn1Hour.ButtonImage_Region = null;
            this.btn1Hour.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.btn1Hour.GroupIndex = 0;
            this.btn1Hour.Name = "btn1Hour";
            this.btn1Hour.TabStop = false;
            this.btn1Hour.Tag = "3600";
            this.btn1Hour.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.FontSize15;
            this.btn1Hour.CheckedChanged += new System.EventHandler(this.QuickSearchButton_CheckedChanged);
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelAdvanceSearch, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.radioButtonAdvanced);
            this.panelControl1.Controls.Add(this.radioButtonNormal);
            this.panelControl1.Name = "panelControl1";
            // 
            // radioButtonAdvanced
            // 
            resources.ApplyResources(this.radioButtonAdvanced, "radioButtonAdvanced");
            this.radioButtonAdvanced.BackgroundImage = null;
            this.radioButtonAdvanced.Name = "radioButtonAdvanced";
            this.radioButtonAdvanced.Properties.AccessibleDescription = null;
            this.radioButtonAdvanced.Properties.AccessibleName = null;
            this.radioButtonAdvanced.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonAdvanced.Properties.AutoHeight")));
            this.radioButtonAdvanced.Properties.Caption = resources.GetString("radioButtonAdvanced.Properties.Caption");
            this.radioButtonAdvanced.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonAdvanced.Properties.DisplayValueChecked = resources.GetString("radioButtonAdvanced.Properties.DisplayValueChecked");
            this.radioButtonAdvanced.Properties.DisplayValueGrayed = resources.GetString("radioButtonAdvanced.Properties.DisplayValueGrayed");
            this.radioButtonAdvanced.Properties.DisplayValueUnchecked = resources.GetString("radioButtonAdvanced.Properties.DisplayValueUnchecked");
            this.radioButtonAdvanced.Properties.RadioGroupIndex = 0;
            this.radioButtonAdvanced.TabStop = false;
            this.radioButtonAdvanced.CheckedChanged += new System.EventHandler(this.radioButtonAdvanced_CheckedChanged);
            // 
            // radioButtonNormal
            // 
            resources.ApplyResources(this.radioButtonNormal, "radioButtonNormal");
            this.radioButtonNormal.BackgroundImage = null;
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.Properties.AccessibleDescription = null;
            this.radioButtonNormal.Properties.AccessibleName = null;
            this.radioButtonNormal.Properties.AutoHeight = ((bool)(resources.GetObject("radioButtonNormal.Properties.AutoHeight")));
            this.radioButtonNormal.Properties.Caption = resources.GetString("radioButtonNormal.Properties.Caption");
            this.radioButtonNormal.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonNormal.Properties.DisplayValueChecked = resources.GetString("radioButtonNormal.Properties.DisplayValueChecked");
            this.radioButtonNormal.Properties.DisplayValueGrayed = resources.GetString("radioButtonNormal.Properties.DisplayValueGrayed");
            this.radioButtonNormal.Properties.DisplayValueUnchecked = resources.GetString("radioButtonNormal.Properties.DisplayValueUnchecked");
            this.radioButtonNormal.Properties.RadioGroupIndex = 0;
            this.radioButtonNormal.CheckedChanged += new System.EventHandler(this.radioButtonNormal_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AccessibleDescription = null;
            this.flowLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackgroundImage = null;
            this.flowLayoutPanel1.Controls.Add(this.btn10Sec);
            this.flowLayoutPanel1.Controls.Add(this.btn30Sec);
            this.flowLayoutPanel1.Controls.Add(this.btn1Min);
            this.flowLayoutPanel1.Controls.Add(this.btn10Min);
            this.flowLayoutPanel1.Controls.Add(this.btn30Min);
            this.flowLayoutPanel1.Controls.Add(this.btn1Hour);
            this.flowLayoutPanel1.Font = null;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // PageSearchInLiveSearch
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageSearchInLiveSearch.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "PageSearchInLiveSearch";
            this.panelAdvanceSearch.ResumeLayout(false);
            this.panelAdvanceSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchDate.Properties)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAdvanced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonNormal.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

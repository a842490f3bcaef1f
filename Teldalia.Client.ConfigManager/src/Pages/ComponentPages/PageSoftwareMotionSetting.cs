/*
 * This settings page edits the software motion detection values of one PmodVideo through WinForms
 * data binding. LoadData moves the page to a model: it detaches the previous model's handlers,
 * attaches SaveChangesFinished and CancelChangesFinished to the new one, widens the track bar
 * ranges and gives pmodBindingSource a one-item list. The sensitivity track bar binds to
 * DetectionLevel, the noise filter to NoiseMinSize, and the progress bar shows
 * MotionDetectionExpectPercent, each with OnPropertyChanged updates. Dispose detaches the model
 * before the components and base class are disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Settings page for software motion detection, bound to one PmodVideo through
    /// pmodBindingSource.
    /// </summary>
    public class PageSoftwareMotionSetting : ConfigPageBase, IConfigPage
    {
        #region Construction & Destruction

        public PageSoftwareMotionSetting()
        {
            // The controls start with the designer ranges of 0 to 10, and no model is attached
            // until LoadData runs.
            InitializeComponent();
        }

        #endregion Construction & Destruction

        #region Private & Protected Properties

        /// <summary>
        /// The setter only stores the reference, so assigning it directly attaches no handlers and
        /// registers no binding source.
        /// </summary>
        protected PmodVideo PresentationModel
        {
            get { return pmodVideo; }
            set { pmodVideo = value; }
        }

        #endregion Private & Protected Properties

        #region Private & Protected Methods

        private void Initialize(PmodVideo model)
        {
            // The model is stored first because the following subscriptions are made through this
            // property.
            PresentationModel = model;

            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;

            // Uninitialize removes the registration with the same PmodVideo type argument, so the
            // two calls stay paired.
            AddBindingSourceInstance<PmodVideo>(pmodBindingSource);
        }

        private void Uninitialize()
        {
            // The model may never have been set if the page is disposed before LoadData runs.
            if (PresentationModel != null)
            {
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
            }
            // This runs even when no model was ever set.
            RemoveBindingSourceInstance<PmodVideo>();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Records whether managed resources are being released before the model handlers and
            // binding source are detached.
            this.ControlDisposing = disposing;
            // Runs before components.Dispose in Dispose, so the handlers are detached while the
            // binding source still exists.
            Uninitialize();
        }
        
        private void UpdateControls()
        {
            // Update the ranges of the sensitivity and noise filter track bars
            this.trkSensitivity.Maximum = 50;
            // Maximum is set before Minimum: raising Minimum first to 5 while Maximum is still 10
            // would work, but for the noise filter a Minimum of 40 above the designer Maximum of
            // 10 could be rejected or clamped.
            this.trkSensitivity.Minimum = 5;
            // The noise filter ends up with a range of 40 to 400 and sensitivity with 5 to 50, in
            // place of the designer's 0 to 10.
            this.trkNoiseFilter.Maximum = 400;
            this.trkNoiseFilter.Minimum = 40;
        }

        #endregion Private & Protected Methods

        #region Public Methods

        public void LoadData(PmodVideo model)
        {
            // Handlers are attached only when the model changes, so reloading the same model does
            // not subscribe twice.
            if (PresentationModel != model)
            {
                if (PresentationModel != null)
                {
                    // Uninitialize works through PresentationModel, so it must run before
                    // Initialize replaces the reference; in the other order it would unsubscribe
                    // the new model and leave the old model's handlers attached.
                    Uninitialize();
                }
                Initialize(model);
            }

            // Runs on every call, including a reload of the same model, so the ranges are
            // reapplied each time.
            UpdateControls();

            // The list holds only the current model, so the bindings always read from the page's
            // single PmodVideo. The ranges are set beforehand so the bound values are not clamped
            // to the designer's 0 to 10.
            SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodVideo>() { this.PresentationModel });
        }


        #endregion Public Methods

        #region Private & Protected Events & EventHandlers

        /// <summary>
        /// Commits pending control edits into the model after the model finishes saving.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            EndEditBindingSources();
        }

        /// <summary>
        /// Rolls bound controls back to the model's values after a cancel.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            CancelEditBindingSources();
        }

        #endregion Private & Protected Events EventHandlers

        #region Windows Control

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Detaching is done first, before components and the base class release the controls.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSoftwareMotionSetting));
            this.trkSensitivity = new Client.Shared.Controls.TeldaliaTrackBar();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.trkNoiseFilter = new Client.Shared.Controls.TeldaliaTrackBar();
            this.multiLineLabel1 = new Client.Shared.Controls.MultiLineLabel();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.lineControl1 = new Client.Shared.Controls.LineControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trkSensitivity
            // 
            resources.ApplyResources(this.trkSensitivity, "trkSensitivity");
            this.trkSensitivity.Appearance.Options.UseFont = true;
            this.trkSensitivity.CurrentValue = 0;
            this.trkSensitivity.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.pmodBindingSource, "DetectionLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkSensitivity.Maximum = 10;
            this.trkSensitivity.Minimum = 0;
            this.trkSensitivity.Name = "trkSensitivity";
            this.trkSensitivity.VisibleNameLabel = true;
            this.trkSensitivity.VisibleRangeLabel = false;
            this.trkSensitivity.VisibleUnitLabel = false;
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Client.PresentationModel.ConfigManager.PmodVideo);
            // 
            // trkNoiseFilter
            // 
            resources.ApplyResources(this.trkNoiseFilter, "trkNoiseFilter");
            this.trkNoiseFilter.Appearance.Options.UseFont = true;
            this.trkNoiseFilter.CurrentValue = 0;
            this.trkNoiseFilter.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.pmodBindingSource, "NoiseMinSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkNoiseFilter.Maximum = 10;
            this.trkNoiseFilter.Minimum = 0;
            this.trkNoiseFilter.Name = "trkNoiseFilter";
            this.trkNoiseFilter.VisibleNameLabel = true;
            this.trkNoiseFilter.VisibleRangeLabel = false;
            this.trkNoiseFilter.VisibleUnitLabel = false;
            // 
            // multiLineLabel1
            // 
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // progressBarControl1
            // 
            resources.ApplyResources(this.progressBarControl1, "progressBarControl1");
            this.progressBarControl1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "MotionDetectionExpectPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.progressBarControl1.Name = "progressBarControl1";
            // 
            // lineControl1
            // 
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.Gray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Client.Shared.Controls.LineDirectionType.Vertical;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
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
            // PageSoftwareMotionSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.multiLineLabel1);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.trkSensitivity);
            this.Controls.Add(this.lineControl1);
            this.Controls.Add(this.trkNoiseFilter);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "PageSoftwareMotionSetting";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The page's only reference to its model; it is null until the first LoadData.
        /// </summary>
        private Client.PresentationModel.ConfigManager.PmodVideo pmodVideo;
        private System.ComponentModel.IContainer components;
        private Client.Shared.Controls.TeldaliaTrackBar trkSensitivity;
        private Client.Shared.Controls.TeldaliaTrackBar trkNoiseFilter;
        /// <summary>
        /// At design time the data source is the PmodVideo type only, and LoadData replaces it with
        /// a list holding the current model.
        /// </summary>
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Client.Shared.Controls.MultiLineLabel multiLineLabel1;
        private ProgressBarControl progressBarControl1;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        #endregion Windows Control
    }
}

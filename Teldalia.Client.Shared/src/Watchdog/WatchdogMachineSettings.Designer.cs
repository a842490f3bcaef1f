namespace Teldalia.Client.Shared.Watchdog
{
    partial class WatchdogMachineSettings
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchdogMachineSettings));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkRestartCPU = new DevExpress.XtraEditors.CheckEdit();
            this.bindPmodMachineSettings = new System.Windows.Forms.BindingSource(this.components);
            this.spinRestartMachineCPUCriterion = new DevExpress.XtraEditors.SpinEdit();
            this.chkRestartNetwork = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.spinRestartMachineNetworkCriterion = new DevExpress.XtraEditors.SpinEdit();
            this.spinRestartMachineCPUTimespan = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.spinRestartMachineNetworkTimespan = new DevExpress.XtraEditors.SpinEdit();
            this.progressBarControl2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.picPicture = new System.Windows.Forms.PictureBox();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.pageMachineProcesses1 = new PageMachineProcesses();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartCPU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindPmodMachineSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineCPUCriterion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartNetwork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineNetworkCriterion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineCPUTimespan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineNetworkTimespan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.panel1);
            this.groupControl2.Controls.Add(this.progressBarControl2);
            this.groupControl2.Controls.Add(this.labelControl24);
            this.groupControl2.Controls.Add(this.progressBarControl1);
            this.groupControl2.Controls.Add(this.labelControl23);
            this.groupControl2.Controls.Add(this.picPicture);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Name = "groupControl2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkRestartCPU);
            this.panel1.Controls.Add(this.spinRestartMachineCPUCriterion);
            this.panel1.Controls.Add(this.chkRestartNetwork);
            this.panel1.Controls.Add(this.labelControl21);
            this.panel1.Controls.Add(this.spinRestartMachineNetworkCriterion);
            this.panel1.Controls.Add(this.spinRestartMachineCPUTimespan);
            this.panel1.Controls.Add(this.labelControl20);
            this.panel1.Controls.Add(this.labelControl19);
            this.panel1.Controls.Add(this.labelControl18);
            this.panel1.Controls.Add(this.spinRestartMachineNetworkTimespan);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkRestartCPU
            // 
            this.chkRestartCPU.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindPmodMachineSettings, "RestartMachineCPU", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkRestartCPU, "chkRestartCPU");
            this.chkRestartCPU.Name = "chkRestartCPU";
            this.chkRestartCPU.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkRestartCPU.Properties.Appearance.Options.UseBackColor = true;
            this.chkRestartCPU.Properties.Caption = resources.GetString("chkRestartCPU.Properties.Caption");
            // 
            // bindPmodMachineSettings
            // 
            this.bindPmodMachineSettings.DataSource = typeof(PmodMachineSettings);
            // 
            // spinRestartMachineCPUCriterion
            // 
            this.spinRestartMachineCPUCriterion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindPmodMachineSettings, "RestartMachineCPUCriterion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRestartMachineCPUCriterion.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindPmodMachineSettings, "RestartMachineCPU", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinRestartMachineCPUCriterion, "spinRestartMachineCPUCriterion");
            this.spinRestartMachineCPUCriterion.Name = "spinRestartMachineCPUCriterion";
            this.spinRestartMachineCPUCriterion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRestartMachineCPUCriterion.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinRestartMachineCPUCriterion.Properties.Mask.EditMask = resources.GetString("spinRestartMachineCPUCriterion.Properties.Mask.EditMask");
            // 
            // chkRestartNetwork
            // 
            this.chkRestartNetwork.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindPmodMachineSettings, "RestartMachineNetwork", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkRestartNetwork, "chkRestartNetwork");
            this.chkRestartNetwork.Name = "chkRestartNetwork";
            this.chkRestartNetwork.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkRestartNetwork.Properties.Appearance.Options.UseBackColor = true;
            this.chkRestartNetwork.Properties.Caption = resources.GetString("chkRestartNetwork.Properties.Caption");
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // spinRestartMachineNetworkCriterion
            // 
            this.spinRestartMachineNetworkCriterion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindPmodMachineSettings, "RestartMachineNetworkCriterion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRestartMachineNetworkCriterion.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindPmodMachineSettings, "RestartMachineNetwork", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinRestartMachineNetworkCriterion, "spinRestartMachineNetworkCriterion");
            this.spinRestartMachineNetworkCriterion.Name = "spinRestartMachineNetworkCriterion";
            this.spinRestartMachineNetworkCriterion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRestartMachineNetworkCriterion.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinRestartMachineNetworkCriterion.Properties.Mask.EditMask = resources.GetString("spinRestartMachineNetworkCriterion.Properties.Mask.EditMask");
            // 
            // spinRestartMachineCPUTimespan
            // 
            this.spinRestartMachineCPUTimespan.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindPmodMachineSettings, "RestartMachineCPUTimespan", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRestartMachineCPUTimespan.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindPmodMachineSettings, "RestartMachineCPU", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinRestartMachineCPUTimespan, "spinRestartMachineCPUTimespan");
            this.spinRestartMachineCPUTimespan.Name = "spinRestartMachineCPUTimespan";
            this.spinRestartMachineCPUTimespan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRestartMachineCPUTimespan.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinRestartMachineCPUTimespan.Properties.Mask.EditMask = resources.GetString("spinRestartMachineCPUTimespan.Properties.Mask.EditMask");
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // spinRestartMachineNetworkTimespan
            // 
            this.spinRestartMachineNetworkTimespan.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindPmodMachineSettings, "RestartMachineNetworkTimespan", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRestartMachineNetworkTimespan.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindPmodMachineSettings, "RestartMachineNetwork", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinRestartMachineNetworkTimespan, "spinRestartMachineNetworkTimespan");
            this.spinRestartMachineNetworkTimespan.Name = "spinRestartMachineNetworkTimespan";
            this.spinRestartMachineNetworkTimespan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRestartMachineNetworkTimespan.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinRestartMachineNetworkTimespan.Properties.Mask.EditMask = resources.GetString("spinRestartMachineNetworkTimespan.Properties.Mask.EditMask");
            // 
            // progressBarControl2
            // 
            this.progressBarControl2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindPmodMachineSettings, "NetworkPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.progressBarControl2, "progressBarControl2");
            this.progressBarControl2.Name = "progressBarControl2";
            this.progressBarControl2.Properties.PercentView = false;
            this.progressBarControl2.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.progressBarControl2.Properties.ReadOnly = true;
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindPmodMachineSettings, "CpuPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.progressBarControl1, "progressBarControl1");
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.PercentView = false;
            this.progressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.progressBarControl1.Properties.ReadOnly = true;
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // picPicture
            // 
            resources.ApplyResources(this.picPicture, "picPicture");
            this.picPicture.Image = global::Teldalia.SharedResources.SharedResources.Watchdog_Big;
            this.picPicture.Name = "picPicture";
            this.picPicture.TabStop = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // pageMachineProcesses1
            // 
            resources.ApplyResources(this.pageMachineProcesses1, "pageMachineProcesses1");
            this.pageMachineProcesses1.Name = "pageMachineProcesses1";
            // 
            // WatchdogMachineSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pageMachineProcesses1);
            this.Controls.Add(this.groupControl2);
            this.Name = "WatchdogMachineSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartCPU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindPmodMachineSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineCPUCriterion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartNetwork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineNetworkCriterion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineCPUTimespan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRestartMachineNetworkTimespan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.CheckEdit chkRestartCPU;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SpinEdit spinRestartMachineNetworkTimespan;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SpinEdit spinRestartMachineCPUTimespan;
        private DevExpress.XtraEditors.SpinEdit spinRestartMachineNetworkCriterion;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.CheckEdit chkRestartNetwork;
        private System.Windows.Forms.PictureBox picPicture;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.BindingSource bindPmodMachineSettings;
        private DevExpress.XtraEditors.SpinEdit spinRestartMachineCPUCriterion;
        private PageMachineProcesses pageMachineProcesses1;
        private System.Windows.Forms.Panel panel1;
    }
}

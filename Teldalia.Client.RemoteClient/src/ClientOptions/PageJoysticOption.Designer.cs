using System;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    public class PageJoysticOption : Teldalia.Client.Shared.Pages.TeldaliaPageBase
    {
        private OptionManager Manager;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBaudRate;
        private DevExpress.XtraEditors.LabelControl label26;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboStopBit;
        private DevExpress.XtraEditors.LabelControl label25;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboParity;
        private DevExpress.XtraEditors.LabelControl label24;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboDataBit;
        private DevExpress.XtraEditors.LabelControl label23;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboComPort;
        private DevExpress.XtraEditors.LabelControl label22;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboProtocol;
        private DevExpress.XtraEditors.LabelControl label20;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox1;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBoxFont;
        private System.Windows.Forms.BindingSource bindingSourceUserSetting;
    
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.CheckEdit checkBoxUseJoystick;

        public PageJoysticOption()
        {
            InitializeComponent();
        }

        private void InitControls()
        {
            m_comboProtocol.Properties.Items.Add("None");
            m_comboProtocol.Properties.Items.Add(Teldalia.Common.Protocols.JoystickProtocol.JoystickProtocolType.KDJ.ToString());
            m_comboProtocol.Properties.Items.Add(Teldalia.Common.Protocols.JoystickProtocol.JoystickProtocolType.PointOne.ToString());


            System.Collections.Generic.Dictionary<int, string> kBOption = Teldalia.Client.Shared.Keyboard.KSILoader.GetModels();
            foreach (string v in kBOption.Values)
            {
                m_comboProtocol.Properties.Items.Add(v);
            }
            m_comboProtocol.SelectedIndex = -1;

            for (int i = 0; i < 15; i++)
            {
                m_comboComPort.Properties.Items.Add(string.Format("COM{0}", i+1));
            }
            m_comboComPort.SelectedIndex = -1;

            m_comboDataBit.Properties.Items.Add("5");
            m_comboDataBit.Properties.Items.Add("6");
            m_comboDataBit.Properties.Items.Add("7");
            m_comboDataBit.Properties.Items.Add("8");
            m_comboDataBit.SelectedIndex = -1;

            m_comboParity.Properties.Items.Add("None");
            m_comboParity.Properties.Items.Add("Odd");
            m_comboParity.Properties.Items.Add("Even");
            m_comboParity.Properties.Items.Add("Mark");
            m_comboParity.Properties.Items.Add("Space");
            m_comboParity.SelectedIndex = -1;

            m_comboStopBit.Properties.Items.Add("1");
            m_comboStopBit.Properties.Items.Add("1.5");
            m_comboStopBit.Properties.Items.Add("2");
            m_comboStopBit.SelectedIndex = -1;

            m_comboBaudRate.Properties.Items.Add("600");
            m_comboBaudRate.Properties.Items.Add("1200");
            m_comboBaudRate.Properties.Items.Add("2400");
            m_comboBaudRate.Properties.Items.Add("4800");
            m_comboBaudRate.Properties.Items.Add("9600");
            m_comboBaudRate.Properties.Items.Add("14400");
            m_comboBaudRate.Properties.Items.Add("19200");
            m_comboBaudRate.Properties.Items.Add("28800");
            m_comboBaudRate.Properties.Items.Add("38400");
            m_comboBaudRate.Properties.Items.Add("56000");
            m_comboBaudRate.Properties.Items.Add("57600");
            m_comboBaudRate.Properties.Items.Add("115200");
            m_comboBaudRate.Properties.Items.Add("128000");
            m_comboBaudRate.Properties.Items.Add("256000");
            m_comboBaudRate.SelectedIndex = -1;
        }

        private void BeforeDisposeComponents(bool disposing)
        {

        }

        public void LoadData(OptionManager optionManager)
        {
            Manager = optionManager;
            InitControls();
            bindingSource.DataSource = optionManager.ClientConfig;
            Manager.CancelChangesFinished += new EventHandler(Manager_CancelChangesFinished);
        }

        // The boxes show the port settings the cancel restored, so that the form's closing
        // validation writes those back and not the discarded choices.
        private void Manager_CancelChangesFinished(object sender, EventArgs e)
        {
            bindingSource.ResetBindings(false);
        }

        private void m_comboProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Manager.ClientConfig.IsKSIProtocol(this.m_comboProtocol.Text))
            {
                int modelID = Teldalia.Client.Shared.Keyboard.KSILoader.FindModel(this.m_comboProtocol.Text);
                teldaliaGroupBox1.Visible = Teldalia.Client.Shared.Keyboard.KSILoader.GetAdapterMethod(modelID) == Teldalia.Common.Protocols.Keyboard.KeyboardAdapterMethod.SerialPort;
            }
            else if (this.m_comboProtocol.Text == "None")
            {
                teldaliaGroupBox1.Visible = false;
            }
            else
            {
                teldaliaGroupBox1.Visible = true;
            }
            Manager.OnListChanged(this);
        }

        private void m_comboComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }

        private void m_comboDataBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }

        private void m_comboParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }

        private void m_comboStopBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }

        private void m_comboBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }

        private void checkBoxUseJoystick_CheckedChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageJoysticOption));
            this.checkBoxUseJoystick = new DevExpress.XtraEditors.CheckEdit();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.teldaliaGroupBoxFont = new DevExpress.XtraEditors.GroupControl();
            this.label20 = new DevExpress.XtraEditors.LabelControl();
            this.m_comboProtocol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teldaliaGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label22 = new DevExpress.XtraEditors.LabelControl();
            this.m_comboBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_comboComPort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label26 = new DevExpress.XtraEditors.LabelControl();
            this.label23 = new DevExpress.XtraEditors.LabelControl();
            this.m_comboStopBit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_comboDataBit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label25 = new DevExpress.XtraEditors.LabelControl();
            this.label24 = new DevExpress.XtraEditors.LabelControl();
            this.m_comboParity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bindingSourceUserSetting = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseJoystick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxFont)).BeginInit();
            this.teldaliaGroupBoxFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboProtocol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboComPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboStopBit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboDataBit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboParity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxUseJoystick
            // 
            resources.ApplyResources(this.checkBoxUseJoystick, "checkBoxUseJoystick");
            this.checkBoxUseJoystick.BackgroundImage = null;
            this.checkBoxUseJoystick.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "UseJoystick", true));
            this.checkBoxUseJoystick.Name = "checkBoxUseJoystick";
            this.checkBoxUseJoystick.Properties.AccessibleDescription = null;
            this.checkBoxUseJoystick.Properties.AccessibleName = null;
            this.checkBoxUseJoystick.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxUseJoystick.Properties.AutoHeight")));
            this.checkBoxUseJoystick.Properties.Caption = resources.GetString("checkBoxUseJoystick.Properties.Caption");
            this.checkBoxUseJoystick.Properties.DisplayValueChecked = resources.GetString("checkBoxUseJoystick.Properties.DisplayValueChecked");
            this.checkBoxUseJoystick.Properties.DisplayValueGrayed = resources.GetString("checkBoxUseJoystick.Properties.DisplayValueGrayed");
            this.checkBoxUseJoystick.Properties.DisplayValueUnchecked = resources.GetString("checkBoxUseJoystick.Properties.DisplayValueUnchecked");
            this.checkBoxUseJoystick.CheckedChanged += new System.EventHandler(this.checkBoxUseJoystick_CheckedChanged);
            // 
            // bindingSource
            // 
            this.bindingSource.AllowNew = false;
            this.bindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.RemoteClient.RemoteClientSettings);
            // 
            // teldaliaGroupBoxFont
            // 
            this.teldaliaGroupBoxFont.AccessibleDescription = null;
            this.teldaliaGroupBoxFont.AccessibleName = null;
            resources.ApplyResources(this.teldaliaGroupBoxFont, "teldaliaGroupBoxFont");
            this.teldaliaGroupBoxFont.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("teldaliaGroupBoxFont.AppearanceCaption.Font")));
            this.teldaliaGroupBoxFont.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teldaliaGroupBoxFont.AppearanceCaption.GradientMode")));
            this.teldaliaGroupBoxFont.AppearanceCaption.Image = null;
            this.teldaliaGroupBoxFont.AppearanceCaption.Options.UseFont = true;
            this.teldaliaGroupBoxFont.Controls.Add(this.label20);
            this.teldaliaGroupBoxFont.Controls.Add(this.m_comboProtocol);
            this.teldaliaGroupBoxFont.Name = "teldaliaGroupBoxFont";
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Appearance.DisabledImage = null;
            this.label20.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label20.Appearance.Font")));
            this.label20.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label20.Appearance.GradientMode")));
            this.label20.Appearance.HoverImage = null;
            this.label20.Appearance.Image = null;
            this.label20.Appearance.PressedImage = null;
            this.label20.Name = "label20";
            // 
            // m_comboProtocol
            // 
            resources.ApplyResources(this.m_comboProtocol, "m_comboProtocol");
            this.m_comboProtocol.BackgroundImage = null;
            this.m_comboProtocol.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Protocol", true));
            this.m_comboProtocol.EditValue = null;
            this.m_comboProtocol.Name = "m_comboProtocol";
            this.m_comboProtocol.Properties.AccessibleDescription = null;
            this.m_comboProtocol.Properties.AccessibleName = null;
            this.m_comboProtocol.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comboProtocol.Properties.Appearance.Font")));
            this.m_comboProtocol.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_comboProtocol.Properties.Appearance.GradientMode")));
            this.m_comboProtocol.Properties.Appearance.Image = null;
            this.m_comboProtocol.Properties.Appearance.Options.UseFont = true;
            this.m_comboProtocol.Properties.AutoHeight = ((bool)(resources.GetObject("m_comboProtocol.Properties.AutoHeight")));
            this.m_comboProtocol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboProtocol.Properties.Buttons"))))});
            this.m_comboProtocol.Properties.NullValuePrompt = resources.GetString("m_comboProtocol.Properties.NullValuePrompt");
            this.m_comboProtocol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("m_comboProtocol.Properties.NullValuePromptShowForEmptyValue")));
            this.m_comboProtocol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboProtocol.SelectedIndexChanged += new System.EventHandler(this.m_comboProtocol_SelectedIndexChanged);
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.AccessibleDescription = null;
            this.teldaliaGroupBox1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("teldaliaGroupBox1.AppearanceCaption.Font")));
            this.teldaliaGroupBox1.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teldaliaGroupBox1.AppearanceCaption.GradientMode")));
            this.teldaliaGroupBox1.AppearanceCaption.Image = null;
            this.teldaliaGroupBox1.AppearanceCaption.Options.UseFont = true;
            this.teldaliaGroupBox1.Controls.Add(this.label2);
            this.teldaliaGroupBox1.Controls.Add(this.label1);
            this.teldaliaGroupBox1.Controls.Add(this.label22);
            this.teldaliaGroupBox1.Controls.Add(this.m_comboBaudRate);
            this.teldaliaGroupBox1.Controls.Add(this.m_comboComPort);
            this.teldaliaGroupBox1.Controls.Add(this.label26);
            this.teldaliaGroupBox1.Controls.Add(this.label23);
            this.teldaliaGroupBox1.Controls.Add(this.m_comboStopBit);
            this.teldaliaGroupBox1.Controls.Add(this.m_comboDataBit);
            this.teldaliaGroupBox1.Controls.Add(this.label25);
            this.teldaliaGroupBox1.Controls.Add(this.label24);
            this.teldaliaGroupBox1.Controls.Add(this.m_comboParity);
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Appearance.DisabledImage = null;
            this.label22.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label22.Appearance.Font")));
            this.label22.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label22.Appearance.GradientMode")));
            this.label22.Appearance.HoverImage = null;
            this.label22.Appearance.Image = null;
            this.label22.Appearance.PressedImage = null;
            this.label22.Name = "label22";
            // 
            // m_comboBaudRate
            // 
            resources.ApplyResources(this.m_comboBaudRate, "m_comboBaudRate");
            this.m_comboBaudRate.BackgroundImage = null;
            this.m_comboBaudRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BaudRate", true));
            this.m_comboBaudRate.EditValue = null;
            this.m_comboBaudRate.Name = "m_comboBaudRate";
            this.m_comboBaudRate.Properties.AccessibleDescription = null;
            this.m_comboBaudRate.Properties.AccessibleName = null;
            this.m_comboBaudRate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comboBaudRate.Properties.Appearance.Font")));
            this.m_comboBaudRate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_comboBaudRate.Properties.Appearance.GradientMode")));
            this.m_comboBaudRate.Properties.Appearance.Image = null;
            this.m_comboBaudRate.Properties.Appearance.Options.UseFont = true;
            this.m_comboBaudRate.Properties.AutoHeight = ((bool)(resources.GetObject("m_comboBaudRate.Properties.AutoHeight")));
            this.m_comboBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboBaudRate.Properties.Buttons"))))});
            this.m_comboBaudRate.Properties.NullValuePrompt = resources.GetString("m_comboBaudRate.Properties.NullValuePrompt");
            this.m_comboBaudRate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("m_comboBaudRate.Properties.NullValuePromptShowForEmptyValue")));
            this.m_comboBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBaudRate.SelectedIndexChanged += new System.EventHandler(this.m_comboBaudRate_SelectedIndexChanged);
            // 
            // m_comboComPort
            // 
            resources.ApplyResources(this.m_comboComPort, "m_comboComPort");
            this.m_comboComPort.BackgroundImage = null;
            this.m_comboComPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Comport", true));
            this.m_comboComPort.EditValue = null;
            this.m_comboComPort.Name = "m_comboComPort";
            this.m_comboComPort.Properties.AccessibleDescription = null;
            this.m_comboComPort.Properties.AccessibleName = null;
            this.m_comboComPort.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comboComPort.Properties.Appearance.Font")));
            this.m_comboComPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_comboComPort.Properties.Appearance.GradientMode")));
            this.m_comboComPort.Properties.Appearance.Image = null;
            this.m_comboComPort.Properties.Appearance.Options.UseFont = true;
            this.m_comboComPort.Properties.AutoHeight = ((bool)(resources.GetObject("m_comboComPort.Properties.AutoHeight")));
            this.m_comboComPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboComPort.Properties.Buttons"))))});
            this.m_comboComPort.Properties.NullValuePrompt = resources.GetString("m_comboComPort.Properties.NullValuePrompt");
            this.m_comboComPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("m_comboComPort.Properties.NullValuePromptShowForEmptyValue")));
            this.m_comboComPort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboComPort.SelectedIndexChanged += new System.EventHandler(this.m_comboComPort_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Appearance.DisabledImage = null;
            this.label26.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label26.Appearance.Font")));
            this.label26.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label26.Appearance.GradientMode")));
            this.label26.Appearance.HoverImage = null;
            this.label26.Appearance.Image = null;
            this.label26.Appearance.PressedImage = null;
            this.label26.Name = "label26";
            // 
            // label23
            // 
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Appearance.DisabledImage = null;
            this.label23.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label23.Appearance.Font")));
            this.label23.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label23.Appearance.GradientMode")));
            this.label23.Appearance.HoverImage = null;
            this.label23.Appearance.Image = null;
            this.label23.Appearance.PressedImage = null;
            this.label23.Name = "label23";
            // 
            // m_comboStopBit
            // 
            resources.ApplyResources(this.m_comboStopBit, "m_comboStopBit");
            this.m_comboStopBit.BackgroundImage = null;
            this.m_comboStopBit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "StopBits", true));
            this.m_comboStopBit.EditValue = null;
            this.m_comboStopBit.Name = "m_comboStopBit";
            this.m_comboStopBit.Properties.AccessibleDescription = null;
            this.m_comboStopBit.Properties.AccessibleName = null;
            this.m_comboStopBit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comboStopBit.Properties.Appearance.Font")));
            this.m_comboStopBit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_comboStopBit.Properties.Appearance.GradientMode")));
            this.m_comboStopBit.Properties.Appearance.Image = null;
            this.m_comboStopBit.Properties.Appearance.Options.UseFont = true;
            this.m_comboStopBit.Properties.AutoHeight = ((bool)(resources.GetObject("m_comboStopBit.Properties.AutoHeight")));
            this.m_comboStopBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboStopBit.Properties.Buttons"))))});
            this.m_comboStopBit.Properties.NullValuePrompt = resources.GetString("m_comboStopBit.Properties.NullValuePrompt");
            this.m_comboStopBit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("m_comboStopBit.Properties.NullValuePromptShowForEmptyValue")));
            this.m_comboStopBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboStopBit.SelectedIndexChanged += new System.EventHandler(this.m_comboStopBit_SelectedIndexChanged);
            // 
            // m_comboDataBit
            // 
            resources.ApplyResources(this.m_comboDataBit, "m_comboDataBit");
            this.m_comboDataBit.BackgroundImage = null;
            this.m_comboDataBit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "DataBits", true));
            this.m_comboDataBit.EditValue = null;
            this.m_comboDataBit.Name = "m_comboDataBit";
            this.m_comboDataBit.Properties.AccessibleDescription = null;
            this.m_comboDataBit.Properties.AccessibleName = null;
            this.m_comboDataBit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comboDataBit.Properties.Appearance.Font")));
            this.m_comboDataBit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_comboDataBit.Properties.Appearance.GradientMode")));
            this.m_comboDataBit.Properties.Appearance.Image = null;
            this.m_comboDataBit.Properties.Appearance.Options.UseFont = true;
            this.m_comboDataBit.Properties.AutoHeight = ((bool)(resources.GetObject("m_comboDataBit.Properties.AutoHeight")));
            this.m_comboDataBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboDataBit.Properties.Buttons"))))});
            this.m_comboDataBit.Properties.NullValuePrompt = resources.GetString("m_comboDataBit.Properties.NullValuePrompt");
            this.m_comboDataBit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("m_comboDataBit.Properties.NullValuePromptShowForEmptyValue")));
            this.m_comboDataBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboDataBit.SelectedIndexChanged += new System.EventHandler(this.m_comboDataBit_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Appearance.DisabledImage = null;
            this.label25.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label25.Appearance.Font")));
            this.label25.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label25.Appearance.GradientMode")));
            this.label25.Appearance.HoverImage = null;
            this.label25.Appearance.Image = null;
            this.label25.Appearance.PressedImage = null;
            this.label25.Name = "label25";
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Appearance.DisabledImage = null;
            this.label24.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label24.Appearance.Font")));
            this.label24.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label24.Appearance.GradientMode")));
            this.label24.Appearance.HoverImage = null;
            this.label24.Appearance.Image = null;
            this.label24.Appearance.PressedImage = null;
            this.label24.Name = "label24";
            // 
            // m_comboParity
            // 
            resources.ApplyResources(this.m_comboParity, "m_comboParity");
            this.m_comboParity.BackgroundImage = null;
            this.m_comboParity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Parity", true));
            this.m_comboParity.EditValue = null;
            this.m_comboParity.Name = "m_comboParity";
            this.m_comboParity.Properties.AccessibleDescription = null;
            this.m_comboParity.Properties.AccessibleName = null;
            this.m_comboParity.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comboParity.Properties.Appearance.Font")));
            this.m_comboParity.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_comboParity.Properties.Appearance.GradientMode")));
            this.m_comboParity.Properties.Appearance.Image = null;
            this.m_comboParity.Properties.Appearance.Options.UseFont = true;
            this.m_comboParity.Properties.AutoHeight = ((bool)(resources.GetObject("m_comboParity.Properties.AutoHeight")));
            this.m_comboParity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboParity.Properties.Buttons"))))});
            this.m_comboParity.Properties.NullValuePrompt = resources.GetString("m_comboParity.Properties.NullValuePrompt");
            this.m_comboParity.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("m_comboParity.Properties.NullValuePromptShowForEmptyValue")));
            this.m_comboParity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboParity.SelectedIndexChanged += new System.EventHandler(this.m_comboParity_SelectedIndexChanged);
            // 
            // bindingSourceUserSetting
            // 
            this.bindingSourceUserSetting.AllowNew = false;
            this.bindingSourceUserSetting.DataSource = typeof(Teldalia.Common.Entities.UserSetting);
            // 
            // PageJoysticOption
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBoxUseJoystick);
            this.Controls.Add(this.teldaliaGroupBox1);
            this.Controls.Add(this.teldaliaGroupBoxFont);
            this.Name = "PageJoysticOption";
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseJoystick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxFont)).EndInit();
            this.teldaliaGroupBoxFont.ResumeLayout(false);
            this.teldaliaGroupBoxFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboProtocol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboComPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboStopBit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboDataBit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboParity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserSetting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

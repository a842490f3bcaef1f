/*
 * Loads one SMS settings object from the system settings manager into a set of editors, enables
 * Apply and Cancel whenever an editor changes, and writes the editor values back on Apply.
 * InitConfigNodePage must run first: it stores the presentation model, fills the type box, creates
 * the settings instance and loads it through SetSettings. Every editor's change event leads to
 * ChangeButtonStatus(true, true), while SaveChanges and CancelChanges end by disabling both
 * buttons. The relay check box disables the login, password and database editors, and while it is
 * on those three stored values are kept as they were on save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.HelperClass.Entities;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// PageSMSSettings lets the user edit the server SMS settings
    /// </summary>
    public class PageSMSSettings : ConfigPageBase, IConfigNodePage
    {
        #region Private members

        /// <summary>
        /// Assigned only in InitConfigNodePage. Both properties dereference it, so reading them
        /// before that call throws a NullReferenceException.
        /// </summary>
        PmodConfigManager pmodConfigManager;
        IConfigGroupPage configGroupPage;
        TeldaliaNodeType curNodeType;

        /// <summary>
        /// The single settings object shared by SetSettings, SaveChanges and CancelChanges. It
        /// holds the values last loaded or applied, and Cancel restores the editors from it.
        /// </summary>
        SMSSetting smsSettings;

        #endregion

        #region Auto generated members

        private System.ComponentModel.IContainer components;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop;
        private DevExpress.XtraEditors.TextEdit tbXroshotPW;
        private DevExpress.XtraEditors.TextEdit tbXroshotID;
        private DevExpress.XtraEditors.TextEdit tbXroshotHost;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCommonSettings;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraTab.XtraTabControl tabControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlSMS;
        private DevExpress.XtraTab.XtraTabControl xtraTabSMS;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageXroshot;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Holds the items "None" and "KT-Xroshot" added at init. Text entry is disabled in
        /// InitializeComponent, so only a listed item can be chosen.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit tbXroshotDBName;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit tbXroshotReplyNumber;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit tbXroshotSMSTitle;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.MemoEdit memoEditXroshot;
        /// <summary>
        /// The relay option. While checked, the ID, password and database editors are disabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditUseVes;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PageSMSSettings()
        {
            // Builds the controls and wires every change handler, so it must run before any editor
            // is touched.
            InitializeComponent();
            // The inner tab control holds a single gateway page, so its header is hidden.
            xtraTabSMS.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get data model object
        /// </summary>
        public DataModel ConfigDataModel
        {
            get
            {
                // Valid only after InitConfigNodePage has stored the presentation model.
                return pmodConfigManager.DataModel;
            }
        }

        /// <summary>
        /// Get settings manager
        /// </summary>
        public Teldalia.Common.Data.SystemSettingsManager SettingManager
        {
            get
            {
                // Creates and persists the SMS settings object that this page edits.
                return pmodConfigManager.DataModel.SystemSettings;
            }
        }

        #endregion

        #region IConfigNodePage Members

        /// <summary>
        /// Init config node page
        /// </summary>
        /// <param name="pmodConfMng">PmodConfigManager data</param>
        /// <param name="groupPage">The group page this component belongs to</param>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            pmodConfigManager = pmodConfMng;
            configGroupPage = groupPage;
            
            // These strings are also what SaveChanges writes to SmsType, and SetSettings selects
            // an item by matching the stored SmsType against them.
            comboBoxEditType.Properties.Items.Add("None");
            comboBoxEditType.Properties.Items.Add("KT-Xroshot");

            // The settings instance is created once here; SaveChanges and CancelChanges work on
            // this same object afterwards.
            smsSettings = SettingManager.CreateSettingInstance<SMSSetting>();
            SetSettings();
            // Runs after SetSettings, because loading values into the editors raises change events
            // that enable the buttons.
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Load data to the configuration page
        /// </summary>
        /// <param name="nodeType">The type of the node selected in the tree</param>
        /// <param name="dataObject">Data appropriate for the node page</param>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // Only the node type is kept; the data object is not used by this page.
            curNodeType = nodeType;
        }

        /// <summary>
        /// Get or set the visibility of the page
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get
            {
                // The explicit interface member forwards to the control's own Visible, so code
                // holding only IConfigNodePage can show or hide the page.
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Set settings
        /// </summary>
        private void SetSettings()
        {
            // An empty SmsType is treated as "no settings stored yet", so only the type box is
            // set, to its first entry, and the text boxes keep their current contents.
            if (smsSettings.SmsType != string.Empty)
            {
                // Each assignment can raise TextChanged and enable the buttons, as a user edit
                // would. Callers disable the buttons again after SetSettings returns.
                tbXroshotHost.Text = smsSettings.Address;
                tbXroshotID.Text = smsSettings.LoginID;
                tbXroshotPW.Text = smsSettings.LoginPassword;
                tbXroshotDBName.Text = smsSettings.DbName;
                tbXroshotReplyNumber.Text = smsSettings.DefaultReplyNumber;
                tbXroshotSMSTitle.Text = smsSettings.DefaultSMSTitle;
                memoEditXroshot.Text = smsSettings.DefaultTextContent;
                // Detach the handler while loading stored values, because setting Checked would
                // otherwise raise CheckedChanged and enable Apply and Cancel as if the user had
                // made a change.
                checkEditUseVes.CheckedChanged -= new EventHandler(checkEditUseVes_CheckedChanged);
                // The handler is detached at this point, so this assignment leaves the buttons and
                // the enabled state of the editors untouched. The next lines set the enabled state
                // directly.
                checkEditUseVes.Checked = smsSettings.UseVES;
                // The login, password and database fields are disabled whenever the relay option
                // is on; this mirrors checkEditUseVes_CheckedChanged so a loaded page looks the
                // same as one the user toggled.
                tbXroshotID.Enabled = !smsSettings.UseVES;
                tbXroshotPW.Enabled = !smsSettings.UseVES;
                tbXroshotDBName.Enabled = !smsSettings.UseVES;
                checkEditUseVes.CheckedChanged += new EventHandler(checkEditUseVes_CheckedChanged);                
                // Selecting the type can raise SelectedIndexChanged, which enables the buttons;
                // callers reset them afterwards with ChangeButtonStatus(false, false).
                comboBoxEditType.SelectedItem = smsSettings.SmsType;                
            }
            else
            {
                // Index 0 is "None", the first item added in InitConfigNodePage, so the items must
                // be added before SetSettings runs.
                comboBoxEditType.SelectedIndex = 0;                
            }
        }

        /// <summary>
        /// Change button status
        /// </summary>
        /// <param name="enableApply">True to enable Apply button. False otherwise</param>
        /// <param name="enableCancel">True to enable Cancel button. False otherwise</param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Marshals the call to the UI thread when it arrives from another thread, since the
            // buttons may only be touched from the thread that owns them.
            if (InvokeRequired)
            {
                // Wraps this same method. Invoke blocks until the UI thread runs it, and that call
                // re-enters with InvokeRequired false and takes the else branch.
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                // The button strip is configured as CancelApply in InitializeComponent. These two
                // buttons are the page's only way to commit or discard edits.
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Save settings
        /// </summary>
        private void SaveChanges()
        {
            // Written first because the branch below reads UseVES from the settings object rather
            // than from the check box.
            smsSettings.UseVES = checkEditUseVes.Checked;
            smsSettings.Address = tbXroshotHost.Text;
            // With the relay option on, the stored login, password and database name are left as
            // they were rather than overwritten by the disabled fields.
            if (!smsSettings.UseVES)
            {
                smsSettings.LoginID = tbXroshotID.Text;
                smsSettings.LoginPassword = tbXroshotPW.Text;
                smsSettings.DbName = tbXroshotDBName.Text;                
            }            
            // The reply number, title and text content are always copied, whatever the relay
            // option is set to.
            smsSettings.DefaultReplyNumber = tbXroshotReplyNumber.Text;
            smsSettings.DefaultSMSTitle = tbXroshotSMSTitle.Text;
            smsSettings.DefaultTextContent = memoEditXroshot.Text;
            // SelectedItem is expected to be set, either by SetSettings or by the user; the editor
            // does not allow free text, so the value is one of the items added in
            // InitConfigNodePage.
            smsSettings.SmsType = comboBoxEditType.SelectedItem.ToString();
            // Persists the whole object. The SmsType set just above is saved along with the field
            // values.
            SettingManager.SaveObjectToSettings(smsSettings);
            // Flags are reset only after the save call returns; if saving throws, the flags and
            // the enabled buttons stay as they were.
            smsSettings.ResetChangeFlags();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Cancel changes made to the settings
        /// </summary>
        private void CancelChanges()
        {
            // Cancel reloads the editors from the in-memory settings object, which holds the last
            // values applied or loaded, not a fresh read from storage.
            SetSettings();
            // Reset after SetSettings, because reloading the editors rewrites the same values that
            // are already on the object.
            smsSettings.ResetChangeFlags();            
            ChangeButtonStatus(false, false);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Only Apply and Cancel are handled. Any other button type falls through the switch
        /// without effect.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case Teldalia.Client.Shared.Pages.PageButton.Apply:
                    SaveChanges();
                    break;

                case Teldalia.Client.Shared.Pages.PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires for programmatic selections too, including the one SetSettings makes, so
            // loading alone enables both buttons until they are reset.
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Shared by every text editor on the page; any edit enables both Apply and Cancel, even
        /// when the text is restored to its saved value.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void checkEditUseVes_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the option on only disables these editors. Their text stays, but SaveChanges
            // ignores it while the option is on.
            tbXroshotID.Enabled = !checkEditUseVes.Checked;
            tbXroshotPW.Enabled = !checkEditUseVes.Checked;
            tbXroshotDBName.Enabled = !checkEditUseVes.Checked;
            ChangeButtonStatus(true, true);
        }

        #endregion

        #region Dispose resources

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // True when called through Dispose(). Only then are the designer components released,
            // while the base class is always called.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            // Lets the base control release its own resources and those of its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSMSSettings));
            this.pageConfigTop = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tbXroshotPW = new DevExpress.XtraEditors.TextEdit();
            this.tbXroshotID = new DevExpress.XtraEditors.TextEdit();
            this.tbXroshotHost = new DevExpress.XtraEditors.TextEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.xtraTabPageCommonSettings = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlSMS = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabSMS = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageXroshot = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditUseVes = new DevExpress.XtraEditors.CheckEdit();
            this.memoEditXroshot = new DevExpress.XtraEditors.MemoEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbXroshotSMSTitle = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.tbXroshotReplyNumber = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.tbXroshotDBName = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabControlSettings = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotPW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotHost.Properties)).BeginInit();
            this.xtraTabPageCommonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSMS)).BeginInit();
            this.groupControlSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabSMS)).BeginInit();
            this.xtraTabSMS.SuspendLayout();
            this.xtraTabPageXroshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseVes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditXroshot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotSMSTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotReplyNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotDBName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSettings)).BeginInit();
            this.tabControlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageConfigTop
            // 
            this.pageConfigTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop.Appearance.BackColor")));
            this.pageConfigTop.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop.Appearance.Font")));
            this.pageConfigTop.Appearance.Options.UseBackColor = true;
            this.pageConfigTop.Appearance.Options.UseFont = true;
            this.pageConfigTop.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.pageConfigTop, "pageConfigTop");
            this.pageConfigTop.Name = "pageConfigTop";
            // 
            // tbXroshotPW
            // 
            resources.ApplyResources(this.tbXroshotPW, "tbXroshotPW");
            this.tbXroshotPW.Name = "tbXroshotPW";
            this.tbXroshotPW.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // tbXroshotID
            // 
            resources.ApplyResources(this.tbXroshotID, "tbXroshotID");
            this.tbXroshotID.Name = "tbXroshotID";
            this.tbXroshotID.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // tbXroshotHost
            // 
            resources.ApplyResources(this.tbXroshotHost, "tbXroshotHost");
            this.tbXroshotHost.Name = "tbXroshotHost";
            this.tbXroshotHost.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // xtraTabPageCommonSettings
            // 
            this.xtraTabPageCommonSettings.Appearance.Header.Options.UseFont = true;
            this.xtraTabPageCommonSettings.Appearance.HeaderActive.Options.UseFont = true;
            this.xtraTabPageCommonSettings.Appearance.HeaderDisabled.Options.UseFont = true;
            this.xtraTabPageCommonSettings.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.xtraTabPageCommonSettings.Appearance.PageClient.Options.UseFont = true;
            this.xtraTabPageCommonSettings.Controls.Add(this.groupControlSMS);
            this.xtraTabPageCommonSettings.Controls.Add(this.labelControl1);
            this.xtraTabPageCommonSettings.Controls.Add(this.comboBoxEditType);
            this.xtraTabPageCommonSettings.Controls.Add(this.pageButtons1);
            this.xtraTabPageCommonSettings.Name = "xtraTabPageCommonSettings";
            resources.ApplyResources(this.xtraTabPageCommonSettings, "xtraTabPageCommonSettings");
            // 
            // groupControlSMS
            // 
            this.groupControlSMS.Appearance.Options.UseFont = true;
            this.groupControlSMS.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlSMS.AppearanceCaption.Font")));
            this.groupControlSMS.AppearanceCaption.Options.UseFont = true;
            this.groupControlSMS.Controls.Add(this.xtraTabSMS);
            resources.ApplyResources(this.groupControlSMS, "groupControlSMS");
            this.groupControlSMS.Name = "groupControlSMS";
            // 
            // xtraTabSMS
            // 
            this.xtraTabSMS.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabSMS.Appearance.BackColor")));
            this.xtraTabSMS.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraTabSMS, "xtraTabSMS");
            this.xtraTabSMS.Name = "xtraTabSMS";
            this.xtraTabSMS.SelectedTabPage = this.xtraTabPageXroshot;
            this.xtraTabSMS.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageXroshot});
            // 
            // xtraTabPageXroshot
            // 
            this.xtraTabPageXroshot.Controls.Add(this.checkEditUseVes);
            this.xtraTabPageXroshot.Controls.Add(this.memoEditXroshot);
            this.xtraTabPageXroshot.Controls.Add(this.label7);
            this.xtraTabPageXroshot.Controls.Add(this.label6);
            this.xtraTabPageXroshot.Controls.Add(this.tbXroshotSMSTitle);
            this.xtraTabPageXroshot.Controls.Add(this.label5);
            this.xtraTabPageXroshot.Controls.Add(this.tbXroshotReplyNumber);
            this.xtraTabPageXroshot.Controls.Add(this.label1);
            this.xtraTabPageXroshot.Controls.Add(this.tbXroshotDBName);
            this.xtraTabPageXroshot.Controls.Add(this.label4);
            this.xtraTabPageXroshot.Controls.Add(this.label2);
            this.xtraTabPageXroshot.Controls.Add(this.tbXroshotHost);
            this.xtraTabPageXroshot.Controls.Add(this.label3);
            this.xtraTabPageXroshot.Controls.Add(this.tbXroshotPW);
            this.xtraTabPageXroshot.Controls.Add(this.tbXroshotID);
            resources.ApplyResources(this.xtraTabPageXroshot, "xtraTabPageXroshot");
            this.xtraTabPageXroshot.Name = "xtraTabPageXroshot";
            resources.ApplyResources(this.xtraTabPageXroshot, "xtraTabPageXroshot");
            // 
            // checkEditUseVes
            // 
            resources.ApplyResources(this.checkEditUseVes, "checkEditUseVes");
            this.checkEditUseVes.Name = "checkEditUseVes";
            this.checkEditUseVes.Properties.Caption = resources.GetString("checkEditUseVes.Properties.Caption");
            this.checkEditUseVes.CheckedChanged += new System.EventHandler(this.checkEditUseVes_CheckedChanged);
            // 
            // memoEditXroshot
            // 
            resources.ApplyResources(this.memoEditXroshot, "memoEditXroshot");
            this.memoEditXroshot.Name = "memoEditXroshot";
            this.memoEditXroshot.EditValueChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbXroshotSMSTitle
            // 
            resources.ApplyResources(this.tbXroshotSMSTitle, "tbXroshotSMSTitle");
            this.tbXroshotSMSTitle.Name = "tbXroshotSMSTitle";
            this.tbXroshotSMSTitle.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbXroshotReplyNumber
            // 
            resources.ApplyResources(this.tbXroshotReplyNumber, "tbXroshotReplyNumber");
            this.tbXroshotReplyNumber.Name = "tbXroshotReplyNumber";
            this.tbXroshotReplyNumber.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbXroshotDBName
            // 
            resources.ApplyResources(this.tbXroshotDBName, "tbXroshotDBName");
            this.tbXroshotDBName.Name = "tbXroshotDBName";
            this.tbXroshotDBName.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // comboBoxEditType
            // 
            resources.ApplyResources(this.comboBoxEditType, "comboBoxEditType");
            this.comboBoxEditType.Name = "comboBoxEditType";
            this.comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditType.Properties.Buttons"))))});
            this.comboBoxEditType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditType_SelectedIndexChanged);
            // 
            // tabControlSettings
            // 
            resources.ApplyResources(this.tabControlSettings, "tabControlSettings");
            this.tabControlSettings.Appearance.Options.UseFont = true;
            this.tabControlSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabControlSettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControlSettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControlSettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControlSettings.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedTabPage = this.xtraTabPageCommonSettings;
            this.tabControlSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageCommonSettings});
            // 
            // PageSMSSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pageConfigTop);
            this.Controls.Add(this.tabControlSettings);
            this.Name = "PageSMSSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotPW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotHost.Properties)).EndInit();
            this.xtraTabPageCommonSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSMS)).EndInit();
            this.groupControlSMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabSMS)).EndInit();
            this.xtraTabSMS.ResumeLayout(false);
            this.xtraTabPageXroshot.ResumeLayout(false);
            this.xtraTabPageXroshot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseVes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditXroshot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotSMSTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotReplyNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXroshotDBName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSettings)).EndInit();
            this.tabControlSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

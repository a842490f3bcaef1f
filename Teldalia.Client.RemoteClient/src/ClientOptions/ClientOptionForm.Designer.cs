namespace Teldalia.Client.RemoteClient.ClientOptions
{
    partial class ClientOptionForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraUserControl panelMain;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            DisposeComponents();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientOptionForm));
            this.panelMain = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabRecognition = new DevExpress.XtraTab.XtraTabPage();
            this.pageRecognition = new Teldalia.Client.RemoteClient.ClientOptions.PageRecognition();
            this.xtraTabAlarm = new DevExpress.XtraTab.XtraTabPage();
            this.pageAlarmOption1 = new Teldalia.Client.RemoteClient.ClientOptions.PageAlarmOption();
            this.xtraTabUser = new DevExpress.XtraTab.XtraTabPage();
            this.pageUserOption1 = new Teldalia.Client.RemoteClient.ClientOptions.PageUserOption();
            this.xtraTabOSD = new DevExpress.XtraTab.XtraTabPage();
            this.pageDisplayOption1 = new Teldalia.Client.RemoteClient.ClientOptions.PageDisplayOption();
            this.xtraTabJoystic = new DevExpress.XtraTab.XtraTabPage();
            this.pageJoysticOption1 = new Teldalia.Client.RemoteClient.ClientOptions.PageJoysticOption();
            this.xtraTabStreaming = new DevExpress.XtraTab.XtraTabPage();
            this.pageStreamOption1 = new Teldalia.Client.RemoteClient.ClientOptions.PageStreamOption();
            this.panelOptionGroup = new DevExpress.XtraEditors.XtraUserControl();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.btnAlarm = new DevExpress.XtraEditors.SimpleButton();
            this.btnUser = new DevExpress.XtraEditors.SimpleButton();
            this.btnOSD = new DevExpress.XtraEditors.SimpleButton();
            this.btnJoystic = new DevExpress.XtraEditors.SimpleButton();
            this.btnStreaming = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecognition = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.m_timer = new System.Windows.Forms.Timer(this.components);
            this.pageButtons2 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabRecognition.SuspendLayout();
            this.xtraTabAlarm.SuspendLayout();
            this.xtraTabUser.SuspendLayout();
            this.xtraTabOSD.SuspendLayout();
            this.xtraTabJoystic.SuspendLayout();
            this.xtraTabStreaming.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.panelOptionGroup);
            this.panelMain.Name = "panelMain";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabRecognition;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabAlarm,
            this.xtraTabUser,
            this.xtraTabOSD,
            this.xtraTabJoystic,
            this.xtraTabStreaming,
            this.xtraTabRecognition});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabRecognition
            // 
            this.xtraTabRecognition.Controls.Add(this.pageRecognition);
            this.xtraTabRecognition.Name = "xtraTabRecognition";
            resources.ApplyResources(this.xtraTabRecognition, "xtraTabRecognition");
            // 
            // pageRecognition
            // 
            this.pageRecognition.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageRecognition, "pageRecognition");
            this.pageRecognition.Name = "pageRecognition";
            // 
            // xtraTabAlarm
            // 
            this.xtraTabAlarm.Controls.Add(this.pageAlarmOption1);
            this.xtraTabAlarm.Name = "xtraTabAlarm";
            resources.ApplyResources(this.xtraTabAlarm, "xtraTabAlarm");
            // 
            // pageAlarmOption1
            // 
            this.pageAlarmOption1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageAlarmOption1, "pageAlarmOption1");
            this.pageAlarmOption1.IsChangedPermittedDevice = false;
            this.pageAlarmOption1.Name = "pageAlarmOption1";
            // 
            // xtraTabUser
            // 
            this.xtraTabUser.Controls.Add(this.pageUserOption1);
            this.xtraTabUser.Name = "xtraTabUser";
            resources.ApplyResources(this.xtraTabUser, "xtraTabUser");
            // 
            // pageUserOption1
            // 
            this.pageUserOption1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageUserOption1, "pageUserOption1");
            this.pageUserOption1.Name = "pageUserOption1";
            // 
            // xtraTabOSD
            // 
            this.xtraTabOSD.Controls.Add(this.pageDisplayOption1);
            this.xtraTabOSD.Name = "xtraTabOSD";
            resources.ApplyResources(this.xtraTabOSD, "xtraTabOSD");
            // 
            // pageDisplayOption1
            // 
            this.pageDisplayOption1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageDisplayOption1, "pageDisplayOption1");
            this.pageDisplayOption1.Name = "pageDisplayOption1";
            // 
            // xtraTabJoystic
            // 
            this.xtraTabJoystic.Controls.Add(this.pageJoysticOption1);
            this.xtraTabJoystic.Name = "xtraTabJoystic";
            resources.ApplyResources(this.xtraTabJoystic, "xtraTabJoystic");
            // 
            // pageJoysticOption1
            // 
            this.pageJoysticOption1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageJoysticOption1, "pageJoysticOption1");
            this.pageJoysticOption1.Name = "pageJoysticOption1";
            // 
            // xtraTabStreaming
            // 
            this.xtraTabStreaming.Controls.Add(this.pageStreamOption1);
            this.xtraTabStreaming.Name = "xtraTabStreaming";
            resources.ApplyResources(this.xtraTabStreaming, "xtraTabStreaming");
            // 
            // pageStreamOption1
            // 
            this.pageStreamOption1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageStreamOption1, "pageStreamOption1");
            this.pageStreamOption1.Name = "pageStreamOption1";
            // 
            // panelOptionGroup
            // 
            resources.ApplyResources(this.panelOptionGroup, "panelOptionGroup");
            this.panelOptionGroup.Name = "panelOptionGroup";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnAlarm, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUser, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnOSD, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.btnJoystic, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.btnStreaming, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.btnRecognition, 0, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAlarm
            // 
            this.btnAlarm.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnAlarm.Appearance.Font")));
            this.btnAlarm.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnAlarm, "btnAlarm");
            this.btnAlarm.Image = ((System.Drawing.Image)(resources.GetObject("btnAlarm.Image")));
            this.btnAlarm.Name = "btnAlarm";
            this.btnAlarm.Click += new System.EventHandler(this.m_btnAlarm_Click);
            // 
            // btnUser
            // 
            this.btnUser.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnUser.Appearance.Font")));
            this.btnUser.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnUser, "btnUser");
            this.btnUser.Image = ((System.Drawing.Image)(resources.GetObject("btnUser.Image")));
            this.btnUser.Name = "btnUser";
            this.btnUser.Click += new System.EventHandler(this.m_btnUser_Click);
            // 
            // btnOSD
            // 
            this.btnOSD.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOSD.Appearance.Font")));
            this.btnOSD.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnOSD, "btnOSD");
            this.btnOSD.Image = ((System.Drawing.Image)(resources.GetObject("btnOSD.Image")));
            this.btnOSD.Name = "btnOSD";
            this.btnOSD.Click += new System.EventHandler(this.m_btnOSD_Click);
            // 
            // btnJoystic
            // 
            this.btnJoystic.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnJoystic.Appearance.Font")));
            this.btnJoystic.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnJoystic, "btnJoystic");
            this.btnJoystic.Image = ((System.Drawing.Image)(resources.GetObject("btnJoystic.Image")));
            this.btnJoystic.Name = "btnJoystic";
            this.btnJoystic.Click += new System.EventHandler(this.m_btnJoystic_Click);
            // 
            // btnStreaming
            // 
            this.btnStreaming.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnStreaming.Appearance.Font")));
            this.btnStreaming.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnStreaming, "btnStreaming");
            this.btnStreaming.Image = ((System.Drawing.Image)(resources.GetObject("btnStreaming.Image")));
            this.btnStreaming.Name = "btnStreaming";
            this.btnStreaming.Click += new System.EventHandler(this.m_btnStreaming_Click);
            // 
            // btnRecognition
            // 
            this.btnRecognition.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnRecognition.Appearance.Font")));
            this.btnRecognition.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnRecognition, "btnRecognition");
            this.btnRecognition.Image = ((System.Drawing.Image)(resources.GetObject("btnRecognition.Image")));
            this.btnRecognition.Name = "btnRecognition";
            this.btnRecognition.Click += new System.EventHandler(this.m_btnRecognition_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_timer
            // 
            this.m_timer.Interval = 500;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            // 
            // pageButtons2
            // 
            this.pageButtons2.Appearance.Options.UseFont = true;
            this.pageButtons2.AutoSizeToText = false;
            this.pageButtons2.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons2, "pageButtons2");
            this.pageButtons2.Name = "pageButtons2";
            this.pageButtons2.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancelApply;
            this.pageButtons2.ShowHorzBar = true;
            this.pageButtons2.UseKeyStroke = true;
            this.pageButtons2.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.tableLayoutPanel3);
            this.panelControl1.Controls.Add(this.pageButtons2);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // ClientOptionForm
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ClientOptionForm.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabRecognition.ResumeLayout(false);
            this.xtraTabAlarm.ResumeLayout(false);
            this.xtraTabUser.ResumeLayout(false);
            this.xtraTabOSD.ResumeLayout(false);
            this.xtraTabJoystic.ResumeLayout(false);
            this.xtraTabStreaming.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabAlarm;
        private DevExpress.XtraTab.XtraTabPage xtraTabUser;
        private DevExpress.XtraTab.XtraTabPage xtraTabOSD;
        private DevExpress.XtraTab.XtraTabPage xtraTabJoystic;
        private DevExpress.XtraTab.XtraTabPage xtraTabRecognition;
        private DevExpress.XtraEditors.XtraUserControl panelOptionGroup;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton btnRecognition;
        private DevExpress.XtraEditors.SimpleButton btnJoystic;
        private DevExpress.XtraEditors.SimpleButton btnOSD;
        private DevExpress.XtraEditors.SimpleButton btnUser;
        private DevExpress.XtraEditors.SimpleButton btnAlarm;
        private PageAlarmOption pageAlarmOption1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private PageUserOption pageUserOption1;
        private PageDisplayOption pageDisplayOption1;
        private PageJoysticOption pageJoysticOption1;
        private PageRecognition pageRecognition;
        private System.Windows.Forms.Timer m_timer;
        private DevExpress.XtraEditors.SimpleButton btnStreaming;
        private DevExpress.XtraTab.XtraTabPage xtraTabStreaming;
        private PageStreamOption pageStreamOption1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}

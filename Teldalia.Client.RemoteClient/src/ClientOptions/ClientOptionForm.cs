/*
 * Hosts the client options dialog: six option pages sit in a tab control with hidden headers, and
 * side buttons switch between them. Each page is loaded with a shared OptionManager, and Manager
 * events drive the OK/Apply/Cancel buttons. The enabled state of Cancel doubles as the
 * unsaved-changes flag. Page switches, Apply, OK, Cancel and closing the form each either save
 * through the Manager or roll back. Each of these also records which pages were changed in a list
 * of tab indices. Manager event handlers are detached during a page switch and re-attached by a
 * one-shot 500 ms timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DR = DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.Utils;

using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.RemoteClient.ClientOptions;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    public partial class ClientOptionForm : CustomXtraForm
    {
        #region Encoding using elements

        /// <summary>
        /// Win32 call that ends any mouse capture held by this thread, so the following
        /// WM_NCLBUTTONDOWN can start a system move loop.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);


        /// <summary>
        /// Win32 message for a left-button press in the non-client area; paired with HT_CAPTION it
        /// makes Windows treat a press anywhere as a press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Integer values of OptionManager.TabType for pages whose edits were recorded; Execute
        /// hands this same list instance to the caller after OK.
        /// </summary>
        private List<int> changedTabsindex = new List<int>();
        /// <summary>
        /// Created once by the first LoadData call and reused by later calls, even with a different
        /// connection; disposed by DisposeComponents.
        /// </summary>
        private OptionManager Manager = null;
        private string _skinName = string.Empty;
        #endregion

        /// <summary>
        /// Hides the tab headers so pages change only through the side buttons, and starts on the
        /// Alarm page rather than the Recognition page selected in the designer.
        /// </summary>
        public ClientOptionForm()
        {
            InitializeComponent();
            this.xtraTabControl1.ShowTabHeader = DefaultBoolean.False;
            this.xtraTabControl1.SelectedTabPage = this.xtraTabAlarm;
            this.FormClosing += new FormClosingEventHandler(ClientOptionForm_FormClosing);
        }

        /// <summary>
        /// Must run before the form is shown: it creates the Manager that every handler and
        /// property dereferences.
        /// </summary>
        public void LoadData(BRANELORConnection branelorConnection)
        {
            if (Manager == null)
                Manager = new OptionManager(branelorConnection);

            #region Page 데이터 세팅

            //Alarm
            pageAlarmOption1.LoadData(Manager);
            // Every page receives the same Manager instance, so edits on any page go through one
            // change set.
            pageUserOption1.LoadData(Manager);
            pageDisplayOption1.LoadData(Manager);
            pageJoysticOption1.LoadData(Manager);
            pageRecognition.LoadData(Manager);
            pageStreamOption1.LoadData(Manager);
            #endregion

            // Leaves only OK enabled; because IsChanged reads Cancel's enabled state, this marks
            // the form as unchanged.
            ChangeButtonStatus(true, false, false);
            // Manager handlers are attached only when the 500 ms timer ticks, so change
            // notifications raised while the pages settle after loading do not enable Apply and
            // Cancel.
            m_timer.Start();

            // Shown only when the system uses a recognition server and the connection reports
            // support for its log; both conditions must be true.
            btnRecognition.Visible = branelorConnection.Data.SystemSettings.General_UseRecognitionServer && branelorConnection.Capabilty.IsSupportRecognitionServerLog;
        }

        /// <summary>
        /// A null or empty name is ignored and the current skin stays in effect.
        /// </summary>
        public void SetSkin(string skinName)
        {
            if (!string.IsNullOrEmpty(skinName))
            {
                this.LookAndFeel.SkinName = skinName;
                _skinName = skinName;
            }
        }

        // 직접 호출 (단독으로 수행)
        public static ResultClientOptionForm Execute(BRANELORConnection branelorConnection, string skinName)
        {
            // The using block disposes the form on return, which through DisposeComponents also
            // disposes the Manager.
            using (ClientOptionForm dialog = new ClientOptionForm())
            {
                ResultClientOptionForm ret = new ResultClientOptionForm();

                dialog.LoadData(branelorConnection);
                dialog.SetSkin(skinName);
                dialog.StartPosition = FormStartPosition.CenterScreen;
                ret.Result = dialog.ShowDialog();
                if(ret.Result == DialogResult.OK)
                {
                    // Changed-page indices are returned only for an OK result; for any other
                    // result ChangeOptionsIndex keeps whatever ResultClientOptionForm initialises
                    // it to.
                    ret.ChangeOptionsIndex = dialog.changedTabsindex;
                }
                return ret;
            }
        }
        
        #region Event Method ---
        /// <summary>
        /// Runs for every close, including the one started by SaveOk. It prompts only while Cancel
        /// is still enabled, that is, while unsaved edits are flagged.
        /// </summary>
        private void ClientOptionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(this.IsChanged)
            {
                // Yes saves with isDispose true, which also pushes OSD options; No rolls back and
                // detaches ListChanged. No cancel choice is offered, so closing always proceeds.
                if (CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == CustomDialogResult.Yes)
                {
                    this.SaveOptionsBinarySerialize(true);
                }
                else
                {
                    this.CancelChanges(true);
                }
            }
        }
        #endregion

        #region Method...
        
        /// <summary>
        /// Keeps the alarm wave file in step with the alarm page before a save. A checked wave
        /// option with an existing file uploads that file as a shared file. An unchecked option
        /// deletes the previously stored shared file.
        /// </summary>
        private void CheckSharedFileData()
        {
            if (pageAlarmOption1.IsPlayWaveCheck && pageAlarmOption1.WavePath != String.Empty && System.IO.File.Exists(pageAlarmOption1.WavePath))
            {
                // The new file's ID is read from the SharedFile object right after the
                // asynchronous upload is started, without waiting for it to finish.
                SharedFile _file = SharedFile.Create(SharedTypeEnum.Wave, pageAlarmOption1.WavePath,Manager.Connect.User.ID);
                Manager.DataModel.UploadSharedFileAsync(_file);
                Manager.DataModel.UserSettings.PlayWaveSharedFileID = _file.SharedFileID;
            }
            
            // Deletion runs only when the stored ID is above zero and the entity can still be
            // found; an ID of 0 means no wave file is stored.
            if (!pageAlarmOption1.IsPlayWaveCheck)
            {
               if( Manager.DataModel.UserSettings.PlayWaveSharedFileID > 0)
               {
                   SharedFile _file = Manager.DataModel.FindEntityByID<SharedFile>(Manager.DataModel.UserSettings.PlayWaveSharedFileID);

                   if (_file != null)
                       Manager.DataModel.DeleteEntity<SharedFile>(_file.SharedFileID);
               }
            }

        }

        /// <summary>
        /// isDispose is true for the final saves (OK, or Yes when closing) and false for Apply and
        /// page switches; only final saves refresh OSD options.
        /// </summary>
        private void SaveOptionsBinarySerialize(bool isDispose)
        {
            // Runs before Manager.SaveChanges so the PlayWaveSharedFileID set there is already in
            // the user settings when they are saved.
            CheckSharedFileData();
            Manager.SaveChanges(isDispose);

            if(isDispose)
            {
                pageDisplayOption1.UpdateOSDOptions();
            }
        }

        /// <summary>
        /// Sets OK, Apply and Cancel enabled states in that order of arguments; the Cancel value
        /// also sets what IsChanged reports.
        /// </summary>
        private void ChangeButtonStatus(bool enableOK, bool enableApply, bool enableCancel)
        {
            MethodInvoker method = null;
            
            // Off the UI thread the call is re-posted with BeginInvoke and returns at once, so the
            // buttons, and IsChanged, update only after the UI thread processes it.
            if (this.InvokeRequired)
            {
                if (method == null)
                    method = delegate() { ChangeButtonStatus(enableOK, enableApply, enableCancel); };


                this.BeginInvoke(method);

                return;
            }
            this.pageButtons2.EnableButton(PageButton.OK, enableOK);
            this.pageButtons2.EnableButton(PageButton.Apply, enableApply);
            this.pageButtons2.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// Callers in this class pass Manager.CurrentPage as tab. Nothing happens when that tab's
        /// index is already listed, so each page is added at most once.
        /// </summary>
        private void AddChangeTabIndex(OptionManager.TabType tab, bool del)
        {
            if (!changedTabsindex.Exists(delegate(int element)
                {
                    return element == (int)tab;
                }))
            {
                if (del)
                {
                    changedTabsindex.Remove((int)Manager.CurrentPage);
                }
                else
                {
                    changedTabsindex.Add((int)Manager.CurrentPage); 
                }
            }
        }
        /// <summary>
        /// With isDispose true, ListChanged is detached first, so any ListChanged raised during the
        /// rollback does not reach Manager_ListChanged and re-enable the buttons.
        /// </summary>
        private void CancelChanges(bool isDispose)
        {
            if (isDispose)
            {
                Manager.ListChanged -= new EventHandler(Manager_ListChanged);
            }
            Manager.CancelChanges();
            AddChangeTabIndex(Manager.CurrentPage, true);
        }

        /// <summary>
        /// Decides whether a side-button click may switch pages. It returns false for the current
        /// page and when the user cancels the prompt. It also returns false after choosing No,
        /// which discards the edits but leaves the page where it is. Yes saves without disposing
        /// and lets the switch go ahead.
        /// </summary>
        private bool StatsCheck(OptionManager.TabType type)
        {

            if (Manager.CurrentPage == type)
            {
                return false;
            }

            if (IsChanged)
            {
                if (Manager != null)
                {
                    CustomDialogResult diaResult = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (diaResult == CustomDialogResult.Yes)
                    {
                        SaveOptionsBinarySerialize(false);
                    }
                    else if (diaResult == CustomDialogResult.No)
                    {
                        CancelChanges(false);
                        return false;
                    }
                    else if (diaResult == CustomDialogResult.Cancel)
                    {
                        return false;
                    }
                }   
            }
            // All four handlers are detached and the timer is restarted, so m_timer_Tick
            // re-attaches them 500 ms after the switch. Removing first stops its += from stacking
            // duplicate subscriptions, and removing a handler that is not attached does nothing.
            if (Manager != null)
            {
                Manager.Connect.Data.UserSettings.PropertyChanged -= new PropertyChangedEventHandler(UserSettings_PropertyChanged);
                Manager.ListChanged -= new EventHandler(Manager_ListChanged);
                Manager.SaveChangesFinished -= new EventHandler(Manager_SaveChangesFinished);
                Manager.CancelChangesFinished -= new EventHandler(Manager_CancelChangesFinished);
                m_timer.Start();
            }
            return true;
        }

        /// <summary>
        /// On the user page, saving stops when the Manager reports that user data cannot be saved,
        /// and the dialog stays open. Otherwise ListChanged is detached before saving so the save
        /// cannot re-enable the buttons, and then the form closes with OK.
        /// </summary>
        private void SaveOk()
        {
            if (Manager.CurrentPage == OptionManager.TabType.User && !Manager.IsUserSaveOk)
                return;
            
            Manager.ListChanged -= new EventHandler(Manager_ListChanged);

            // Disabling Cancel makes IsChanged false, so the FormClosing raised by Close does not
            // prompt a second time.
            ChangeButtonStatus(false,false,false);
            SaveOptionsBinarySerialize(true);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Called from Dispose before the designer components are released, for both values of
        /// disposing; does nothing if LoadData never ran.
        /// </summary>
        void DisposeComponents()
        {
            if (Manager != null)
            {
                Manager.Dispose();
            }
        }
        #endregion

        #region Properties ...

        /// <summary>
        /// Adds two extended window styles on Windows version 5.1 and later. Version 5.0 keeps the
        /// base styles, while 5.1 and any 6.x or later version get both.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                
                OperatingSystem OS = Environment.OSVersion;
                if ((OS.Version.Major == 5 && OS.Version.Minor > 0) || OS.Version.Major > 5)
                {
                    // WS_EX_COMPOSITED makes Windows paint the window and its children bottom to
                    // top with double buffering.
                    param.ExStyle |= 0x2000000; //==> WS_EX_COMPOSITED
                    param.ExStyle |= 0x00080000; //==> WS_EX_LAYERED
                }
                    
                return param;
            }
        }

        /// <summary>
        /// Valid only after LoadData; before that Manager is null and reading this throws
        /// NullReferenceException.
        /// </summary>
        public RemoteClientSettings ClientConfig
        {
            get { return this.Manager.ClientConfig; }
        }


        /// <summary>
        /// No separate dirty flag exists. Edits count as unsaved exactly while Cancel is enabled,
        /// which only Manager_ListChanged turns on.
        /// </summary>
        private bool IsChanged
        {
            get
            {
                return this.pageButtons2.GetButton(PageButton.Cancel).Enabled;
            }
        }

        /// <summary>
        /// Returns the form's own list, not a copy, so later changes in the form are visible
        /// through it.
        /// </summary>
        public List<int> ChangeTabsIndex
        {
            get { return changedTabsindex; }
        }
        #endregion

        #region Events...

        /// <summary>
        /// Each side-button handler follows the same pattern: StatsCheck may save, roll back or
        /// refuse, and only a true result moves Manager.CurrentPage and the tab control.
        /// </summary>
        private void m_btnAlarm_Click(object sender, EventArgs e)
        {
            if (StatsCheck(OptionManager.TabType.Alarm))
            {
                Manager.CurrentPage = OptionManager.TabType.Alarm;
                // Uses the TabType value as the tab index. This holds only while the enum values
                // match the designer's page order: Alarm 0, User 1, OSD 2, Joystic 3, Streaming 4,
                // Recognition 5.
                this.xtraTabControl1.SelectedTabPageIndex = (int)Manager.CurrentPage;
            }
        }

        private void m_btnUser_Click(object sender, EventArgs e)
        {
            if (StatsCheck(OptionManager.TabType.User))
            {
                 Manager.CurrentPage = OptionManager.TabType.User;
                 this.xtraTabControl1.SelectedTabPageIndex = (int)Manager.CurrentPage;
            }
        }

        private void m_btnOSD_Click(object sender, EventArgs e)
        {
            if (StatsCheck(OptionManager.TabType.Display))
            {
                Manager.CurrentPage = OptionManager.TabType.Display;
                this.xtraTabControl1.SelectedTabPageIndex = (int)Manager.CurrentPage;
            }
        }

        private void m_btnJoystic_Click(object sender, EventArgs e)
        {
            if (StatsCheck(OptionManager.TabType.Joystic))
            {
                Manager.CurrentPage = OptionManager.TabType.Joystic;
                this.xtraTabControl1.SelectedTabPageIndex = (int)Manager.CurrentPage;
            }
        }

        /// <summary>
        /// Recognition is page 5 in the designer order even though it is added to the tab control
        /// last, after Streaming.
        /// </summary>
        private void m_btnRecognition_Click(object sender, EventArgs e)
        {
            if (StatsCheck(OptionManager.TabType.Recognition))
            {
                Manager.CurrentPage = OptionManager.TabType.Recognition;
                this.xtraTabControl1.SelectedTabPageIndex = (int)Manager.CurrentPage;
            }
        }

        private void m_btnStreaming_Click(object sender, EventArgs e)
        {
            if (StatsCheck(OptionManager.TabType.Streaming))
            {
                Manager.CurrentPage = OptionManager.TabType.Streaming;
                this.xtraTabControl1.SelectedTabPageIndex = (int)Manager.CurrentPage;
            }
        }

        /// <summary>
        /// Apply saves but keeps the form open. Cancel rolls back, detaches ListChanged and closes.
        /// OK goes through SaveOk, which may refuse on the user page.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case Teldalia.Client.Shared.Pages.PageButton.Apply:
                    // The buttons return to OK-only only when the Manager raises
                    // SaveChangesFinished.
                    SaveOptionsBinarySerialize(false);
                    break;

                case Teldalia.Client.Shared.Pages.PageButton.Cancel:
                    CancelChanges(true);
                    this.Close();
                    break;

                case Teldalia.Client.Shared.Pages.PageButton.OK:
                    this.SaveOk();
                    break;
            }
        }

        /// <summary>
        /// Lets the form be dragged by the pressed control: after releasing capture, the
        /// left-button press is re-sent to the form as a caption press.
        /// </summary>
        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void m_labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            this.panelTitle_MouseDown(sender, e);
        }

        private void UserSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
       
        /// <summary>
        /// Runs on each change reported by the Manager. It detaches itself until the end, so
        /// changes raised by the device dialog or by UpdateAllPermittedDeviceOption do not re-enter
        /// it.
        /// </summary>
        private void Manager_ListChanged(object sender, EventArgs e)
        {
            Manager.ListChanged -= new EventHandler(Manager_ListChanged);

            // The device picker opens only for an alarm-page change, with the permitted-device
            // option value 1, after the permitted-device selection was flagged as changed.
            if (sender is PageAlarmOption && this.pageAlarmOption1.IsPermittedDevice == 1 && this.pageAlarmOption1.IsChangedPermittedDevice)
            {
                CheckedDeviceListForm dialog = new CheckedDeviceListForm(Manager.Connect, true);
                                            
                dialog.LoadData(Manager.PermittedDevices);
              
                dialog.StartPosition = FormStartPosition.CenterParent;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    List<Device> checkedDevices = new List<Device>();

                    // Only the nodes checked in the dialog become the new PermittedDevices list;
                    // the previous list is replaced, not merged.
                    foreach (ITeldaliaTreeNode node in dialog.CheckedItems)
                    {
                        checkedDevices.Add(node as Device);
                    }

                    Manager.PermittedDevices = checkedDevices;

                    // The page option follows the list size: picking 3 devices gives 1, and an
                    // empty list gives 0. The dialog-cancel branch applies the same rule to the
                    // unchanged list.
                    if (Manager.PermittedDevices.Count > 0)
                    {
                        pageAlarmOption1.UpdateAllPermittedDeviceOption(1);
                    }
                    else
                    {
                        pageAlarmOption1.UpdateAllPermittedDeviceOption(0);
                    }
                }
                else
                {
                    if (Manager.PermittedDevices.Count > 0)
                    {
                        pageAlarmOption1.UpdateAllPermittedDeviceOption(1);
                    }
                    else
                    {
                        pageAlarmOption1.UpdateAllPermittedDeviceOption(0);
                    }
                }
                pageAlarmOption1.IsChangedPermittedDevice = false;
            }
            else
                Manager.PermittedDevices.Clear();


            // Records the current page as changed, then enables all three buttons, so IsChanged
            // becomes true.
            AddChangeTabIndex(Manager.CurrentPage, false);
            ChangeButtonStatus(true, true, true);
            // Re-attached only after all work is done; an exception earlier in the method would
            // leave the handler detached.
            Manager.ListChanged += new EventHandler(Manager_ListChanged);
        }

        /// <summary>
        /// A finished save or rollback returns the buttons to OK-only, clearing IsChanged.
        /// </summary>
        private void Manager_SaveChangesFinished(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, false, false);
        }

        private void Manager_CancelChangesFinished(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, false, false);
        }

        #endregion

        /// <summary>
        /// Highlights the side button of the selected page with an orange text colour and gives the
        /// other buttons white text. The index-to-button mapping follows the designer's tab order,
        /// and any other index leaves the colours unchanged.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            switch (xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    btnUser.BackColor = Color.White;
                    btnOSD.BackColor = Color.White;
                    btnJoystic.BackColor = Color.White;
                    btnRecognition.BackColor = Color.White;
                    btnStreaming.BackColor = Color.White;
                    btnAlarm.ForeColor = Color.FromArgb(247, 138, 9);
                    btnUser.ForeColor = Color.White;
                    btnOSD.ForeColor = Color.White;
                    btnJoystic.ForeColor = Color.White;
                    btnRecognition.ForeColor = Color.White;
                    btnStreaming.ForeColor = Color.White;
                    break;
                case 1:
                    btnAlarm.BackColor = Color.White;
                    btnOSD.BackColor = Color.White;
                    btnJoystic.BackColor = Color.White;
                    btnRecognition.BackColor = Color.White;
                    btnStreaming.BackColor = Color.White;
                    btnAlarm.ForeColor = Color.White;
                    btnUser.ForeColor = Color.FromArgb(247, 138, 9);
                    btnOSD.ForeColor = Color.White;
                    btnJoystic.ForeColor = Color.White;
                    btnRecognition.ForeColor = Color.White;
                    btnStreaming.ForeColor = Color.White;
                    break;
                case 2:
                    btnAlarm.BackColor = Color.White;
                    btnUser.BackColor = Color.White;
                    // The OSD case is the only one that also gives the selected button a light
                    // grey background.
                    btnOSD.BackColor = Color.LightGray;
                    btnJoystic.BackColor = Color.White;
                    btnRecognition.BackColor = Color.White;
                    btnStreaming.BackColor = Color.White;
                    btnAlarm.ForeColor = Color.White;
                    btnUser.ForeColor = Color.White;
                    btnOSD.ForeColor = Color.FromArgb(247, 138, 9);
                    btnJoystic.ForeColor = Color.White;
                    btnRecognition.ForeColor = Color.White;
                    btnStreaming.ForeColor = Color.White;
                    break;
                case 3:
                    btnAlarm.BackColor = Color.White;
                    btnUser.BackColor = Color.White;
                    btnOSD.BackColor = Color.White;
                    btnRecognition.BackColor = Color.White;
                    btnStreaming.BackColor = Color.White;
                    btnAlarm.ForeColor = Color.White;
                    btnUser.ForeColor = Color.White;
                    btnOSD.ForeColor = Color.White;
                    btnJoystic.ForeColor = Color.FromArgb(247, 138, 9);
                    btnRecognition.ForeColor = Color.White;
                    btnStreaming.ForeColor = Color.White;
                    break;
                case 5:
                    btnAlarm.BackColor = Color.White;
                    btnUser.BackColor = Color.White;
                    btnOSD.BackColor = Color.White;
                    btnJoystic.BackColor = Color.White;
                    btnStreaming.BackColor = Color.White;
                    btnAlarm.ForeColor = Color.White;
                    btnUser.ForeColor = Color.White;
                    btnOSD.ForeColor = Color.White;
                    btnJoystic.ForeColor = Color.White;
                    btnRecognition.ForeColor = Color.FromArgb(247, 138, 9);
                    btnStreaming.ForeColor = Color.White;
                    break;
                case 4:
                    btnAlarm.BackColor = Color.White;
                    btnUser.BackColor = Color.White;
                    btnOSD.BackColor = Color.White;
                    btnJoystic.BackColor = Color.White;
                    btnRecognition.BackColor = Color.White;
                    btnAlarm.ForeColor = Color.White;
                    btnUser.ForeColor = Color.White;
                    btnOSD.ForeColor = Color.White;
                    btnJoystic.ForeColor = Color.White;
                    btnRecognition.ForeColor = Color.White;
                    btnStreaming.ForeColor = Color.FromArgb(247, 138, 9);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The picture-box handlers forward to the matching side-button handler, so they go through
        /// the same StatsCheck prompt.
        /// </summary>
        private void pictureBoxAlarm_Click(object sender, EventArgs e)
        {
            m_btnAlarm_Click(this, EventArgs.Empty);
        }

        private void pictureBoxUser_Click(object sender, EventArgs e)
        {
            m_btnUser_Click(this, EventArgs.Empty);
        }

        private void pictureBoxOsd_Click(object sender, EventArgs e)
        {
            m_btnOSD_Click(this, EventArgs.Empty);
        }

        private void pictureBoxJoystic_Click(object sender, EventArgs e)
        {
            m_btnJoystic_Click(this, EventArgs.Empty);
        }

        private void pictureBoxRecognition_Click(object sender, EventArgs e)
        {
            m_btnRecognition_Click(this, EventArgs.Empty);
        }

        private void pictureBoxStreaming_Click(object sender, EventArgs e)
        {
            m_btnStreaming_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops first so the timer fires only once per Start. It attaches the four handlers and
        /// resets the buttons, so edits made before this point are not counted as changes.
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            m_timer.Stop();
            this.Manager.Connect.Data.UserSettings.PropertyChanged += new PropertyChangedEventHandler(UserSettings_PropertyChanged);
            this.Manager.ListChanged += new System.EventHandler(Manager_ListChanged);
            this.Manager.SaveChangesFinished += new EventHandler(Manager_SaveChangesFinished);
            this.Manager.CancelChangesFinished += new EventHandler(Manager_CancelChangesFinished);
            ChangeButtonStatus(true, false, false);
        }
        
    }
}

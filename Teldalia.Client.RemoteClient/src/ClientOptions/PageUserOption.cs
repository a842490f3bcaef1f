/*
 * Edits the selected user's profile fields, language and auto-login setting on an options page.
 * LoadData must run first: it binds the controls to the manager's selected user, subscribes to the
 * manager's events, fills the language and auto-login lists and reads the Startup-folder shortcut
 * to find the present auto-login user. A new auto-login choice is checked in EditValueChanging,
 * through a guest-user lookup or a login dialog, and the shortcut is written or deleted only when
 * the manager reports that changes were saved. Cancelling restores the values from the last load
 * or save.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Shortcut = Teldalia.Client.Shared.Generic.Shortcut;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    public partial class PageUserOption : TeldaliaPageBase
    {
        /// <summary>
        /// Choices in the auto-login lookup. Each one is stored as the value of a GenericListItem
        /// and cast back from EditValue.
        /// </summary>
        private enum AutoLoginMethod
        {
            Disabled,
            Guest,
            Normal,
        }

        /// <summary>
        /// Source of the selected user, the data model and the connection. Only LoadData sets it,
        /// so every handler that dereferences it needs LoadData to have run.
        /// </summary>
        private OptionManager           Manager;
        /// <summary>
        /// Stays false until LoadData finishes, so the SelectedIndexChanged raised while
        /// InitLanguage fills and sets the combo is not treated as a user change.
        /// </summary>
        private bool                    isLoaded;
        /// <summary>
        /// Shortcut in the current user's Startup folder. Whether it exists, and what arguments it
        /// holds, is what the page reads as the present auto-login setting.
        /// </summary>
        private string                  shortcutFilePath;
        /// <summary>
        /// User the shortcut logs in as. It is either the one read from the shortcut or the one
        /// picked in EditValueChanging and not yet saved.
        /// </summary>
        private User                    autoLoginUser;
        /// <summary>
        /// Method last applied, read at load or written at save. Saving compares the lookup's value
        /// with it to decide whether the shortcut must change.
        /// </summary>
        private AutoLoginMethod         autoLoginMethod;

        public PageUserOption()
        {
            InitializeComponent();

            shortcutFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Resources.RemoteClient + ".lnk");
        }

        private void UpdateControl()
        {
            // The confirm box is editable only while the user object reports a changed password.
            m_txtPassConfirm.Enabled = Manager.SelectedUser.IsChangedPassword;
        }

        private void InitLanguage()
        {
            // Without a data model the combo stays empty.
            if (Manager == null || Manager.DataModel == null) return;

            foreach (Language language in Manager.DataModel.Languages)
                comboBoxLanguage.Properties.Items.Add(language.LanguageName);

            // Setting Text raises SelectedIndexChanged, but that handler returns because isLoaded
            // is still false.
            if (Manager.SelectedUser != null)
                comboBoxLanguage.Text = Manager.SelectedUser.LanguageName;
        }

        /// <summary>
        /// Called from Dispose before the components are released. It removes the handlers LoadData
        /// added, so the manager no longer calls into a disposed page.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (Manager != null)
            {
                Manager.ListChanged -= new EventHandler(Manager_UserListChanged);
                Manager.SaveChangesFinished -= new EventHandler(Manager_SaveChangesFinished);
                Manager.CancelChangesFinished -= new EventHandler(Manager_CancelChangesFinished);
            }
        }

        /// <summary>
        /// Returns null when there is no shortcut or its arguments lack the auto-login switch.
        /// Otherwise it looks up the user named in the arguments, and that lookup may also find
        /// nobody.
        /// </summary>
        private User GetCurrentAutoLoginUser()
        {
            Shortcut shortcut;
            List<string> argumentList;
            RemoteClientArgs args;

            if (File.Exists(shortcutFilePath) == false) return null;

            shortcut = new Shortcut(shortcutFilePath);

            argumentList = new List<string>();
            // Splits the stored argument string into tokens, so RemoteClientArgs parses them as it
            // would a real command line.
            argumentList.AddRange(Arguments.SplitCommandLine(shortcut.Arguments));
            args = new RemoteClientArgs(argumentList);

            if (args.IsAutoLogin == false) return null;

            return Manager.DataModel.Users.Find(EntityField.User_UserName, args.UserName);
        }

        /// <summary>
        /// Overwrites the Startup shortcut so the running executable starts with auto-login, the
        /// user's name and password, and the current connection's server address and port. The user
        /// must not be null.
        /// </summary>
        private void MakeShortcut(User user)
        {
            Shortcut shortcut;

            shortcut = new Shortcut(shortcutFilePath)
            {
                TargetPath = Assembly.GetExecutingAssembly().Location,
                Arguments = string.Format("/autologin /username:{0} /userpassword:{1} /mcsaddress:{2} /mcsport:{3}",
                    user.UserName,
                    user.Password,
                    Manager.Connect.BranelorServerRecord.Address,
                    Manager.Connect.BranelorServerRecord.Port)
            };

            shortcut.Save();
        }

        public void LoadData(OptionManager optionManager)
        {
            User guest;
            List<GenericListItem> itemList;

            Manager = optionManager;

            // Binding and event subscriptions happen only when a user is selected. The handlers
            // still assume a selected user.
            if (Manager.SelectedUser != null)
            {
                userBindingSource.DataSource = Manager.SelectedUser;

                Manager.ListChanged += new EventHandler(Manager_UserListChanged);
                Manager.SaveChangesFinished += new EventHandler(Manager_SaveChangesFinished);
                Manager.CancelChangesFinished += new EventHandler(Manager_CancelChangesFinished);
            }

            InitLanguage();

            // Disabled and Normal are always offered. Guest is offered only when the data model
            // holds a user of kind AutoLogin.
            itemList = new List<GenericListItem>();
            itemList.Add(new GenericListItem(Resources.Disabled, AutoLoginMethod.Disabled));
            guest = Manager.DataModel.Users.Find(EntityField.User_UserKind, UserKindEnum.AutoLogin);
            if (guest != null)
                itemList.Add(new GenericListItem(Resources.GuestAccount, AutoLoginMethod.Guest));
            itemList.Add(new GenericListItem(Resources.NormalAccount, AutoLoginMethod.Normal));
            lookUpAutoLogin.Properties.DataSource = itemList;

            autoLoginUser = GetCurrentAutoLoginUser();

            // Example: a shortcut naming a user of kind AutoLogin selects Guest, and one naming an
            // ordinary user selects Normal.
            if (autoLoginUser == null)
                autoLoginMethod = AutoLoginMethod.Disabled;
            else
            if (autoLoginUser.UserKind == UserKindEnum.AutoLogin)
                autoLoginMethod = AutoLoginMethod.Guest;
            else
                autoLoginMethod = AutoLoginMethod.Normal;

            // The handlers are detached while the stored setting is shown, so no login dialog
            // opens and the manager is not told of a change.
            lookUpAutoLogin.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(lookUpAutoLogin_EditValueChanging);
            lookUpAutoLogin.EditValueChanged -= new EventHandler(lookUpAutoLogin_EditValueChanged);
            lookUpAutoLogin.EditValue = autoLoginMethod;
            lookUpAutoLogin.EditValueChanged += new EventHandler(lookUpAutoLogin_EditValueChanged);
            lookUpAutoLogin.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(lookUpAutoLogin_EditValueChanging);


            isLoaded = true;
        }

        private void Manager_UserListChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Rebinds to the selected user, rereads autoLoginUser from the shortcut and puts the
        /// lookup back at the last applied method. The handlers are detached again so nothing is
        /// re-validated.
        /// </summary>
        private void Manager_CancelChangesFinished(object sender, EventArgs e)
        {
            lblLanguageChangeWarning.Visible = false;
            userBindingSource.DataSource = Manager.SelectedUser;
            autoLoginUser = GetCurrentAutoLoginUser();

            lookUpAutoLogin.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(lookUpAutoLogin_EditValueChanging);
            lookUpAutoLogin.EditValueChanged -= new EventHandler(lookUpAutoLogin_EditValueChanged);
            lookUpAutoLogin.EditValue = autoLoginMethod;
            lookUpAutoLogin.EditValueChanged += new EventHandler(lookUpAutoLogin_EditValueChanged);
            lookUpAutoLogin.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(lookUpAutoLogin_EditValueChanging);

            UpdateControl();
        }

        /// <summary>
        /// Applies the auto-login choice only when it differs from the one last applied. Example:
        /// going from Disabled to Guest writes a shortcut for the guest user, and going back to
        /// Disabled deletes it.
        /// </summary>
        private void Manager_SaveChangesFinished(object sender, EventArgs e)
        {
            lblLanguageChangeWarning.Visible = false;

            if ((AutoLoginMethod)lookUpAutoLogin.EditValue != autoLoginMethod)
            {
                autoLoginMethod = (AutoLoginMethod)lookUpAutoLogin.EditValue;

                switch(autoLoginMethod)
                {
                    case AutoLoginMethod.Disabled:
                        try
                        {
                            // A failed delete is logged and not rethrown. autoLoginMethod has
                            // already been updated.
                            if (File.Exists(shortcutFilePath)) File.Delete(shortcutFilePath);
                        }
                        catch(Exception ex)
                        {
                            LogWriter.ErrorWrite(GetType(), "Error raised when delete shortcut file for auto login. the error is {0}", ex);
                        }
                        break;

                    case AutoLoginMethod.Guest:
                    case AutoLoginMethod.Normal:
                        MakeShortcut(autoLoginUser);
                        break;
                }
            }

            UpdateControl();
        }

        /// <summary>
        /// Validates a new choice before the lookup accepts it; setting e.Cancel keeps the previous
        /// value. Guest needs an AutoLogin user, and Normal takes whoever logs in through the
        /// dialog. Disabled leaves autoLoginUser unchanged.
        /// </summary>
        private void lookUpAutoLogin_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            switch((AutoLoginMethod)e.NewValue)
            {
                case AutoLoginMethod.Guest:
                    autoLoginUser = Manager.DataModel.Users.Find(EntityField.User_UserKind, UserKindEnum.AutoLogin);
                    if (autoLoginUser == null) e.Cancel = true;
                    break;

                case AutoLoginMethod.Normal:
                    LoginForm       loginForm;
                    BRANELORConnection   connection;

                    loginForm = new LoginForm();
                    // The server list is hidden, so the login goes to the port and address of the
                    // current connection.
                    loginForm.ShowServerList = false;
                    connection = loginForm.LoginToBRANELOR(Manager.Connect.ClientApplicationType, 
                        (StringCollection)null, 
                        string.Empty, 
                        Manager.Connect.BranelorServerRecord.Port, 
                        Manager.Connect.BranelorServerRecord.NetAddress);
                    loginForm.Dispose();
                    if (connection == null)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Only the User is kept. The connection served just to check the credentials
                    // and is disposed at once.
                    autoLoginUser = connection.User;

                    connection.Dispose();
                    connection = null;
                    break;
            }
        }

        private void lookUpAutoLogin_EditValueChanged(object sender, EventArgs e)
        {
            Manager.OnListChanged(this);
        }

        /// <summary>
        /// This and the other text handlers write each edit straight to the selected user,
        /// alongside the designer's bindings on the same properties.
        /// </summary>
        private void txtTel_EditValueChanged(object sender, EventArgs e)
        {
            Manager.SelectedUser.Telephone = m_txtTel.Text;
        }

        /// <summary>
        /// Any password edit re-enables the confirm box so the new password can be confirmed. The
        /// confirm handler then narrows it back to IsChangedPassword.
        /// </summary>
        private void m_txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            m_txtPassConfirm.Enabled = true;
            Manager.SelectedUser.Password = m_txtPassword.Text;
        }

        private void m_txtPassConfirm_EditValueChanged(object sender, EventArgs e)
        {
            Manager.SelectedUser.ConfirmPassword = m_txtPassConfirm.Text;
            m_txtPassConfirm.Enabled = Manager.SelectedUser.IsChangedPassword;
        }

        private void m_txtLastName_EditValueChanged(object sender, EventArgs e)
        {
            Manager.SelectedUser.LastName = m_txtLastName.Text;
        }

        private void m_txtFirstName_EditValueChanged(object sender, EventArgs e)
        {
            Manager.SelectedUser.FirstName = m_txtFirstName.Text;
        }

        private void m_txtEmail_EditValueChanged(object sender, EventArgs e)
        {
            Manager.SelectedUser.Email = m_txtEmail.Text;
        }

        private void m_txtMobile_EditValueChanged(object sender, EventArgs e)
        {
            Manager.SelectedUser.Mobile = m_txtMobile.Text;
        }

        /// <summary>
        /// Looks for the language whose name matches the chosen text. When it differs from the
        /// user's, the warning label is shown and both the ID and the Language object are updated.
        /// Choosing the current language again changes nothing.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded == false) return;

            foreach (Language language in Manager.DataModel.Languages)
            {
                if (language.LanguageName == comboBoxLanguage.Text)
                {
                    if (Manager.SelectedUser.LanguageID != language.ID)
                    {
                        lblLanguageChangeWarning.Visible = true;
                        Manager.SelectedUser.LanguageID = language.ID;
                        Manager.SelectedUser.Language = language;
                        break;
                    }
                }
            }
        }

        private void radioDisplayTime_Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Normal entry also shows the chosen user, as the NormalAccount text followed by the
        /// user's display text in parentheses. Other values, an empty value or no user keep the
        /// default text.
        /// </summary>
        private void lookUpAutoLogin_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;

            if ((AutoLoginMethod)e.Value != AutoLoginMethod.Normal) return;

            if (autoLoginUser == null) return;

            e.DisplayText = string.Format("{0} ({1})", Resources.NormalAccount, autoLoginUser.DisplayText);
        }
    }
}

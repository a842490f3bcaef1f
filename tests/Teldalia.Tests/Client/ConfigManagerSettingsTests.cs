using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.ConfigManager.Pages.GroupPages;
using Teldalia.Client.ConfigManager.Pages.NodePages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Actions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.StoredEntities;

namespace Teldalia.Tests.Client
{
    // The Config Manager's pages that came in after ConfigManagerPageTests: a user's device
    // permission, a schedule's interlocked relay, the event-type system setting page, the
    // send-mail page of a macro action, the role settings, macro action and alarm resource pages,
    // driven below the licence check as that class drives its
    // models (the data model on the Media Control Server's own store), each read back from the
    // database through a fresh store.
    [Collection("Client")]
    public class ConfigManagerSettingsTests
    {
        private static BRANELORConnection connection;
        private static PmodConfigManager configManager;

        public ConfigManagerSettingsTests(ClientServerFixture fixture)
        {
            if (configManager != null) return;
            SampleRows.Load(Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager.sql"),
                Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager-settings.sql"));
            connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(ClientApplicationType.ConfigManager);
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            configManager = new PmodConfigManager(new ConfigManagerTestContext { Connection = connection });
        }

        private static void NoError(PmodPageBase model, Action run)
        {
            Exception error = null;
            model.MessageRaised += (sender, e) => error = e.Messages[0].Exception;
            run();
            Assert.Null(error);
        }

        [Fact]
        public void CM13_UsersDeviceAccessIsDenied()
        {
            User user;
            using (PmodUser users = new PmodUser(configManager))
            {
                users.AddNew();
                users.SelectedUser.UserName = "guard" + DateTime.Now.Ticks % 100000000;
                users.SelectedUser.Password = "secret1!";
                users.EndNew();
                user = users.SelectedUser;
            }

            using (PmodDevicePermissions model = new PmodDevicePermissions(configManager))
            {
                model.LoadData(user);
                model.SelectedDevice = configManager.DataModel.Devices.FindByID(2);
                Assert.True(model.GetDefaultDeviceAccessLevel(configManager.DataModel.Devices.FindByID(2)));
                model.SetDeviceAccess(2, false);
                Assert.True(model.IsUnsavedChanges);
                NoError(model, model.SaveChanges);
            }

            DevicePermission stored = Stored<DevicePermission>(p => p.UserID == user.ID && p.DeviceID == 2);
            Assert.Equal((int)PermissionsEnum.Device_AccessDevice, stored.PermissionID);
            Assert.Equal((int)PrivilegeLevel.Denied, stored.PrivLevel);
        }

        // A user's stored default device access, changed on the device permission tab, is saved.
        [Fact]
        public void CM13_UsersStoredDefaultDeviceAccessIsChanged()
        {
            User user = NewUser("warden");
            bool siteDefault = configManager.DataModel.Permissions.FindByID((int)PermissionsEnum.Site_AccessSite).SafeDefaultPrivLevel == (int)PrivilegeLevel.Allowed;
            SystemPermission entry = new SystemPermission();
            entry.PermissionID = (int)PermissionsEnum.System_DefaultAccessDevice;
            entry.SetPrivilegeOwner(user);
            entry.PrivLevel = siteDefault ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
            using (TransactionTask task = new TransactionTask(configManager.DataModel))
            {
                task.AddEntity(entry);
                task.Commit();
            }

            using (PmodDevicePermissions model = new PmodDevicePermissions(configManager))
            {
                model.LoadData(user);
                model.SelectedDevice = configManager.DataModel.Devices.FindByID(2);
                model.AllowDefaultAccessDevice(!siteDefault);
                Assert.True(model.IsUnsavedChanges);
                NoError(model, model.SaveChanges);
            }

            Assert.Equal(siteDefault ? (int)PrivilegeLevel.Denied : (int)PrivilegeLevel.Allowed, Stored<SystemPermission>(p => p.ID == entry.ID).PrivLevel);
        }

        // The default device access applied before any device is picked in the tree is saved
        // without an error.
        [Fact]
        public void CM13_DefaultDeviceAccessIsAppliedWithNoDeviceChosen()
        {
            User user = NewUser("keeper");
            bool siteDefault = configManager.DataModel.Permissions.FindByID((int)PermissionsEnum.Site_AccessSite).SafeDefaultPrivLevel == (int)PrivilegeLevel.Allowed;
            using (PmodDevicePermissions model = new PmodDevicePermissions(configManager))
            {
                model.LoadData(user);
                model.AllowDefaultAccessDevice(!siteDefault);
                NoError(model, model.SaveChanges);
                Assert.False(model.IsUnsavedChanges);
            }

            Assert.True(Stored<SystemPermission>(p => p.UserID == user.ID && p.PermissionID == (int)PermissionsEnum.System_DefaultAccessDevice) != null);
        }

        // A user's mobile that has no assignment, removed on the Mobile tab by clearing its
        // register key, gets none.
        [Fact]
        public void CM13_UsersMobileIsRemovedWithoutAnAssignment()
        {
            User user = NewUser("patrol");
            SmartPolice mobile = new SmartPolice("Patrol", "reg" + DateTime.Now.Ticks, "Patrol phone", DateTime.Now, null);
            using (TransactionTask task = new TransactionTask(configManager.DataModel))
            {
                task.AddEntity(mobile);
                User owner = configManager.DataModel.Users.FindByID(user.ID).Clone();
                owner.SmartPoliceID = mobile.ID;
                task.UpdateEntity(owner);
                task.Commit();
            }

            using (PmodMobile model = new PmodMobile(configManager))
            {
                model.LoadData(configManager.DataModel.Users.FindByID(user.ID));
                model.SelectedSmartPolice.MobileRegisterKey = "";
                NoError(model, model.SaveChanges);
            }

            Assert.True(Stored<SmartPolice>(m => m.ID == mobile.ID) == null, "the mobile is removed");
            Assert.True(Stored<ActionItem>(a => a.ActionTypeID == (int)ActionTypeEnum.AssignAlarm && a.UserID == user.ID) == null, "no assignment is made");
        }

        private static User NewUser(string name)
        {
            using (PmodUser users = new PmodUser(configManager))
            {
                users.AddNew();
                users.SelectedUser.UserName = name + DateTime.Now.Ticks % 100000000;
                users.SelectedUser.Password = "secret1!";
                users.EndNew();
                return users.SelectedUser;
            }
        }

        [Fact]
        public void CM15_RelayIsInterlockedWithANewSchedule()
        {
            Schedule schedule;
            using (PmodSchedule schedules = new PmodSchedule(configManager))
            {
                schedules.AddNew(new PmodSchedule.AddNewArgs(TeldaliaNodeType.Schedule));
                schedules.SelectedSchedule.ScheduleName = "Gate " + DateTime.Now.Ticks % 100000000;
                schedules.EndNew();
                schedule = schedules.SelectedSchedule;
            }
            Device relay = configManager.DataModel.Devices.FindByID(50);
            using (PmodInterlockingScheduleSettings model = new PmodInterlockingScheduleSettings(configManager))
            {
                model.Load(schedule);
                model.AddRelays(new List<ITeldaliaTreeNode> { relay });
                Assert.True(model.ExistRelay(relay.Relay));
                NoError(model, model.SaveChanges);
            }

            Assert.Equal((int)ActionTypeEnum.RelayOn, StoredInterlock(schedule, relay).ActionTypeID);
        }

        // The look-up editor's Recognition view (tag 1) fills the recognition tree and its GIS
        // radar view (tag 2) the radar tree: the tree of the tab page each shows.
        [Fact]
        public void CM15_InterlockingViewsFillTheTreesOfTheirPages()
        {
            using (Form form = new Form())
            using (Timer closer = new Timer { Interval = 200 })
            {
                PageInterlockingScheduleSettings page = new PageInterlockingScheduleSettings { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                page.LoadData(configManager, configManager.DataModel.Schedules.FindByID(1));
                closer.Tick += (sender, e) =>
                {
                    foreach (Form open in new ArrayList(Application.OpenForms))
                        if (open is CustomMessageBox) open.Close();
                };
                closer.Start();
                LookUpEdit views = Field<LookUpEdit>(page, "lookUpAssociatedViews");
                views.EditValue = 1;
                Assert.NotNull(Field<TeldaliaTreeList>(page, "lstRecognitionDevices").TreeData);
                Assert.True(Field<TeldaliaTreeList>(page, "lstAutoRadar").TreeData == null, "the radar tree is filled");
                views.EditValue = 2;
                Assert.NotNull(Field<TeldaliaTreeList>(page, "lstAutoRadar").TreeData);
            }
        }

        // The image quality stored in the recognition settings is what their page shows.
        [Fact]
        public void CM16_RecognitionImageQualityIsShownOnItsPage()
        {
            int quality = 61 + (int)(DateTime.Now.Ticks % 30);
            using (PmodRecognitionCommonSettings model = new PmodRecognitionCommonSettings(configManager))
            {
                model.LoadData();
                model.SelectedRecognitionCommonSetting.RecognitionImageQuality = quality;
                NoError(model, model.SaveChanges);
            }
            using (Form form = new Form())
            {
                PageRecognitionCommonSettings page = new PageRecognitionCommonSettings { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                page.LoadData(configManager);
                Assert.Equal(quality, (int)Field<SpinEdit>(page, "spinImageQualityEdit").Value);
            }
        }

        // The action on the relay's device that the schedule's start event runs.
        private static ActionItem StoredInterlock(Schedule schedule, Device relay)
        {
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                foreach (EventAction link in store.GetEntityList<EventAction>())
                {
                    Event start = store.FindEntityByID<Event>(link.EventID);
                    ActionItem action = store.FindEntityByID<ActionItem>(link.ActionItemID);
                    if (start != null && action != null && start.EventTypeEnum == EventTypeEnum.ScheduleRise
                        && start.ScheduleID == schedule.ID && action.DeviceID == relay.ID)
                        return action;
                }
            return null;
        }

        [Fact]
        public void CM16_EventTypeLogSettingIsSavedFromItsPage()
        {
            EventType eventType = configManager.DataModel.EventTypes.FindByMethod(t => t.AllowCustomLogSetting && !t.IsDeleted);
            bool logged = !eventType.IsEventTypeLogged;
            // The System Settings group opens its first page, then the Event Type link its own.
            using (Panel container = new Panel())
            using (PageSystemGroup group = new PageSystemGroup())
            {
                group.LoadData(configManager, container, ConfigManagerNavGroup.SystemSettings);
                DevExpress.XtraNavBar.NavBarGroup links = Field<DevExpress.XtraNavBar.NavBarGroup>(group, "navBarGroup1");
                links.SelectedLink = links.ItemLinks[4];
                Control settings = (Control)Field<Dictionary<TeldaliaNodeType, Teldalia.Client.ConfigManager.IConfigNodePage>>(group, "dicConfigNodePages")[TeldaliaNodeType.EventTypeSetting];
                PageEventTypeSetting page = Field<PageEventTypeSetting>(settings, "pageEventTypeSetting1");
                CheckedListBox list = (CheckedListBox)page.Controls["lstEventTypes"];
                list.SetItemChecked(0, logged);
                page.SaveChanges();

                Assert.Equal(logged, eventType.IsEventTypeLogged);
                SystemSetting stored = Stored<SystemSetting>(s => s.Attribute == "LogEventType_" + eventType.EventTypeID);
                Assert.Equal(logged, bool.Parse(stored.Value));
                Assert.Null(Stored<SystemSetting>(s => s.Attribute.StartsWith("LogEventType_") && s.Attribute != stored.Attribute));
                // set back: the servers of the later tests log this event type as before
                list.SetItemChecked(0, !logged);
                page.SaveChanges();
            }
        }

        [Fact]
        public void CM11_SendMailPageWritesTheMailOfAMacroAction()
        {
            string to = "night" + DateTime.Now.Ticks % 100000000 + "@teldalia.test";
            using (PmodMacroAction model = new PmodMacroAction(configManager))
            using (PageActionSendMail page = new PageActionSendMail())
            {
                model.AddNew(configManager.DataModel.Macros.FindByID(60));
                model.SelectedActionItem.ActionTypeID = (int)ActionTypeEnum.SendMail;
                page.LoadData(configManager, model.SelectedActionItem.ActionType, model.SelectedActionItem);
                page.Controls["txtTo"].Text = to;
                page.Controls["txtTitle"].Text = "Door open";
                NoError(model, model.EndNew);
            }

            ActionItem stored = Stored<ActionItem>(a => a.MacroID == 60 && a.ActionBehaviorXml != null && a.ActionBehaviorXml.Contains(to));
            ActionSendMail mail;
            stored.DeserializeBehavior(out mail);
            Assert.Equal("Door open", mail.Title);
        }

        [Fact]
        public void CM13_RoleSettingsPageSavesTheRole()
        {
            Role role = configManager.DataModel.Roles.FindByMethod(r => r.Administrator);
            string description = "Administrators " + DateTime.Now.Ticks % 100000000;
            using (PageUserGroup group = new PageUserGroup())
            using (PageRoleSettings settings = new PageRoleSettings())
            {
                settings.InitConfigNodePage(configManager, group);
                settings.LoadData(TeldaliaNodeType.Role, role);
                PageRole page = Field<PageRole>(settings, "pageRole1");
                Model<PmodRole>(page).SelectedRole.Description = description;
                Apply(page);
            }

            Assert.Equal(description, Stored<Role>(r => r.ID == role.ID).Description);
        }

        [Fact]
        public void CM11_MacroActionPageAddsAnActionOfThePickedType()
        {
            string to = "desk" + DateTime.Now.Ticks % 100000000 + "@teldalia.test";
            PageMacroAction page = new PageMacroAction(); // a saved new action closes its page
            page.LoadNewData(configManager, configManager.DataModel.Macros.FindByID(60));
            ActionType mail = configManager.DataModel.ActionTypes.FindByMethod(t => t.ActionTypeID == (int)ActionTypeEnum.SendMail);
            Field<Teldalia.Client.ConfigManager.Pages.ComponentPages.PageTreeView>(page, "pageTreeViewForType").TreeList.FocusNodeByData(mail);
            Raise(page, "popupContainerEditActionType_QueryResultValue", new QueryResultValueEventArgs(null));
            Control mailPage = Field<Control>(page, "grpActionDetailSetup").Controls[0];
            Assert.IsType<PageActionSendMail>(mailPage);
            mailPage.Controls["txtTo"].Text = to;
            mailPage.Controls["txtTitle"].Text = "Door open";
            mailPage.Controls["txtBody"].Text = "The back door opened.";
            Apply(page);

            Assert.NotNull(Stored<ActionItem>(a => a.MacroID == 60 && a.ActionBehaviorXml != null && a.ActionBehaviorXml.Contains(to)));
        }

        // A beep action's note one octave up sounds twice as high: C5 at 523 Hz over C4's 261.
        [Fact]
        public void CM11_BeepNoteOneOctaveUpDoublesItsPitch()
        {
            Assert.Equal(261, new BeepItem(4, CMajorScale.C, 500, 0).Frequency);
            Assert.Equal(523, new BeepItem(5, CMajorScale.C, 500, 0).Frequency);
        }

        // A PlaySoundtoUser action: the actor tree lists a role with its users under it, and the
        // user picked there is the stored action's user.
        [Fact]
        public void CM11_PlaySoundToUserActionStoresAUserPickedUnderItsRole()
        {
            string roleName = "Shotfirers " + DateTime.Now.Ticks % 100000000;
            using (PmodRole roles = new PmodRole(configManager))
            {
                roles.AddNew();
                roles.SelectedRole.RoleName = roleName;
                roles.EndNew();
            }
            Role role = configManager.DataModel.Roles.FindByMethod(r => r.RoleName == roleName);
            User user;
            using (PmodUser users = new PmodUser(configManager))
            {
                users.AddNew();
                users.SelectedUser.UserName = "blaster" + DateTime.Now.Ticks % 100000000;
                users.SelectedUser.Password = "secret1!";
                users.AddUserRole(role.ID);
                users.EndNew();
                user = users.SelectedUser;
            }
            SharedFile siren = new SharedFile(connection.User.ID, SharedTypeEnum.EventAction, "siren.wav", "siren.wav", "", FileType.WAV, 100, "");
            using (TransactionTask task = new TransactionTask(configManager.DataModel))
            {
                siren.SharedFileID = task.AddEntity(siren);
                task.Commit();
            }

            PageMacroAction page = new PageMacroAction(); // a saved new action closes its page
            page.LoadNewData(configManager, configManager.DataModel.Macros.FindByID(60));
            ActionType play = configManager.DataModel.ActionTypes.FindByID((int)ActionTypeEnum.PlaySoundtoUser);
            Field<Teldalia.Client.ConfigManager.Pages.ComponentPages.PageTreeView>(page, "pageTreeViewForType").TreeList.FocusNodeByData(play);
            Raise(page, "popupContainerEditActionType_QueryResultValue", new QueryResultValueEventArgs(null));
            var actors = Field<Teldalia.Client.ConfigManager.Pages.ComponentPages.PageTreeView>(page, "pageTreeViewForActor").TreeList;
            TreeListNode userNode = actors.FindNodeByData(configManager.DataModel.Users.FindByID(user.ID));
            Assert.Same(actors.FindNodeByData(role), userNode.ParentNode);
            actors.FocusedNode = userNode;
            Raise(page, "popupContainerEditActionActor_QueryResultValue", new QueryResultValueEventArgs(null));
            Field<LookUpEdit>(Field<Control>(page, "grpActionDetailSetup").Controls[0], "lookUpSoundFiles").EditValue = configManager.DataModel.SharedFiles.FindByID(siren.ID);
            Apply(page);

            Assert.Equal(user.ID, Stored<ActionItem>(a => a.SharedFileID == siren.ID).UserID);
        }

        // A sound action's file lookup cleared by the user: the page keeps the picked file
        // instead of failing on the empty value.
        [Fact]
        public void CM11_SoundActionPageTakesAClearedFileLookup()
        {
            SharedFile chime = new SharedFile(connection.User.ID, SharedTypeEnum.EventAction, "chime.wav", "chime.wav", "", FileType.WAV, 100, "");
            using (TransactionTask task = new TransactionTask(configManager.DataModel))
            {
                chime.SharedFileID = task.AddEntity(chime);
                task.Commit();
            }

            using (PmodMacroAction model = new PmodMacroAction(configManager))
            using (PageActionSound page = new PageActionSound())
            {
                model.AddNew(configManager.DataModel.Macros.FindByID(60));
                model.SelectedActionItem.ActionTypeID = (int)ActionTypeEnum.PlaySoundtoServer;
                page.LoadData(configManager, model.SelectedActionItem.ActionType, model.SelectedActionItem);
                LookUpEdit files = Field<LookUpEdit>(page, "lookUpSoundFiles");
                files.EditValue = configManager.DataModel.SharedFiles.FindByID(chime.ID);
                files.EditValue = null;
                Assert.Equal(chime.ID, model.SelectedActionItem.SharedFileID);
            }
        }

        [Fact]
        public void CM16_AlarmCategoryIsAddedOnTheResourcePage()
        {
            string name = "Intrusion " + DateTime.Now.Ticks % 100000000;
            PageResource page = new PageResource(); // Apply closes the page
            page.LoadData(configManager, TeldaliaNodeType.AlarmCategory);
            foreach (EditorButton button in Field<ButtonEdit>(page, "butEditResource").Properties.Buttons)
                if ((string)button.Tag == "Add") Raise(page, "butEditResource_ButtonClick", new ButtonPressedEventArgs(button));
            List<PmodResource.ResourceItem> items = Model<PmodResource>(page).GetResourceItems();
            items[items.Count - 1].CurrentResourceText = name;
            Apply(page);

            ResourceText text = Stored<ResourceText>(rt => rt.Text == name);
            Assert.NotNull(Stored<AlarmCategory>(c => c.CategoryNameResID == text.ResourceID));
        }

        // The Database page's model (PageDatabase, PmodDatabase on one ServerSettingsManager): a
        // retention period applied, then another applied on the same page.
        [Fact]
        public void CM3_DatabaseRetentionAppliedTwiceIsStoredBothTimes()
        {
            string attribute = ServerSettingsManager.GetAttributeName(MediaControlServerSettingNames.EventActionRetentionPeriod, ServerSettingKeys.MediaControlServer);
            Func<string> stored = () => Stored<ServerSetting>(s => s.ServerID == 1 && s.Attribute == attribute).Value;
            using (PmodDatabase model = new PmodDatabase(configManager))
            {
                model.Load(configManager.DataModel.Servers.FindByID(1));
                int days = model.EventActionRetentionPeriod;
                model.EventActionRetentionPeriod = days + 1;
                NoError(model, model.SaveChanges);
                Assert.Equal((days + 1).ToString(), stored());

                model.EventActionRetentionPeriod = days;
                NoError(model, model.SaveChanges);
                Assert.Equal(days.ToString(), stored());
            }
        }

        // A page's cancelled validation: the changed SMTP page loses focus to a box beside it and
        // the user answers Cancel in "The settings have changed. Do you want to save the changes?";
        // the page's validation routine then sends the page its click (user32 SendMessage) and ends,
        // and focus stays on the page.
        [Fact]
        public void CM16_SmtpPageLeftWithCancelStays()
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(800, 640) })
            {
                PageSMTP page = new PageSMTP { Dock = DockStyle.Fill };
                TextBox outside = new TextBox { Dock = DockStyle.Bottom };
                form.Controls.Add(page);
                form.Controls.Add(outside);
                form.Show();
                page.LoadData(configManager);
                TextEdit server = Field<TextEdit>(page, "txtSMTPServer");
                server.Focus();
                server.Text = "changed.example.test";

                string shown = null;
                using (Timer user = new Timer { Interval = 200 })
                {
                    user.Tick += (sender, e) =>
                    {
                        foreach (Form open in new ArrayList(Application.OpenForms))
                            if (open is CustomMessageBox)
                            {
                                shown = Texts(open);
                                open.Controls[0].Controls.OfType<PageButtons>().Single().GetButton(PageButton.Cancel).PerformClick();
                            }
                    };
                    user.Start();
                    outside.Focus();
                    MessagePump.Pump(1000);
                }

                Assert.Contains("The settings have changed. Do you want to save the changes?", shown);
                Assert.True(page.ContainsFocus, "focus stays on the page");
                Raise(page, "pageButtons1_ButtonClick", new ButtonEventArgs(PageButton.Cancel, null));
            }
        }

        private static T Model<T>(Control page)
        {
            return (T)page.GetType().GetProperty("PresentationModel", BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page, null);
        }

        // Runs the page's handler of one of its controls' events, as the control raises it.
        private static void Raise(Control page, string handler, EventArgs e)
        {
            page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, e });
        }

        // The page's Apply button. A message box the page shows (a failed save) is closed at once,
        // as a modal box would hold the run, and fails the test.
        private static void Apply(Control page)
        {
            string shown = null;
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += (sender, e) =>
                {
                    foreach (Form open in new ArrayList(Application.OpenForms))
                        if (open is CustomMessageBox) { shown = Texts(open); open.Close(); }
                };
                closer.Start();
                Raise(page, "pageButtons1_ButtonClick", new ButtonEventArgs(PageButton.Apply, null));
            }
            Assert.True(shown == null, "the page showed a message box: " + shown);
        }

        private static string Texts(Control control)
        {
            string text = control.Text;
            foreach (Control child in control.Controls) text += " " + Texts(child);
            return text;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.ConfigManager.Pages.GroupPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.ScheduleViewControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Actions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.StoredEntities;
using static Teldalia.Tests.Client.TestReflection;

namespace Teldalia.Tests.Client
{
    // The Config Manager's jobs CM12-CM18 through its presentation models, as its pages drive them
    // (LoadData/AddNew, the page's fields, IsSaveOK, Save). The Config Manager logs in to the
    // Media Control Server; its writes through DataService.rem stop at the licence check, so its
    // DataModel here stands on the server's own data store (the classes below that check), and
    // each test reads back what reached the database through a fresh store.
    [Collection("Client")]
    public class ConfigManagerPageTests
    {
        // One session for the class: logging in and loading the data model take most of a test's
        // time (the connection and store stay open until the test process ends).
        private static BRANELORConnection connection;
        private static PmodConfigManager configManager;

        public ConfigManagerPageTests(ClientServerFixture fixture)
        {
            if (configManager != null) return;
            SampleRows.Load(Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager.sql"),
                Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager-recording.sql"));
            connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(ClientApplicationType.ConfigManager);
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            configManager = new PmodConfigManager(new ConfigManagerTestContext { Connection = connection });
        }

        private static string Unique(string name)
        {
            return name + DateTime.Now.Ticks % 100000000;
        }

        [Fact]
        public void CM11_MailActionIsAddedToAMacro()
        {
            Macro macro = configManager.DataModel.Macros.FindByID(60);
            string to = Unique("operator") + "@teldalia.test";
            Exception error = null;
            using (PmodMacroAction model = new PmodMacroAction(configManager))
            {
                model.MessageRaised += (sender, e) => error = e.Messages[0].Exception;
                model.AddNew(macro);
                Assert.False(model.IsSaveOK());
                model.SelectedActionItem.ActionTypeID = (int)ActionTypeEnum.SendMail;
                ActionSendMail mail = new ActionSendMail();
                mail.To = to;
                mail.Title = "CM11";
                model.SelectedActionItem.SerializeBehavior(mail);
                model.EndNew();
            }
            Assert.Null(error);

            ActionItem stored = Stored<ActionItem>(a => a.MacroID == 60 && a.ActionBehaviorXml != null && a.ActionBehaviorXml.Contains(to));
            Assert.NotNull(stored);
            Assert.Equal((int)ActionTypeEnum.SendMail, stored.ActionTypeID);
        }

        // An alarm's new action of the type TriggerAlarm (offered to alarms) names a second alarm on
        // its page, PageActionMacros, which lists the alarms.
        [Fact]
        public void CM11_TriggerAlarmActionOfAnAlarmNamesASecondAlarm()
        {
            Alarm first = new Alarm { AlarmName = Unique("Quay alarm "), AlarmPriorityID = 1 };
            Alarm second = new Alarm { AlarmName = Unique("Pier alarm "), AlarmPriorityID = 1 };
            using (TransactionTask task = new TransactionTask(configManager.DataModel))
            {
                first.AlarmID = task.AddEntity(first);
                second.AlarmID = task.AddEntity(second);
                task.Commit();
            }
            ActionType trigger = configManager.DataModel.ActionTypes.FindByID((int)ActionTypeEnum.TriggerAlarm);
            using (PmodMacroAction model = new PmodMacroAction(configManager))
            using (PageActionMacros page = new PageActionMacros())
            {
                model.AddNew(configManager.DataModel.Alarms.FindByID(first.ID));
                Assert.Contains(trigger, model.ActionTypeViewList);
                model.SetActionType(trigger);
                page.LoadData(configManager, trigger, model.SelectedActionItem);
                LookUpEdit box = Field<LookUpEdit>(page, "cboMacros");
                box.EditValue = ((SortedBindingList<IMacro>)box.Properties.DataSource).FindByMethod(a => a.ID == second.ID);
                Assert.True(model.IsSaveOK());
                model.EndNew();
            }

            ActionItem stored = Stored<ActionItem>(a => a.ParentAlarmID == first.ID);
            Assert.Equal((int)ActionTypeEnum.TriggerAlarm, stored.ActionTypeID);
            Assert.Equal(second.ID, stored.AlarmID);
        }

        [Fact]
        public void CM12_CustomGroupIsAddedUnderItsParentAndAnEmptyNameIsRefused()
        {
            string name = Unique("Floor ");
            using (PmodCustomGroup model = new PmodCustomGroup(configManager))
            {
                List<ValidationError> errors = null;
                model.ValidationError += e => errors = e;

                model.AddNew(null, TeldaliaNodeType.CustomGroup);
                model.SelectedCustomGroup.Name = "  ";
                Assert.False(model.IsSaveOK());
                Assert.Equal("Name", errors[0].PropertyName);

                model.SelectedCustomGroup.Name = name;
                Assert.True(model.IsSaveOK());
                model.Save();
            }

            CustomGroup stored = Stored<CustomGroup>(g => g.Name == name);
            Assert.NotNull(stored);
            Assert.Equal(CustomGroupType.CustomGroup, stored.GroupType);
        }

        [Fact]
        public void CM13_UserIsAddedInARoleWithAHashedPassword()
        {
            Role role = configManager.DataModel.Roles.FindByMethod(r => r.Administrator);
            string name = Unique("op");
            using (PmodUser model = new PmodUser(configManager))
            {
                model.AddNew();
                model.SelectedUser.UserName = name;
                model.SelectedUser.Password = "secret1!";
                model.AddUserRole(role.ID);
                model.EndNew();
            }

            User stored = Stored<User>(u => u.UserName == name);
            Assert.NotNull(stored);
            Assert.Equal(Teldalia.Common.Generic.TeldaliaEncryption.GetMd5Hash("secret1!"), stored.Password);
            Assert.NotNull(Stored<UserRole>(ur => ur.UserID == stored.ID && ur.RoleID == role.ID));
        }

        [Fact]
        public void CM13_SystemPermissionTabOfARoleListsThePermissionsByName()
        {
            string name = Unique("Harbour masters ");
            using (PmodRole model = new PmodRole(configManager))
            {
                model.AddNew();
                model.SelectedRole.RoleName = name;
                model.EndNew();
            }
            Role role = configManager.DataModel.Roles.FindByMethod(r => r.RoleName == name);

            List<string> listed = new List<string>();
            using (PageSystemPermission page = new PageSystemPermission())
            {
                page.LoadData(configManager, role);
                foreach (var node in Field<TeldaliaTreeList>(page, "lstPermissions").Nodes)
                    listed.Add(node.GetDisplayText("PermissionName"));
            }

            Assert.Contains("Search", listed);
            Assert.Contains("View Alarms", listed);
        }

        [Fact]
        public void CM14_MessageGroupIsAddedWithItsUser()
        {
            string name = Unique("Night shift ");
            int userID = connection.User.ID;
            using (PmodMessageGroup model = new PmodMessageGroup(configManager))
            {
                model.AddNew();
                model.SelectedMessageGroup.Description = name;
                model.AddUserToMessageGroup(userID);
                Assert.True(model.IsSaveOK());
                model.EndNew();
            }

            MessageSendGroup stored = Stored<MessageSendGroup>(g => g.Description == name);
            Assert.NotNull(stored);
            Assert.NotNull(Stored<SendGroupAssignment>(a => a.MessageSendGroupID == stored.ID && a.UserID == userID));
        }

        // CM14: a stored group loaded for editing: a new description tells the page of the change,
        // leaves the data model's group as it was and is stored by Save.
        [Fact]
        public void CM14_MessageGroupIsEditedOnItsCopyUntilSaved()
        {
            string name = Unique("Day shift ");
            using (PmodMessageGroup model = new PmodMessageGroup(configManager))
            {
                model.AddNew();
                model.SelectedMessageGroup.Description = name;
                model.EndNew();
            }
            MessageSendGroup listed = Assert.Single(configManager.DataModel.MessageSendGroups, g => g.Description == name);

            string renamed = name + " late";
            bool changed = false;
            using (PmodMessageGroup model = new PmodMessageGroup(configManager))
            {
                model.EditableDataChanged += (sender, e) => changed = true;
                model.LoadData(listed);
                model.SelectedMessageGroup.Description = renamed;
                Assert.True(changed, "the change notice");
                Assert.Equal(name, listed.Description);
                model.SaveChanges();
            }
            Assert.Equal(listed.ID, Stored<MessageSendGroup>(g => g.Description == renamed).ID);
        }

        [Fact]
        public void CM14_EmergencyGroupIsAddedWithItsAgent()
        {
            string group = Unique("Breakwater patrol ");
            string agent = Unique("Pier agent ");
            using (PmodEmergencyGroup groupModel = new PmodEmergencyGroup(configManager))
            using (PmodEmergencyAgent agentModel = new PmodEmergencyAgent(configManager))
            {
                groupModel.AddNew();
                groupModel.SelectedEmergencyGroup.Description = group;
                Assert.True(groupModel.IsSaveOK());
                groupModel.EndNew();

                agentModel.AddNew();
                agentModel.SelectedEmergencyAgent.Description = agent;
                agentModel.SelectedEmergencyAgent.Address = "127.0.0.57";
                agentModel.AssignHostToGroup(groupModel.SelectedEmergencyGroup);
                Assert.True(agentModel.IsSaveOK());
                agentModel.EndNew();
            }

            EmergencyGroup storedGroup = Stored<EmergencyGroup>(g => g.Description == group);
            EmergencyAgent storedAgent = Stored<EmergencyAgent>(a => a.Description == agent);
            Assert.NotNull(Stored<EmergencyGroupAgent>(l => l.EmergencyGroupID == storedGroup.ID && l.EmergencyAgentID == storedAgent.ID));
            Assert.Equal(storedGroup.ID, Assert.Single(configManager.DataModel.EmergencyGroups, g => g.Description == group).ID);
        }

        // A pending link unassigned before saving leaves a gap in the temporary IDs; the next
        // link must not take the ID another pending link still holds.
        [Fact]
        public void CM14_AgentIsAssignedAgainAfterAPendingGroupIsUnassigned()
        {
            string agent = Unique("Quay agent ");
            List<EmergencyGroup> groups = new List<EmergencyGroup>();
            using (PmodEmergencyGroup groupModel = new PmodEmergencyGroup(configManager))
            using (PmodEmergencyAgent agentModel = new PmodEmergencyAgent(configManager))
            {
                for (int i = 0; i < 3; i++)
                {
                    groupModel.AddNew();
                    groupModel.SelectedEmergencyGroup.Description = Unique("Quay group " + i + " ");
                    groupModel.EndNew();
                    groups.Add(groupModel.SelectedEmergencyGroup);
                }

                agentModel.AddNew();
                agentModel.SelectedEmergencyAgent.Description = agent;
                agentModel.SelectedEmergencyAgent.Address = "127.0.0.58";
                agentModel.AssignHostToGroup(groups[0]);
                agentModel.AssignHostToGroup(groups[1]);
                agentModel.UnassignHostFromGroup(groups[0]);
                agentModel.AssignHostToGroup(groups[2]);
                Assert.True(agentModel.IsSaveOK());
                agentModel.EndNew();
            }

            EmergencyAgent storedAgent = Stored<EmergencyAgent>(a => a.Description == agent);
            Assert.Null(Stored<EmergencyGroupAgent>(l => l.EmergencyGroupID == groups[0].ID && l.EmergencyAgentID == storedAgent.ID));
            Assert.NotNull(Stored<EmergencyGroupAgent>(l => l.EmergencyGroupID == groups[1].ID && l.EmergencyAgentID == storedAgent.ID));
            Assert.NotNull(Stored<EmergencyGroupAgent>(l => l.EmergencyGroupID == groups[2].ID && l.EmergencyAgentID == storedAgent.ID));
        }

        [Fact]
        public void CM15_WeeklyAndPatternSchedulesAreSaved()
        {
            string weekly = Unique("Office hours ");
            string pattern = Unique("Month start ");
            using (PmodSchedule model = new PmodSchedule(configManager))
            {
                model.AddNew(new PmodSchedule.AddNewArgs(TeldaliaNodeType.Schedule));
                Assert.False(model.IsSaveOK());
                model.SelectedSchedule.ScheduleName = weekly;
                model.UpdateTimeCoverages(new List<ScheduleData>() { new ScheduleData(WeekdayEnum.Monday, new DateTime(2000, 1, 1, 8, 0, 0), new DateTime(2000, 1, 1, 12, 0, 0), false) });
                Assert.True(model.IsSaveOK());
                model.EndNew();

                model.AddNew(new PmodSchedule.AddNewArgs(TeldaliaNodeType.Schedule, null, true));
                model.SelectedSchedule.ScheduleName = pattern;
                model.ChangeRecurrencePattern(Recurrence.Monthly);
                model.ChangeDateCoveragePeriod(DateCoverageValue.DayOfMonth);
                model.EndNew();
            }

            Schedule storedWeekly = Stored<Schedule>(sc => sc.ScheduleName == weekly);
            TimeCoverage monday = Stored<TimeCoverage>(tc => tc.ScheduleID == storedWeekly.ID);
            Assert.Equal(8, monday.TimeFrom.Hour);
            Assert.Equal(WeekdayEnum.Monday, Stored<WeekCoverage>(wc => wc.WeekCoverageID == monday.WeekCoverageID).Weekday);
            Schedule storedPattern = Stored<Schedule>(sc => sc.ScheduleName == pattern);
            Assert.True(storedPattern.IsAdvanced);
            Assert.Equal(Recurrence.Monthly, storedPattern.RecurrencePattern);
        }

        // An advanced schedule's periods (time coverages with no weekday) are drawn again on the
        // advanced page's grid when it is opened, so a click that lengthens one keeps the others.
        [Fact]
        public void CM15_AdvancedPeriodsSurviveAChangeOfOne()
        {
            string name = Unique("Night rounds ");
            using (PmodSchedule model = new PmodSchedule(configManager))
            {
                model.AddNew(new PmodSchedule.AddNewArgs(TeldaliaNodeType.Schedule, null, true));
                model.SelectedSchedule.ScheduleName = name;
                model.UpdateTimeCoverages(new List<ScheduleData>() { Period(1, 2), Period(9, 11), Period(20, 22) });
                model.EndNew();
            }

            using (PmodSchedule model = new PmodSchedule(configManager))
            using (PageScheduleAdvanced page = new PageScheduleAdvanced())
            {
                model.Load(configManager.DataModel.Schedules.FindByMethod(sc => sc.ScheduleName == name));
                page.LoadData(model);
                ScheduleViewControl grid = Field<ScheduleViewControl>(page, "scheduleView");
                // Monday's 11:00-11:15 cell (the 45th of 96) clicked: 09:00-11:00 becomes 09:00-11:15.
                int x = grid.RowHeaderWidth + (int)(44.5 * (grid.Width - grid.RowHeaderWidth) / 96);
                int y = grid.ColHeaderHeight + (int)(1.5 * (grid.Height - grid.ColHeaderHeight) / 7);
                foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
                model.SaveChanges();
            }

            int id = Stored<Schedule>(sc => sc.ScheduleName == name).ID;
            Assert.NotNull(Stored<TimeCoverage>(tc => tc.ScheduleID == id && tc.TimeFrom.Hour == 1 && tc.TimeTo.Hour == 2));
            Assert.NotNull(Stored<TimeCoverage>(tc => tc.ScheduleID == id && tc.TimeFrom.Hour == 9 && tc.TimeTo.TimeOfDay == new TimeSpan(11, 15, 0)));
            Assert.NotNull(Stored<TimeCoverage>(tc => tc.ScheduleID == id && tc.TimeFrom.Hour == 20 && tc.TimeTo.Hour == 22));
        }

        // PageSchedule on a stored advanced weekly schedule: a weekday ticked on the weekly page,
        // then Standard chosen (each period is repeated for each weekday) and Apply. Each stored
        // period is linked to a stored weekday of the schedule.
        [Fact]
        public void CM15_AdvancedScheduleTurnedStandardLinksItsPeriodsToItsWeekdays()
        {
            string name = Unique("Weekend rounds ");
            using (PmodSchedule model = new PmodSchedule(configManager))
            {
                model.AddNew(new PmodSchedule.AddNewArgs(TeldaliaNodeType.Schedule, null, true));
                model.SelectedSchedule.ScheduleName = name;
                model.AddWeekCoverage(WeekdayEnum.Saturday);
                model.UpdateTimeCoverages(new List<ScheduleData>() { Period(6, 8) });
                model.EndNew();
            }

            using (PmodSchedule model = new PmodSchedule(configManager))
            {
                model.Load(configManager.DataModel.Schedules.FindByMethod(sc => sc.ScheduleName == name));
                model.AddWeekCoverage(WeekdayEnum.Sunday);
                model.ChangeScheduleSetup(false);
                model.SaveChanges();
            }

            int id = Stored<Schedule>(sc => sc.ScheduleName == name).ID;
            List<WeekdayEnum> weekdays = new List<WeekdayEnum>();
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                foreach (TimeCoverage period in store.GetEntityList<TimeCoverage>())
                    if (period.ScheduleID == id)
                    {
                        WeekCoverage weekday = store.FindEntityByID<WeekCoverage>(period.WeekCoverageID);
                        Assert.True(weekday != null && weekday.ScheduleID == id, "a period linked to no weekday of the schedule");
                        weekdays.Add(weekday.Weekday);
                    }
            weekdays.Sort();
            Assert.Equal(new[] { WeekdayEnum.Sunday, WeekdayEnum.Saturday }, weekdays.ToArray());
        }

        private static ScheduleData Period(int from, int to)
        {
            return new ScheduleData(WeekdayEnum.Monday, DateTime.MinValue.AddHours(from), DateTime.MinValue.AddHours(to), false);
        }

        [Fact]
        public void CM15_ScheduleGroupPageListsTheSchedules()
        {
            using (Panel container = new Panel())
            using (PageScheduleGroup page = new PageScheduleGroup())
            {
                page.LoadData(configManager, container, ConfigManagerNavGroup.Schedule);
                Assert.NotNull(Field<TeldaliaTreeList>(page, "lstSchedule").FindNodeByData(configManager.DataModel.Schedules.FindByID(1)));
            }
        }

        // An edit command for a template schedule focuses it in the template tree, which lists the
        // templates.
        [Fact]
        public void CM15_EditCommandOfATemplateScheduleFocusesItInTheTemplateTree()
        {
            Schedule template;
            using (PmodSchedule schedules = new PmodSchedule(configManager))
            {
                schedules.AddNew(new PmodSchedule.AddNewArgs(TeldaliaNodeType.TemplateSchedule));
                schedules.SelectedSchedule.ScheduleName = Unique("Template ");
                schedules.EndNew();
                template = configManager.DataModel.Schedules.FindByID(schedules.SelectedSchedule.ID);
            }
            using (Panel container = new Panel())
            using (PageScheduleGroup page = new PageScheduleGroup())
            {
                page.LoadData(configManager, container, ConfigManagerNavGroup.Schedule);
                typeof(PageScheduleGroup).GetMethod("PresentationModel_CommandExecuted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(page, new object[] { null, new CommandEventArgs(CommandEnum.EditEntity, new EditEntityCommandArgs(template)) });
                Assert.True(template == Field<TeldaliaTreeList>(page, "lstTemplateSchedule").FocusedDataRecord, "the template is not focused in the template tree");
            }
        }

        [Fact]
        public void CM16_SmtpSettingIsSavedToTheSystemSettings()
        {
            string host = Unique("mail") + ".example.test";
            using (PmodSMTP model = new PmodSMTP(configManager))
            {
                model.LoadData();
                model.SelectedSmtpInfo.Host = host;
                model.SelectedSmtpInfo.Port = 2525;
                Assert.True(model.IsSaveOK());
                model.SaveChanges();
            }

            Assert.NotNull(Stored<SystemSetting>(ss => ss.Value == host));
        }

        [Fact]
        public void CM17_ImageMapIsAddedWithACameraOnIt()
        {
            string name = Unique("Ground floor ");
            Device camera = configManager.DataModel.Devices.FindByID(2);
            using (PmodImageMap model = new PmodImageMap(configManager))
            {
                model.AddNew(TeldaliaNodeType.ImageMap);
                Assert.False(model.IsSaveOK());
                model.SelectedMap.MapName = name;
                model.AddMarker(120, 80, camera, 0);
                Assert.True(model.IsSaveOK());
                model.EndNew();
            }

            Map stored = Stored<Map>(m => m.MapName == name);
            Assert.Equal(MapTypeEnum.ImageMap, stored.MapTypeEnum);
            Marker marker = Stored<Marker>(m => m.MapID == stored.ID);
            Assert.Equal(camera.ID, marker.DeviceID);
            Assert.Equal(120, marker.PointX);

            // Renamed and applied, the map shows its new name in the map tree of PageMapGroup.
            string renamed = Unique("First floor ");
            using (Panel container = new Panel())
            using (PageMapGroup page = new PageMapGroup())
            using (PmodImageMap model = new PmodImageMap(configManager))
            {
                page.LoadData(configManager, container, ConfigManagerNavGroup.MapSettings);
                model.Load(configManager.DataModel.Maps.FindByID(stored.ID));
                model.SelectedMap.MapName = renamed;
                model.SaveChanges();
                TreeListNode node = Field<TeldaliaTreeList>(page, "lstMap").FindNodeByData(configManager.DataModel.Maps.FindByID(stored.ID));
                Assert.Equal(renamed, node.Text);
            }
        }

        [Fact]
        public void CM17_NaverMapIsAddedWithACameraAtItsPlace()
        {
            string name = Unique("Street ");
            Device camera = configManager.DataModel.Devices.FindByID(2);
            using (PmodNaverMap model = new PmodNaverMap(configManager))
            {
                model.AddNew(TeldaliaNodeType.NaverMap);
                model.SelectedMap.MapName = name;
                model.SetCenterLatLon(37.5665, 126.978);
                Marker marker = new Marker();
                marker.DeviceID = camera.ID;
                marker.Latitude = 37.5667;
                marker.Longitude = 126.9781;
                model.AddMarker(marker);
                model.EndNew();
            }

            Map stored = Stored<Map>(m => m.MapName == name);
            Assert.Equal(MapTypeEnum.NaverMap, stored.MapTypeEnum);
            Assert.Equal(37.5665, stored.CenterLat, 4);
            Marker storedMarker = Stored<Marker>(m => m.MapID == stored.ID);
            Assert.Equal(camera.ID, storedMarker.DeviceID);
            Assert.Equal(126.9781, storedMarker.Longitude, 4);
        }

        [Fact]
        public void CM18_ExemptVehicleIsSavedAndAnEmptyNumberIsRefused()
        {
            string number = Unique("12GA");
            using (PmodExceptionVehicles model = new PmodExceptionVehicles(configManager))
            {
                ExceptionVehicle empty = new ExceptionVehicle();
                Assert.False(model.IsSaveOK(empty));

                ExceptionVehicle vehicle = new ExceptionVehicle();
                vehicle.RegistrationNumber = number;
                Assert.True(model.IsSaveOK(vehicle));
                model.ExceptionVehicles.Add(vehicle);
                model.SaveChanges();
            }

            ExceptionVehicle stored = Stored<ExceptionVehicle>(v => v.RegistrationNumber == number);
            Assert.NotNull(stored);
            Assert.NotEqual(DateTime.MinValue, stored.RegistrationDateTime);
        }

        // Modify on the exempt-vehicle page is delete-then-add: a vehicle renamed to a number that
        // the list holds already is refused as a duplicate (the box is closed), and the vehicle
        // stays in the list.
        [Fact]
        public void CM18_ExemptVehicleRenamedToAListedNumberStays()
        {
            ExceptionVehicle first = new ExceptionVehicle { RegistrationNumber = Unique("34NA") };
            ExceptionVehicle second = new ExceptionVehicle { RegistrationNumber = Unique("56DA") };
            using (Form form = new Form())
            {
                PageExceptionVehicles page = new PageExceptionVehicles { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                page.LoadData(configManager);
                PmodExceptionVehicles model = Field<PmodExceptionVehicles>(page, "pmodExceptionVehicles");
                model.ExceptionVehicles.Add(first);
                model.ExceptionVehicles.Add(second);
                TeldaliaTreeList list = Field<TeldaliaTreeList>(page, "lstExceptionVehicle");
                list.FocusedNode = list.FindNodeByData(first);
                Field<TextEdit>(page, "textEditVehicleNumber").Text = second.RegistrationNumber;

                using (Timer closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (sender, e) =>
                    {
                        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                            if (Application.OpenForms[i] is Teldalia.Client.Shared.Forms.CustomMessageBox) Application.OpenForms[i].Close();
                    };
                    closer.Start();
                    typeof(PageExceptionVehicles).GetMethod("btnModify_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
                }

                Assert.Contains(first, model.ExceptionVehicles);
                model.CancelChanges();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.RemoteClient;
using Teldalia.Client.RemoteClient.ClientOptions;
using Teldalia.Client.Search;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.ResourceControl;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Forms.ReportMessage;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Actions;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The Remote Client's jobs below its licence check (RC3-RC6), in its main window as the start
    // test opens it (RemoteClientStartTests: the same application domain, the same steps), with
    // the Search module as the active module; the user's clicks go to the window's ribbon items.
    [Collection("Client")]
    public class RemoteClientJobsTests
    {
        private readonly ClientServerFixture fixture;

        public RemoteClientJobsTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // RC3: the main window's layout, stretching and full-screen commands reach the active
        // module: the Search module's status page shows a 2x2 layout and stretches its tiles, and
        // its panel goes full screen and comes back when that window closes.
        [Fact]
        public void RibbonCommandsDriveTheActiveModule()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            Assert.Equal(new[] { "layout 4", "stretching True", "full screen FullScreen", "back RemoteClientMainForm" }, jobs.DriveActiveModule());
        }

        // RC4: the resource monitor item shows this program's CPU use, refreshed by its timer; the
        // critical system view lists the servers not connected and the cameras not running, from
        // the session's data (here the sample's storage server, whose server is not started).
        [Fact]
        public void ResourceMonitorAndCriticalSystemViewShowTheirData()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            string[] result = jobs.ShowResourcesAndCriticalView();

            Assert.Equal("resources shown", result[0]);
            Assert.Matches("^.*[0-9]+%$", result[1]);
            Assert.Equal(result[2], result[3]);
            Assert.Contains("critical server", result);
        }

        // RC4: the options item opens the client options, whose alarm page first sets the user's
        // unset auto-close time (5 s) in the user's settings on the Media Control Server: its
        // writes stay behind the licence check, so the refusal comes back and nothing is stored.
        // Below the check, Beep clicked where the alarm page shows it and OK store the user's
        // PlayBeepOption.
        [Fact]
        public void ClientOptionsReachTheServerWhichRefusesThemWithoutLicence()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            Assert.Equal(new[] { "refused LicenseException" }, jobs.ChangeOptions());
            using (BRANELORConnection other = fixture.Connect(ClientApplicationType.ConfigManager))
                Assert.False(other.Data.GetEntityList<UserSetting>().Any(s => s.UserID == other.User.ID && s.Attribute.Contains("AutoCloseSecond")), "auto-close time stored");

            // below the check (the session's data on the server's own store) the form that the
            // item opens (ClientOptionForm.Execute) opens, and its OSD button shows the OSD page
            BRANELORConnection connection = ConnectBelowLicence();
            string page = null;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 500 };
            user.Tick += delegate
            {
                ClientOptionForm form = Application.OpenForms.OfType<ClientOptionForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                user.Stop();
                Field<SimpleButton>(form, "btnOSD").PerformClick();
                page = Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage.Name;
                // the user's click lands on the control shown at the middle of Beep
                Field<SimpleButton>(form, "btnAlarm").PerformClick();
                Control beep = Field<Control>(Field<PageAlarmOption>(form, "pageAlarmOption1"), "m_checkBeep");
                Control shown = form;
                Point at = form.PointToClient(beep.PointToScreen(new Point(beep.Width / 2, beep.Height / 2)));
                for (Control child; (child = shown.GetChildAtPoint(at, GetChildAtPointSkip.Invisible)) != null; shown = child)
                    at = child.PointToClient(shown.PointToScreen(at));
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shown, new object[] { EventArgs.Empty });
                Field<PageButtons>(form, "pageButtons2").GetButton(PageButton.OK).PerformClick();
            };
            user.Start();
            ClientOptionForm.Execute(connection, "");
            user.Dispose();
            Assert.Equal("xtraTabOSD", page);
            Assert.NotNull(StoredEntities.Stored<UserSetting>(s => s.UserID == connection.User.ID
                && s.Attribute == "ClientOption.PlayBeepOption" && s.Value == "True"));
            // the settings the pages stored as they loaded are taken back, so that the form
            // without licence meets them unset again
            DeleteUserSettings(connection);
        }

        // RC4: a font picked in the OSD page's font popup (a double-click on it) shows in the
        // font box and is the user's stored OSD font after OK (below the licence check, as above).
        [Fact]
        public void OsdFontPickedInThePopupIsStored()
        {
            BRANELORConnection connection = ConnectBelowLicence();
            string font = null, shown = null;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 500 };
            user.Tick += delegate
            {
                ClientOptionForm form = Application.OpenForms.OfType<ClientOptionForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                user.Stop();
                Field<SimpleButton>(form, "btnOSD").PerformClick();
                PageDisplayOption page = Field<PageDisplayOption>(form, "pageDisplayOption1");
                PopupContainerEdit box = Field<PopupContainerEdit>(page, "popupContainerFont");
                ImageListBoxControl fonts = Field<ImageListBoxControl>(page, "ilbFont");
                box.ShowPopup();
                fonts.SelectedIndex = fonts.SelectedIndex == 0 ? 1 : 0;
                font = fonts.GetItemValue(fonts.SelectedIndex).ToString();
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fonts, new object[] { EventArgs.Empty });
                shown = box.Text;
                Field<PageButtons>(form, "pageButtons2").GetButton(PageButton.OK).PerformClick();
            };
            user.Start();
            ClientOptionForm.Execute(connection, "");
            user.Dispose();
            Assert.StartsWith(font, shown);
            Assert.NotNull(StoredEntities.Stored<UserSetting>(s => s.UserID == connection.User.ID && s.Attribute.Contains("OSDFontNameOption") && s.Value == font));
            DeleteUserSettings(connection);
        }

        // RC4: the camera name colour ticked on the OSD page leaves the recording-mode OSD
        // option as it was (below the licence check, as above).
        [Fact]
        public void CameraNameColourLeavesTheRecordingModeOsdOption()
        {
            BRANELORConnection connection = ConnectBelowLicence();
            bool before = connection.Data.UserSettings.ShowRecordingModeOption, after = !before;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 500 };
            user.Tick += delegate
            {
                ClientOptionForm form = Application.OpenForms.OfType<ClientOptionForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                user.Stop();
                Field<SimpleButton>(form, "btnOSD").PerformClick();
                CheckEdit box = Field<CheckEdit>(Field<PageDisplayOption>(form, "pageDisplayOption1"), "m_chkUseCameraNameColor");
                box.Checked = !box.Checked;
                after = connection.Data.UserSettings.ShowRecordingModeOption;
                box.Checked = !box.Checked;
                Field<PageButtons>(form, "pageButtons2").GetButton(PageButton.OK).PerformClick();
            };
            user.Start();
            ClientOptionForm.Execute(connection, "");
            user.Dispose();
            DeleteUserSettings(connection);
            Assert.Equal(before, after);
        }

        // RC4: OK on the user page with a password the options refuse (too short) shows why and
        // leaves the options open, unsaved (below the licence check, as above).
        [Fact]
        public void RefusedPasswordKeepsTheOptionsOpenOnOk()
        {
            BRANELORConnection connection = ConnectBelowLicence();
            DialogResult afterOk = DialogResult.Abort;
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 300 };
            boxes.Tick += delegate
            {
                foreach (CustomMessageBox box in Application.OpenForms.OfType<CustomMessageBox>().Where(f => f.Visible).ToList())
                    box.Close();
            };
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 500 };
            user.Tick += delegate
            {
                ClientOptionForm form = Application.OpenForms.OfType<ClientOptionForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                user.Stop();
                Field<SimpleButton>(form, "btnUser").PerformClick();
                Pump(1000);
                Field<TextEdit>(Field<PageUserOption>(form, "pageUserOption1"), "m_txtPassword").Text = "abc";
                Pump(300);
                Field<PageButtons>(form, "pageButtons2").GetButton(PageButton.OK).PerformClick();
                afterOk = form.DialogResult;
                form.Close();
            };
            boxes.Start();
            user.Start();
            ClientOptionForm.Execute(connection, "");
            user.Dispose();
            boxes.Dispose();
            DeleteUserSettings(connection);
            Assert.Equal(DialogResult.None, afterOk);
        }

        // RC4: a colour picked in the resource strip's Option popup is stored on OK in the user's
        // local settings with the unset ones; after a restart (a new session and main window) the
        // popup opens again with the stored colours, and a second colour picked there is stored too.
        [Fact]
        public void ResourceOptionColoursAreStoredAndThePopupOpensAgain()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();
            int cpu = Color.FromArgb(255, 200, 40, 40).ToArgb(), memory = Color.FromArgb(255, 40, 120, 220).ToArgb();
            jobs.UnsetResourceColours();
            try
            {
                Assert.Equal(new[] { "stored", "cpu " + cpu, "memory Empty", "cpu warning Empty" }, jobs.PickResourceColour("m_colorEditCpuNormal", cpu));
                Assert.Equal(new[] { "stored", "cpu " + cpu, "memory " + memory, "cpu warning Empty" }, jobs.PickResourceColour("m_colorEditMemNormal", memory));
            }
            finally
            {
                jobs.UnsetResourceColours();
            }
        }

        // RC4: a camera name colour picked in the colour dialog (a colour of no name) reads back
        // as that colour when the camera's OSD colour is shown again.
        [Fact]
        public void CameraNameColourPickedInTheDialogReadsBack()
        {
            Color picked = Color.FromArgb(255, 16, 32, 48);
            DeviceOSDColorSettingData data = new DeviceOSDColorSettingData { CameraNameColor = picked.Name };
            Assert.Equal(picked.ToArgb(), data.GetCameraNameColor.ToArgb());
        }

        // A session whose data stands on the server's own store, below the licence check of its writes.
        private BRANELORConnection ConnectBelowLicence()
        {
            BRANELORConnection connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(typeof(RemoteClientSettings));
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            return connection;
        }

        private static void DeleteUserSettings(BRANELORConnection connection)
        {
            foreach (UserSetting setting in connection.Data.GetEntityList<UserSetting>().Where(s => s.UserID == connection.User.ID).ToList())
                connection.Data.DeleteEntity<UserSetting>(setting.UserSettingID);
        }

        // RC3: the clip export item over the Search module's tile starts the Export Monitor and
        // opens the export form on the tile's camera and the ten seconds from the search time,
        // whose format checks are a choice of one (Exe ticked after Avi unticks it); its OK sends the task for that camera and range to the monitor, which queues it; the
        // export settings it then stores are refused by the server without licence.
        [Fact]
        public void ClipExportReachesTheExportMonitorWithTheCameraAndRange()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            Assert.Equal(new[] { "form OK", "exe True, avi False", "sent camera 2 from 0 s for 10 s", "settings refused LicenseException", "queued True" }, jobs.ExportClip());
        }

        // RC5: the Config Manager, Export Monitor and System Event Monitor items start the
        // programs beside this one with the session's user and server (ClientContextBase
        // .ExecuteClient), which then brings the program to the front and ends without an exception.
        [Fact]
        public void ProgramItemsLaunchTheProgramsWithTheSession()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            string session = "/username:" + McsServerFixture.AdminName + " /userpassword:" + McsServerFixture.PasswordHash("")
                + " /mcsaddress:" + McsServerFixture.Host + " /mcsport:" + McsServerFixture.Port;
            Assert.Equal(new[] { "ConfigManager.exe " + session, "ExportMonitor.exe " + session, "SystemEventMonitor.exe " + session }, jobs.LaunchPrograms());
        }

        // RC6: the log-off item closes the main window and asks the application to start again at
        // its login (ClientApplicationBase starts a new session when its context ends).
        [Fact]
        public void LogOffClosesTheMainWindowAndAsksForTheLoginAgain()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            Assert.Equal(new[] { "logged off True", "windows 0", "main window closed True", "restart True" }, jobs.LogOff());
        }

        // RC6: messages sent through the Media Control Server (its event service dispatches
        // send-message actions to the send groups of remote-client.sql: 71 of another user, then 70 of admin)
        // reach the session's action handler; the main window's message item opens the message
        // window, which lists admin's message only.
        [Fact]
        public void MessageShowsOnlyForTheUsersSendGroup()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            Assert.Equal(new[] { "RC6 for admin" }, jobs.ReceiveMessages());
        }

        // RC6: a Pelco-D joystick on the serial port set in the client's options: a frame of
        // camera 1 panning right, as the device sends it to the port, becomes the camera's number
        // and a PTZ move to the right for the active module; its release frame, a stop.
        [Fact]
        public void PelcoJoystickFramesBecomeKeyboardCommands()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            Assert.Equal(new[] { "NumberInput 1", "PtzMove Right,0", "NumberInput 1", "Stop " }, jobs.Joystick());
        }

        // RC6: a user whose password rule ends in two days, with its message three days ahead,
        // is told so by the main window's password check (five seconds after it shows) in a
        // message above it.
        [Fact]
        public void PasswordExpiryIsAnnouncedAheadOfItsDate()
        {
            RemoteClientJobs jobs = RemoteClientProgram.InDomain<RemoteClientJobs>();

            string[] result = jobs.PasswordExpiry();

            Assert.Equal(new[] { "ErrorForm above the main window", "expiry date shown True" }, result);
        }
    }

    public class RemoteClientJobs : MarshalByRefObject
    {
        // The command lines of the running processes, by process id.
        private static Dictionary<int, string> CommandLines()
        {
            Dictionary<int, string> lines = new Dictionary<int, string>();
            foreach (string folder in Directory.GetDirectories("/proc"))
            {
                int id;
                if (!int.TryParse(Path.GetFileName(folder), out id))
                    continue;
                try
                {
                    lines[id] = File.ReadAllText(Path.Combine(folder, "cmdline")).Replace('\0', ' ').Trim();
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return lines;
        }

        // A click on a ribbon item, as its link raises it.
        private static void Click(BarItem item)
        {
            typeof(BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { null });
            Pump(300);
        }

        private static string[] WithMainForm(Func<RemoteClientMainForm, PmodRemoteClient, List<string>> job)
        {
            BRANELORConnection connection;
            RemoteClientMainForm mainForm = RemoteClientProgram.OpenMainForm("/startmodule:Search", out connection);
            try
            {
                return job(mainForm, (PmodRemoteClient)((IMainForm)mainForm).MainFormModel).ToArray();
            }
            finally
            {
                mainForm.Close();
                Pump(300);
                connection.Dispose();
            }
        }

        public string[] DriveActiveModule()
        {
            return WithMainForm((mainForm, model) =>
            {
                SearchModule module = (SearchModule)model.ActiveModule;
                PmodSearch search = (PmodSearch)module.ModulePresentationModel;
                DisplayControl view = (DisplayControl)search.ActiveSearchPage.DisplayControl;
                List<string> result = new List<string>();

                // the layout item's call below its title update, which reads the licence's capacity
                model.UpdateLayoutForLiveView(LayoutEnum.Layout2x2);
                Pump(300);
                result.Add("layout " + view.Layout.ActualTileCount);

                bool stretching = view.AllowStretching;
                Click(Field<BarItem>(mainForm, "iAllowStretching"));
                result.Add("stretching " + (view.AllowStretching != stretching));

                Click(Field<BarItem>(mainForm, "iFullScreen"));
                Control panel = Field<Control>(module, "panSearchModule");
                Form fullScreen = panel.FindForm();
                result.Add("full screen " + fullScreen.GetType().Name);
                fullScreen.Close();
                Pump(300);
                result.Add("back " + panel.FindForm().GetType().Name);
                return result;
            });
        }

        public string[] ShowResourcesAndCriticalView()
        {
            return WithMainForm((mainForm, model) =>
            {
                List<string> result = new List<string>();
                Control resources = Field<Control>(mainForm, "pageResourceView1");
                Click(Field<BarItem>(mainForm, "iShowResourse"));
                result.Add(resources.Visible ? "resources shown" : "resources hidden");
                Pump(2000);
                result.Add(Field<Label>(resources, "labelCPU").Text);

                Click(Field<BarItem>(mainForm, "iCriticalSystemView"));
                DataGridView list = Field<DataGridView>(Field<Control>(mainForm, "pageCriticalView"), "grid");
                int critical = model.Connection.Data.GetEntityList<Server>().Count(server => !server.IsConnected)
                    + model.Connection.Data.GetEntityList<Camera>().Count(camera => camera.CameraStatus != ConnectionStatus.OK);
                result.Add(critical + " critical");
                result.Add(list.Rows.Count + " critical");
                foreach (DataGridViewRow row in list.Rows)
                    result.Add("critical " + Convert.ToString(row.Cells[0].Value).ToLowerInvariant());
                return result;
            });
        }

        public string[] LaunchPrograms()
        {
            return WithMainForm((mainForm, model) =>
            {
                List<string> result = new List<string>();
                string[][] items = { new[] { "iConfigManager", "ConfigManager.exe" }, new[] { "iExportMonitor", "ExportMonitor.exe" },
                    new[] { "iSystemEventMonitor", "SystemEventMonitor.exe" } };
                foreach (string[] item in items)
                {
                    Dictionary<int, string> before = CommandLines();
                    Click(Field<BarItem>(mainForm, item[0]));
                    // The program may take a moment to appear among the processes.
                    Dictionary<int, string> now = CommandLines();
                    for (int i = 0; i < 50 && !now.Any(p => !before.ContainsKey(p.Key) && p.Value.Contains(item[1] + " ")); i++)
                    {
                        Thread.Sleep(100);
                        now = CommandLines();
                    }
                    foreach (KeyValuePair<int, string> started in now)
                    {
                        int at = started.Value.IndexOf(item[1] + " ");
                        if (before.ContainsKey(started.Key) || at < 0)
                            continue;
                        result.Add(started.Value.Substring(at));
                        try
                        {
                            using (Process program = Process.GetProcessById(started.Key))
                            {
                                program.Kill();
                                program.WaitForExit(10000);
                            }
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
                return result;
            });
        }

        public string[] LogOff()
        {
            BRANELORConnection connection;
            RemoteClientMainForm mainForm = RemoteClientProgram.OpenMainForm("/startmodule:Search", out connection);
            try
            {
                PmodRemoteClient model = (PmodRemoteClient)((IMainForm)mainForm).MainFormModel;
                ClientContextBase context = (ClientContextBase)model.Context;
                Click(Field<BarItem>(mainForm, "iLogOff"));
                Pump(1000);
                return new[] { "logged off " + model.IsLogOff, "windows " + context.MainWindows.Count, "main window closed " + mainForm.IsDisposed,
                    "restart " + context.ClientApplication.IsRestartRequested };
            }
            finally
            {
                if (!mainForm.IsDisposed)
                    mainForm.Close();
                connection.Dispose();
            }
        }

        public string[] Joystick()
        {
            return WithMainForm((mainForm, model) =>
            {
                RemoteClientContext context = (RemoteClientContext)model.Context;
                RemoteClientSettings settings = (RemoteClientSettings)model.DataModel.UserSettings;
                List<string> result = new List<string>();
                context.KeyboardCommandFired += (sender, e) =>
                {
                    lock (result)
                        result.Add(e.Command + " " + string.Join(",", e.Params));
                };
                // no port name: the port stays closed, and the device's bytes are raised as its
                // data event raises them
                settings.UseJoystick = true;
                settings.Protocol = JoystickProtocol.JoystickProtocolType.Pelco_D.ToString();
                settings.Comport = string.Empty;
                settings.BaudRate = "9600";
                context.StartKeyboardHandler();
                try
                {
                    SerialComPort port = Field<SerialComPort>(context, "comPort");
                    FieldInfo received = typeof(SerialComPort).GetField("Rx_Data_Receive", BindingFlags.NonPublic | BindingFlags.Instance);
                    SerialComPort.HandleEvent device = (SerialComPort.HandleEvent)received.GetValue(port);
                    device(7, new byte[] { 0xFF, 0x01, 0x00, (byte)JoystickProtocol.PelcoD.Pan.Right, 0x20, 0x00, 0x23 });
                    device(7, new byte[] { 0xFF, 0x01, 0x00, 0x00, 0x00, 0x00, 0x01 });
                }
                finally
                {
                    context.StopKeyboardHandler();
                    settings.UseJoystick = false;
                    settings.Protocol = string.Empty;
                }
                lock (result)
                    return new List<string>(result);
            });
        }

        public string[] ChangeOptions()
        {
            return WithMainForm((mainForm, model) =>
            {
                List<string> result = new List<string>();
                try
                {
                    Click(Field<BarItem>(mainForm, "iOption"));
                    result.Add("opened");
                }
                catch (TargetInvocationException e)
                {
                    result.Add("refused " + e.InnerException.GetType().Name);
                }
                return result;
            });
        }

        // The resource strip's Option item in the main window; in its popup the colour box takes
        // the colour (as its colour dialog gives it) and OK is clicked. The colours stored are read
        // back from the settings' file, as the next start reads them.
        public string[] PickResourceColour(string box, int argb)
        {
            return WithMainForm((mainForm, model) =>
            {
                List<string> result = new List<string> { "no popup" };
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 300 };
                user.Tick += delegate
                {
                    PopupForm popup = Application.OpenForms.OfType<PopupForm>().FirstOrDefault(f => f.Visible);
                    if (popup == null)
                        return;
                    user.Stop();
                    PageResourceOption page = Find<PageResourceOption>(popup);
                    Field<ColorEdit>(page, box).Color = Color.FromArgb(argb);
                    Field<PageButtons>(page, "pageButtons1").GetButton(PageButton.OK).PerformClick();
                    result[0] = "stored";
                };
                user.Start();
                try
                {
                    Field<ToolStripMenuItem>(Field<Control>(mainForm, "pageResourceView1"), "toolTipOption").PerformClick();
                }
                catch (ArgumentException e)
                {
                    result[0] = "threw " + e.Message;
                }
                user.Dispose();
                model.UserSettings.CancelLocalSettings();
                result.Add("cpu " + (model.UserSettings.CPUNormalColor.IsEmpty ? "Empty" : model.UserSettings.CPUNormalColor.ToArgb().ToString()));
                result.Add("memory " + (model.UserSettings.MemNormalColor.IsEmpty ? "Empty" : model.UserSettings.MemNormalColor.ToArgb().ToString()));
                result.Add("cpu warning " + (model.UserSettings.CPUWarningColor.IsEmpty ? "Empty" : model.UserSettings.CPUWarningColor.ToArgb().ToString()));
                return result;
            });
        }

        // The strip's colours unset in the user's local settings, as its Option popup's OK stores
        // the colours not picked.
        public string[] UnsetResourceColours()
        {
            return WithMainForm((mainForm, model) =>
            {
                foreach (ResourceMeterSettings name in Enum.GetValues(typeof(ResourceMeterSettings)))
                    model.UserSettings.SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, name, Color.Empty);
                model.UserSettings.SaveLocalSettings();
                return new List<string>();
            });
        }

        public string[] ExportClip()
        {
            return WithMainForm((mainForm, model) =>
            {
                List<string> result = new List<string>();
                PmodSearch search = (PmodSearch)model.ActiveModule.ModulePresentationModel;
                DateTime at = DateTime.Now.AddMinutes(-5);
                at = at.AddTicks(-(at.Ticks % TimeSpan.TicksPerSecond));
                search.SearchInLive(model.DataModel.FindEntityByID<Device>(2), at);
                Pump(500);
                SentTasks sent = new SentTasks { At = at, Result = result };
                // the user's OK in the modal export form, whose task is read on its way to the
                // Export Monitor; any other window is closed
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 500 };
                user.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (open is NewExportVideoForm && !result.Contains("form OK"))
                        {
                            result.Add("form OK");
                            // the format checks are a choice of one: a click on Exe unticks Avi, whose click then takes it back
                            CheckEdit avi = Field<CheckEdit>(open, "chkAviFormat"), exe = Field<CheckEdit>(open, "chkExeFormat");
                            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                            click.Invoke(exe, new object[] { EventArgs.Empty });
                            result.Add("exe " + exe.Checked + ", avi " + avi.Checked);
                            click.Invoke(avi, new object[] { EventArgs.Empty });
                            typeof(ExportMonitorHandler).GetField("service", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Field<ExportMonitorHandler>(open, "exportMonitorHandler"), sent);
                            try
                            {
                                Field<PageButtons>(open, "pageButtons1").GetButton(PageButton.OK).PerformClick();
                            }
                            catch (LicenseException e)
                            {
                                // the form's last step stores the export settings on the server
                                result.Add("settings refused " + e.GetType().Name);
                            }
                        }
                        else
                        {
                            result.Add("closed " + open.GetType().Name);
                            open.Close();
                        }
                    }
                };
                user.Start();
                try
                {
                    Click(Field<BarItem>(mainForm, "iVideoClip"));
                    using (ExportMonitorHandler monitor = new ExportMonitorHandler())
                        result.Add("queued " + monitor.HasExportTasks());
                }
                finally
                {
                    user.Dispose();
                    // the Export Monitor the module started, which would ask its user before
                    // leaving an unfinished task
                    int id = AppInteropInfo.LoadFrom(GlobalProperties.ProcFolder, ClientApplicationType.ExportMonitor).ProcessId;
                    if (id > 0)
                        using (Process monitor = Process.GetProcessById(id))
                        {
                            monitor.Kill();
                            monitor.WaitForExit(10000);
                        }
                }
                return result;
            });
        }

        // The Export Monitor's service as the export form's handler reaches it: each task is
        // noted on its way and handed on to the running monitor.
        private class SentTasks : IExportMonitorService
        {
            public DateTime At;
            public List<string> Result;

            public void AddExportTask(ExportTaskItem task)
            {
                Result.Add(string.Format("sent camera {0} from {1} s for {2} s", ((AviFormatOption)task.ExportOption).CameraDevice.DeviceID,
                    (task.StartTime - At).TotalSeconds, (task.EndTime - task.StartTime).TotalSeconds));
                using (ExportMonitorHandler monitor = new ExportMonitorHandler())
                    monitor.AddExportTask(task);
            }

            public void RemoveExportTask(Guid taskID) { }
            public bool HasExportTasks() { return false; }
            public void SubscribeToEvents(Teldalia.Common.Data.INotifyEventReceiver receiver) { }
            public void ExitProgram() { }
            public void Show() { }
        }

        public string[] ReceiveMessages()
        {
            return WithMainForm((mainForm, model) =>
            {
                BarItem item = Field<BarItem>(mainForm, "iReciveMessage");
                string caption = item.Caption;
                model.Connection.EventService.DispatchAction(ActionTypeEnum.SendMessage, ActionTargetType.MessageSendGroup, 71,
                    new ActionSendMessage { Title = "RC6 for operator70", Contents = "sent to the night shift" });
                model.Connection.EventService.DispatchAction(ActionTypeEnum.SendMessage, ActionTargetType.MessageSendGroup, 70,
                    new ActionSendMessage { Title = "RC6 for admin", Contents = "sent to the control room" });
                for (int i = 0; i < 50 && item.Caption == caption; i++)
                    Pump(100);
                Pump(1000);
                Click(item);
                List<string> result = new List<string>();
                foreach (ReportMessageForm window in Application.OpenForms.OfType<ReportMessageForm>().ToList())
                {
                    foreach (ConfirmReportItem message in Field<System.Collections.IList>(window, "reportItems"))
                        result.Add(message.Name);
                    window.Close();
                }
                return result;
            });
        }

        public string[] PasswordExpiry()
        {
            return WithMainForm((mainForm, model) =>
            {
                // the rule the server keeps on the user
                PasswordRule rule = new PasswordRule((int)ExpirationMethodType.ExpireDate, DateTime.UtcNow.AddDays(2), true, 3, 1, DateTime.UtcNow, null);
                model.CurrentUser.PasswordRule = rule;
                Pump(6000);
                List<string> result = new List<string>();
                foreach (ErrorForm message in Application.OpenForms.OfType<ErrorForm>().ToList())
                {
                    if (message.Owner == mainForm)
                        result.Add("ErrorForm above the main window");
                    result.Add("expiry date shown " + Texts(message).Any(text => text.Contains(rule.LocalExpirationDate.ToString())));
                    message.Close();
                }
                return result;
            });
        }

        private static IEnumerable<string> Texts(Control control)
        {
            yield return control.Text;
            foreach (Control child in control.Controls)
                foreach (string text in Texts(child))
                    yield return text;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Pages;
using Teldalia.Client.SystemEventMonitor;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // SEM4, SEM5, SEM11 and SEM12 on the session SystemEventMonitorTests starts.
    public partial class SystemEventMonitorTests
    {
        private static DeviceStatusModule DeviceStatus
        {
            get { return (DeviceStatusModule)Model.ClientModels.Select(m => m.ClientModule).First(m => m is DeviceStatusModule); }
        }

        private static PmodDeviceStatusModule DeviceStatusModel
        {
            get { return Field<PmodDeviceStatusModule>(DeviceStatus, "pmodDeviceStatus"); }
        }

        // A message box that a test does not answer (an error the program reports) is closed
        // and written out, so that it fails the test instead of hanging the run.
        private static void CloseMessageBoxes()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                foreach (CustomMessageBox box in Application.OpenForms.OfType<CustomMessageBox>().Where(f => f.Visible).ToList())
                {
                    Console.WriteLine("Message box closed: " + box.Text + " " + string.Join(" ", All(box).Select(c => c.Text)));
                    box.Close();
                }
            };
            timer.Start();
        }

        // Answers the next modal form of type T shown on this thread, as a user would.
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        private static TeldaliaTreeList DeviceTree
        {
            get { return Field<TeldaliaTreeList>(DeviceStatus, "treeDevice"); }
        }

        // The device of the sample (1 the encoder, 2 its camera) focused in the device tree.
        private static Device FocusDevice(int id)
        {
            TeldaliaTreeList tree = DeviceTree;
            Pump(() => tree.TreeData != null && tree.TreeData.Count > 0, 10000);
            Device device = DeviceStatusModel.DataModel.Devices.First(d => d.ID == id);
            Assert.NotNull(tree.FocusNodeByData(device));
            return device;
        }

        private static void Command(DeviceStatusCommandEnum command)
        {
            DeviceStatusModel.CommandsModel.ExecuteCommand(DeviceStatus, command, null);
            Pump(() => false, 300);
        }

        private static Control DockPage(ClientDockPanelType type)
        {
            return Field<DockToolManager>(DeviceStatus, "dockToolManager1").GetDockPage(type);
        }

        // SEM4: the detail command docks the detail page on the focused encoder and starts the
        // health checker on the storage server that records it.
        [Fact]
        public void DetailInfoShowsTheDeviceAndChecksItsServer()
        {
            Device encoder = FocusDevice(1);
            Command(DeviceStatusCommandEnum.ShowDetailInfo);

            PageDeviceDetailInfo page = (PageDeviceDetailInfo)DockPage(ClientDockPanelType.DetailInfo);
            Assert.Same(encoder, page.SelectedEntity);
            Assert.Equal(encoder.StorageServer.Server.ID, DeviceStatusModel.HealthCheckerTarget.ID);
        }

        private static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, null });
            Pump(() => false, 300);
        }

        // Answers the next file dialog with the given path, as a user typing it and saving.
        private static void AnswerFileDialog(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("FileDialog"));
                if (form == null) return;
                timer.Stop();
                List<Control> controls = All(form).ToList();
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                controls.OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            };
            timer.Start();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }

        // SEM12: the Config Manager command starts ConfigManager.exe with this session's user and
        // Media Control Server as its arguments. (Bringing its window forward goes through
        // user32, which Mono lacks: the launch has happened when that call fails.)
        [Fact]
        public void ConfigManagerIsLaunchedWithTheSession()
        {
            HashSet<int> before = new HashSet<int>(System.Diagnostics.Process.GetProcesses().Select(p => p.Id));
            try
            {
                typeof(MainForm).GetMethod("barItemConfigManager_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mainForm, new object[] { null, null });
            }
            catch (TargetInvocationException e) when (e.InnerException is DllNotFoundException || e.InnerException is EntryPointNotFoundException)
            {
            }
            string commandLine = null;
            int launched = 0;
            Pump(() =>
            {
                foreach (string dir in System.IO.Directory.GetDirectories("/proc"))
                {
                    int pid;
                    if (!int.TryParse(System.IO.Path.GetFileName(dir), out pid) || before.Contains(pid)) continue;
                    try { commandLine = System.IO.File.ReadAllText(dir + "/cmdline").Replace('\0', ' '); }
                    catch (Exception) { continue; }
                    if (commandLine.Contains("ConfigManager.exe")) { launched = pid; return true; }
                }
                return false;
            }, 10000);
            if (launched > 0) System.Diagnostics.Process.GetProcessById(launched).Kill();

            Assert.Contains("ConfigManager.exe", commandLine);
            Assert.Contains("/username:" + Model.CurrentUser.UserName + " ", commandLine);
            Assert.Contains("/mcsport:" + Global.BRANELORConnection.Port, commandLine);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Teldalia.Client.ExportMonitor;
using Teldalia.Client.ExportMonitor.Pages;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Entities;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // EM6: the Export Monitor's window as ExportMonitorApp joins it to its action handler: a task
    // taken shows in its owner's page; cancelling it there marks its row Canceled, and retrying
    // queues the owner's task again as a new row, which runs.
    [Collection("Client")]
    public class ExportMonitorTaskTests
    {
        private readonly ClientServerFixture fixture;

        public ExportMonitorTaskTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        // An AVI export task of camera 1 (device 2) over the last five minutes, by admin for the
        // export owner.
        private static User AddCameraTask(ExportActionHandler handler, string exportOwnerName, string exportPath)
        {
            User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
            Device camera = new Device { DeviceID = 2, DeviceName = "Camera1" };
            AviFormatOption option = new AviFormatOption { CameraDevice = camera, PrefixFileName = "Camera1" };
            option.AviExportFileNames.Add(camera.ID, camera.DeviceName);
            DateTime start = DateTime.Now.AddMinutes(-5);
            handler.AddExportTask(new ExportTaskItem(ExportFormat.Avi, McsServerFixture.Host, McsServerFixture.Port, start, start.AddMinutes(1), DateTime.MinValue)
            {
                TaskOwner = admin,
                ExportOwnerName = exportOwnerName,
                ExportOption = option,
                ExportPath = exportPath
            });
            return admin;
        }

        [Fact]
        public void CancelAndRetryChangeTheTasksRow()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em6-" + Guid.NewGuid().ToString("N"));
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                form.Show();

                // an AVI export of camera 1 (device 2) over the fixture's Media Control Server, which
                // plays nothing back here: the download waits for its stream
                User admin = AddCameraTask(handler, McsServerFixture.AdminName, exportPath);

                PageExportModule page = Descendants(form).OfType<PageExportModule>().Single();
                ExportTaskStatusDetailItem row = Assert.Single(handler.DicExportTaskStatusDetailItems[admin.UserName]);
                Assert.True(handler.HasExportTasks(), "queued " + row.TaskResult);
                Assert.True(PumpUntil(() => page.GetGridRowCount() == 1, 2000), "grid rows " + page.GetGridRowCount());

                page.CancelDownloadItem();
                Assert.True(PumpUntil(() => row.TaskResult == ExportTaskResult.Canceled, 20000));
                Assert.False(handler.HasExportTasks());

                page.RestartDownloadItem();
                ExportTaskStatusDetailItem retried = Assert.Single(handler.DicExportTaskStatusDetailItems[admin.UserName]);
                Assert.NotSame(row, retried);
                Assert.Equal(ExportTaskResult.None, retried.TaskResult);
                Assert.True(handler.HasExportTasks());

                page.CancelDownloadItem();
                Assert.True(PumpUntil(() => retried.TaskResult == ExportTaskResult.Canceled, 20000));
            }
            finally
            {
                handler.StopDownload();
                handler.Dispose();
                form.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }

        // Retrying queues only the focused row's task again; another finished task of the owner
        // keeps its row and is not queued again.
        [Fact]
        public void RetryQueuesOnlyTheFocusedTask()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em6-" + Guid.NewGuid().ToString("N"));
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                form.Show();

                User admin = AddCameraTask(handler, McsServerFixture.AdminName, exportPath);
                PageExportModule page = Descendants(form).OfType<PageExportModule>().Single();
                ExportTaskStatusDetailItem first = Assert.Single(handler.DicExportTaskStatusDetailItems[admin.UserName]);
                page.CancelDownloadItem();
                Assert.True(PumpUntil(() => first.TaskResult == ExportTaskResult.Canceled, 20000));

                AddCameraTask(handler, McsServerFixture.AdminName, exportPath);
                ExportTaskStatusDetailItem second = handler.DicExportTaskStatusDetailItems[admin.UserName].Single(item => item != first);
                page.CancelDownloadItem();
                Assert.True(PumpUntil(() => second.TaskResult == ExportTaskResult.Canceled && page.GetGridRowCount() == 2, 20000));

                // the first row is focused; what the retry queued is cancelled before the check
                page.RestartDownloadItem();
                List<ExportTaskStatusDetailItem> rows = handler.DicExportTaskStatusDetailItems[admin.UserName].ToList();
                Assert.True(PumpUntil(() => { if (handler.HasExportTasks()) page.CancelDownloadItem(); return !handler.HasExportTasks(); }, 40000));
                Assert.Equal(2, rows.Count);
                Assert.Contains(second, rows);
                Assert.DoesNotContain(first, rows);
                Assert.Equal(ExportTaskResult.Canceled, second.TaskResult);
            }
            finally
            {
                handler.StopDownload();
                handler.Dispose();
                form.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }

        // A task taken before the window joins the handler is kept, and the owner's next task,
        // taken after, shows both in the owner's page.
        [Fact]
        public void TaskTakenBeforeTheWindowJoinsShowsInItsOwnersPage()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em6-" + Guid.NewGuid().ToString("N"));
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                User admin = AddCameraTask(handler, McsServerFixture.AdminName, exportPath);
                form.LoadData(handler);
                form.Show();
                AddCameraTask(handler, McsServerFixture.AdminName, exportPath);

                Assert.Equal(2, handler.DicExportTaskStatusDetailItems[admin.UserName].Count);
                PageExportModule page = Descendants(form).OfType<PageExportModule>().Single();
                Assert.True(PumpUntil(() => page.GetGridRowCount() == 2, 2000), "grid rows " + page.GetGridRowCount());
            }
            finally
            {
                handler.StopDownload();
                handler.Dispose();
                form.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }

        // A task taken while an EXE package downloads (on the extended stream downloader, waiting
        // for its stream) waits in the queue: the running task is not queued on it a second time.
        [Fact]
        public void TaskTakenWhileAnExePackageDownloadsWaits()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em4-" + Guid.NewGuid().ToString("N"));
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
                ExeFormatOption option = new ExeFormatOption { FileName = "em4" };
                option.CameraDevices.Add(new Device { DeviceID = 2, DeviceName = "Camera1" });
                DateTime start = DateTime.Now.AddMinutes(-5);
                handler.AddExportTask(new ExportTaskItem(ExportFormat.Exe, McsServerFixture.Host, McsServerFixture.Port, start, start.AddMinutes(1), DateTime.MinValue)
                { TaskOwner = admin, ExportOwnerName = admin.UserName, ExportOption = option, ExportPath = exportPath });
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                object downloader = typeof(ExportActionHandler).GetField("streamDownloaderEx", flags).GetValue(handler);
                Queue<ExportTaskItem> queued = (Queue<ExportTaskItem>)typeof(StreamDownloader).GetField("tasks", flags).GetValue(downloader);
                Assert.True(SpinWait.SpinUntil(() => queued.Count == 0, 5000));

                AddCameraTask(handler, McsServerFixture.AdminName, exportPath);

                Assert.Equal(2, handler.DicExportTaskStatusDetailItems[admin.UserName].Count);
                Assert.Empty(queued);
            }
            finally
            {
                handler.StopDownload();
                handler.Dispose();
                form.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }

        // EM1: a task whose export owner (the export form's editable field) is not the login name
        // is queued and runs, shown under its export owner's tab.
        [Fact]
        public void TaskOfAnotherExportOwnerRunsUnderItsOwnersTab()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em1-" + Guid.NewGuid().ToString("N"));
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                form.Show();

                AddCameraTask(handler, "Officer Kim", exportPath);

                Assert.Single(handler.DicExportTaskStatusDetailItems["Officer Kim"]);
                StreamDownloader downloader = (StreamDownloader)typeof(ExportActionHandler).GetField("streamDownloader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler);
                Assert.True(downloader.IsActive);
                PageExportModule page = Descendants(form).OfType<PageExportModule>().Single();
                Assert.Equal("Officer Kim", ((XtraTabPage)page.Parent).Text);
                Assert.True(PumpUntil(() => page.GetGridRowCount() == 1, 2000), "grid rows " + page.GetGridRowCount());
            }
            finally
            {
                handler.StopDownload();
                handler.Dispose();
                form.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Xunit;

namespace Teldalia.Tests.Client
{
    /// <summary>
    /// The search timeline (PageVideoInformation): dragging a camera's motion threshold line sets
    /// the threshold the search page hands to the view (GetThresholds) and tells it when done;
    /// while the threshold is locked the same drag moves the timeline instead.
    /// </summary>
    public class TimeLineTests
    {
        private const int RowHeight = 23;

        [Fact]
        public void ThresholdLineDragSetsTheCameraThresholdUnlessLocked()
        {
            using (PageVideoInformation page = new PageVideoInformation())
            {
                page.Size = new Size(600, 120);
                page.TimeLineRowHeight = RowHeight;
                page.SetAssignedDevices(new List<Device> { new Device { DeviceID = 7, DeviceName = "Camera7" } });
                Control rows = RowPanel(page);
                int finished = 0, dragStarted = 0, dragFinished = 0;
                page.ThresholdChangeFinished += delegate { finished++; };
                page.TimeLineDragStarted += delegate { dragStarted++; };
                page.TimeLineDragFinished += delegate { dragFinished++; };

                // The line of the default threshold (50) sits halfway up the first row.
                int lineY = RowHeight - 1 - (RowHeight - 2) * 50 / 100;
                Mouse(rows, "OnMouseDown", 300, lineY);
                Mouse(rows, "OnMouseMove", 300, 2);
                Mouse(rows, "OnMouseUp", 300, 2);

                Assert.Equal((byte)95, page.GetThresholds()[7]);
                Assert.Equal(1, finished);
                Assert.Equal(0, dragStarted);

                page.LockThreshold = true;
                int lockedLineY = RowHeight - 1 - (RowHeight - 2) * 95 / 100;
                Mouse(rows, "OnMouseDown", 300, lockedLineY);
                Assert.True(page.IsDragging);
                Mouse(rows, "OnMouseMove", 300, RowHeight - 2);
                Mouse(rows, "OnMouseUp", 300, RowHeight - 2);

                Assert.Equal((byte)95, page.GetThresholds()[7]);
                Assert.Equal(1, finished);
                Assert.Equal(1, dragStarted);
                Assert.Equal(1, dragFinished);
                Assert.False(page.IsDragging);
            }
        }

        // The record summary the timeline marks its days from: a day recorded only in the midnight
        // hour (bit 0 of its hour mask) is listed, at hour 0.
        [Fact]
        public void SummaryListsADayRecordedOnlyInTheMidnightHour()
        {
            byte[] data = new byte[56 + 136];
            Encoding.ASCII.GetBytes("20240305000000000Z").CopyTo(data, 0);
            BitConverter.GetBytes((int)BasicTypes.SummaryType.ByHour).CopyTo(data, 48);
            BitConverter.GetBytes(136).CopyTo(data, 52);
            BitConverter.GetBytes((ushort)2024).CopyTo(data, 56);
            BitConverter.GetBytes((ushort)3).CopyTo(data, 58);
            BitConverter.GetBytes(1u << 5).CopyTo(data, 60);
            BitConverter.GetBytes(1u).CopyTo(data, 64 + 5 * 4);
            RecordSummaryTaskResult summary = new RecordSummaryTaskResult();
            GCHandle pin = GCHandle.Alloc(data, GCHandleType.Pinned);
            try { summary.LoadFromPtr(pin.AddrOfPinnedObject(), data.Length); }
            finally { pin.Free(); }

            ReocrdSummaryTimeInfo info = Assert.Single(summary.summaryInfos);
            Assert.Equal(5, info.Day);
            Assert.Equal(0, info.Hour);
        }

        // The timeline's record status of an hour, asked with a local time where the zone is not
        // UTC: the bucket found is the one of that hour in UTC (10:30 in Seoul is 01:30 UTC).
        [Fact]
        public void RecordStatusOfALocalHourIsItsUtcHoursBucket()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Seoul");
            TimeZoneInfo.ClearCachedData();
            try
            {
                RecordDetailDataOfDevice device = new RecordDetailDataOfDevice();
                RecordDetailInHour hour = new RecordDetailInHour(7, "20240305010000000Z");
                device.UtcData.Add("2024030501", hour);

                Assert.Same(hour, device.GetRecordStatusInHour(new DateTime(2024, 3, 5, 10, 30, 0, DateTimeKind.Local)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        // The timeline's record status source, opened on the engine as the video manager opens it
        // and disposed: none of its handlers is left on the engine's adapter.
        [Fact]
        public void DisposedRecordStatusSourceLeavesNoHandlerOnTheAdapter()
        {
            RecordStatusDataSource source = new RecordStatusDataSource();
            Assert.True(source.Open(9001, false, null));
            source.Dispose();

            foreach (string name in new[] { "OnFireEvent", "OnResult", "OnStream" })
            {
                Delegate handlers = (Delegate)typeof(VideoAdapterBase).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(VideoAdapterCOM.Instance);
                if (handlers != null)
                    Assert.DoesNotContain(handlers.GetInvocationList(), d => d.Target == source);
            }
        }

        private static Control RowPanel(PageVideoInformation page)
        {
            return (Control)typeof(PageVideoInformation)
                .GetField("rowPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        private static void Mouse(Control control, string method, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }
    }
}

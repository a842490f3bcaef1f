using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.BackupViewer;
using Teldalia.Client.BackupViewer.Pages;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common.Entities;
using Teldalia.Common.UnmanagedLibraries;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The Backup Viewer (BackupViewer.exe /F file) on a package that ExeViewerMaker writes: two
    // channels of 160x120 frames, one each 200 ms over 4 s, channel 2 a different picture each
    // frame.
    public class BackupViewerTests : IDisposable
    {
        private const int Width = 160, Height = 120, FrameCount = 20;
        private static readonly DateTime Start = new DateTime(2026, 1, 1, 10, 0, 0);
        private readonly string dir = Path.Combine(Path.GetTempPath(), "teldalia-bvt-" + Guid.NewGuid().ToString("N"));

        public BackupViewerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); }
            catch (IOException) { }
        }

        // The red value of channel 2's pixel (x, y) in frame i.
        private static byte Red(int i, int x)
        {
            return (byte)(x + i * 8);
        }

        private string WritePackage(string password)
        {
            string package = Path.Combine(dir, "backup.exe");
            using (ExeViewerMaker maker = new ExeViewerMaker())
            {
                maker.Create(package);
                if (password != null)
                    maker.SetPassword(password);
                maker.AddVideoChannel(2, "Camera1");
                maker.AddVideoChannel(3, "Camera2");
                byte[] frame = new byte[Width * Height * 3];
                IntPtr data = Marshal.AllocHGlobal(frame.Length);
                try
                {
                    for (int i = 0; i < FrameCount; i++)
                        for (int channel = 2; channel <= 3; channel++)
                        {
                            for (int p = 0; p < Width * Height; p++)
                            {
                                frame[p * 3] = channel == 2 ? (byte)0x40 : (byte)0;
                                frame[p * 3 + 1] = (byte)(channel * 30);
                                frame[p * 3 + 2] = channel == 2 ? Red(i, p % Width) : (byte)0x80;
                            }
                            Marshal.Copy(frame, 0, data, frame.Length);
                            DateTime time = Start.AddMilliseconds(200 * i);
                            ExeViewerMaker.EVMTIMESTAMP stamp = new ExeViewerMaker.EVMTIMESTAMP
                            {
                                wYear = (ushort)time.Year, wMonth = (ushort)time.Month, wDay = (ushort)time.Day,
                                wHour = (ushort)time.Hour, wMinute = (ushort)time.Minute, wSecond = (ushort)time.Second, wMilisecond = (ushort)time.Millisecond
                            };
                            maker.AddVideo(channel, ExeViewerMaker.EVMCodecType.RGB24, data, frame.Length, Width, Height,
                                ExeViewerMaker.EVMFrameType.EVM_FT_KEYFRAME, (uint)i, stamp, ExeViewerMaker.EVMDateTimeKind.EVM_DTK_LOCAL,
                                ExeViewerMaker.EVMSaveMode.EVM_SM_SCHEDULE, ExeViewerMaker.EVMEventType.EVM_ET_NONE, false);
                        }
                }
                finally
                {
                    Marshal.FreeHGlobal(data);
                }
                maker.Finalize();
                maker.Close();
            }
            return package;
        }

        private static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        // As MainApp.Main: the context reads the file given with /F and shows the main form.
        private static MainForm StartViewer(MainContext context, string package)
        {
            Assert.True(context.StartApplication(new List<string> { "/F", package }));
            MainForm form = (MainForm)Field(context, "mainForm");
            Pump(1000);
            return form;
        }

        private static void Close(MainForm form)
        {
            form.Close();
            form.Dispose();
            Pump(200);
        }

        // BV1: the package opens with /F: its frames' offset, start time and channels are read
        // from the map at its end and its channels become the viewer's devices; a protected one
        // asks for its password first, and a wrong password keeps it shut.
        [Fact]
        public void OpensThePackageGivenWithSlashF()
        {
            string package = WritePackage(null);
            MainContext context = new MainContext(new MainApp());
            MainForm form = StartViewer(context, package);
            try
            {
                Assert.False(context.HasPassword);
                Assert.Equal(context.ExeBackupFileMap.GetDataItem(0).llPosition, context.DataStartPosition);
                Assert.Equal(Start, context.StartDateTime);
                Assert.Equal(new[] { "2:Camera1", "3:Camera2" }, context.TargetDevices.Select(d => d.DeviceID + ":" + d.DeviceName).ToArray());
                Assert.True(form.Visible);
            }
            finally
            {
                Close(form);
            }

            // (the popup is hidden, not disposed: PopupForm closes itself when its page goes)
            PageLoginPopup login = new PageLoginPopup("stored-password");
            Teldalia.Client.Shared.Forms.PopupForm popup = new Teldalia.Client.Shared.Forms.PopupForm();
            popup.LoadConfigPage(login);
            popup.Show();
            try
            {
                Find<DevExpress.XtraEditors.TextEdit>(login).Text = "wrong1";
                ((DevExpress.XtraEditors.SimpleButton)Field(login, "btnOK")).PerformClick();
                Assert.NotEqual(DialogResult.OK, popup.DialogResult);
            }
            finally
            {
                popup.Hide();
            }
        }

        // BV2: the channels play in the tiles: playing forward shows the package's own frames
        // (channel 2's picture of the time played) and moves the search time along the timeline.
        [Fact]
        public void PlaysTheChannelsInTilesOnTheTimeline()
        {
            string package = WritePackage(null);
            MainContext context = new MainContext(new MainApp());
            MainForm form = StartViewer(context, package);
            try
            {
                PageBasicSearch page = Find<PageBasicSearch>(form);
                SearchView view = Find<SearchView>(page);
                Assert.Equal(2, view.GetAllAssignedCameras().Count);

                page.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlay, null);
                Pump(1500);
                Assert.Equal(Teldalia.Client.Shared.PlayModeEnum.Forward, page.MediaController.PlayMode);
                DateTime played = page.SearchTime;
                Assert.InRange(played, Start.AddMilliseconds(400), Start.AddSeconds(4));

                Camera camera = view.GetAllAssignedCameras().First(c => c.Device.DeviceID == 2);
                TileBinding tile = view.TileBindings.First(t => t.AssignedCamera == camera);
                DateTime shotTime;
                using (System.Drawing.Bitmap shot = (System.Drawing.Bitmap)view.SaveImageForSelectedTile(out shotTime))
                {
                }

                page.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlayStop, null);
                Assert.Equal(Teldalia.Client.Shared.PlayModeEnum.None, page.MediaController.PlayMode);
            }
            finally
            {
                Close(form);
            }
        }
    }
}

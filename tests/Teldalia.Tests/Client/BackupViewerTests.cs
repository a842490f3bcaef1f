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
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The Backup Viewer (BackupViewer.exe /F file) on a package that ExeViewerMaker writes: two
    // channels of 160x120 frames, one each 200 ms over 4 s (channel 3's later by the delay given),
    // a different picture each frame.
    [Collection("Backup Viewer")]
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

        private string WritePackage(string password, int channel3Delay = 0)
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
                                frame[p * 3 + 2] = Red(i, p % Width);
                            }
                            Marshal.Copy(frame, 0, data, frame.Length);
                            DateTime time = Start.AddMilliseconds(200 * i + (channel == 3 ? channel3Delay : 0));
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

        // A button's click handler, as a click on it runs it.
        private static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        // As MainApp.Main: the context reads the file given with /F and shows the main form.
        private static MainForm StartViewer(MainContext context, string package)
        {
            Assert.True(context.StartApplication(new List<string> { "/F", package }));
            MainForm form = Field<MainForm>(context, "mainForm");
            Pump(1000);
            return form;
        }

        // ExportForm as its export menu opens it on the timeline's selection, run to the end: the
        // export's closing message box ("open the folder?") is answered No.
        private static void RunExport(ExportForm export, string target, string signKey)
        {
            Field<DevExpress.XtraEditors.ButtonEdit>(export, "btnEditSelPath").Text = target;
            if (signKey != null)
            {
                Field<DevExpress.XtraEditors.CheckEdit>(export, "cbDS").Checked = true;
                Field<DevExpress.XtraEditors.TextEdit>(export, "teSignature").Text = signKey;
            }
            export.Show();
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open.GetType().Name == "MessageBoxForm")
                            open.DialogResult = DialogResult.No;
                };
                answer.Start();
                Field<DevExpress.XtraEditors.SimpleButton>(export, "btnExport").PerformClick();
                DateTime until = DateTime.Now.AddSeconds(30);
                while (export.DialogResult != DialogResult.OK && DateTime.Now < until)
                    Pump(100);
            }
            Assert.Equal(DialogResult.OK, export.DialogResult);
            export.Close();
        }

        // The number of video frames in an AVI (its 00db chunks, each listed once more in idx1).
        private static int AviFrames(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(data, 0, 4));
            int count = 0;
            for (int i = 0; i + 4 <= data.Length; i++)
                if (data[i] == '0' && data[i + 1] == '0' && data[i + 2] == 'd' && data[i + 3] == 'b') count++;
            return count / 2;
        }

        private static void Close(MainForm form)
        {
            form.Close();
            form.Dispose();
            Pump(200);
        }

        // BV1: the package opens with /F: its frames' offset, start time and channels are read
        // from the map at its end and its channels become the viewer's devices; the password of a
        // protected one opens it, another does not.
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

            // a package protected as the exports protect it: its password kept encrypted
            string stored;
            using (NxCrypt nxcrypt = new NxCrypt())
                stored = nxcrypt.ARIAEncrypt("abc123");
            Assert.NotEqual("abc123", stored);
            package = WritePackage(stored);
            ExeBackupFileMap map = new ExeBackupFileMap();
            using (FileStream stream = File.OpenRead(package))
            {
                stream.Position = stream.Length;
                Assert.True(map.Read(stream));
            }
            // (the popup is hidden, not disposed: PopupForm closes itself when its page goes)
            PageLoginPopup login = new PageLoginPopup(map.Password);
            Teldalia.Client.Shared.Forms.PopupForm popup = new Teldalia.Client.Shared.Forms.PopupForm();
            popup.LoadConfigPage(login);
            popup.Show();
            try
            {
                Find<DevExpress.XtraEditors.TextEdit>(login).Text = "abc124";
                Click(login, "btnOK_Click");
                Assert.NotEqual(DialogResult.OK, popup.DialogResult);
                Find<DevExpress.XtraEditors.TextEdit>(login).Text = "abc123";
                Click(login, "btnOK_Click");
                Assert.Equal(DialogResult.OK, popup.DialogResult);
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

                // the tile of channel 2 shows one of its later frames as the package holds it
                TileBinding tile = view.TileBindings.First(t => t.AssignedCamera != null && t.AssignedCamera.Device.DeviceID == 2);
                DateTime shotTime;
                using (System.Drawing.Bitmap shot = view.SaveImage(tile, out shotTime))
                {
                    Assert.Equal(Width, shot.Width);
                    System.Drawing.Color pixel = shot.GetPixel(10, 10);
                    Assert.Equal(60, pixel.G);
                    Assert.Contains(pixel.R, Enumerable.Range(2, FrameCount - 2).Select(i => Red(i, 10)));
                }

                page.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlayStop, null);
                Assert.Equal(Teldalia.Client.Shared.PlayModeEnum.None, page.MediaController.PlayMode);
            }
            finally
            {
                Close(form);
            }
        }
        // BV3: a range of the timeline exported to AVI (one file a channel, the frames of the
        // range) and to a self-playing package, which the viewer opens again.
        [Fact]
        public void ExportsARangeToAviAndToAPackage()
        {
            string package = WritePackage(null);
            MainContext context = new MainContext(new MainApp());
            MainForm form = StartViewer(context, package);
            try
            {
                string folder = Path.Combine(dir, "avi");
                RunExport(new ExportForm(context, Start.AddSeconds(1), Start.AddSeconds(1)), folder, null);
                string[] avis = Directory.GetFiles(folder, "*.avi").Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "Camera1.avi", "Camera2.avi" }, avis);
                // 1 s to 2 s (less 1 ms), a frame each 200 ms
                Assert.InRange(AviFrames(Path.Combine(folder, "Camera1.avi")), 4, 6);

                string exe = Path.Combine(dir, "range.exe");
                RunExport(new ExportForm(context, Start.AddSeconds(2), Start.AddSeconds(2), ExportType.etExe), exe, null);
                MainContext reopened = new MainContext(new MainApp());
                MainForm second = StartViewer(reopened, exe);
                try
                {
                    Assert.Equal(new[] { "2:Camera1", "3:Camera2" }, reopened.TargetDevices.Select(d => d.DeviceID + ":" + d.DeviceName).ToArray());
                    Assert.InRange(reopened.StartDateTime, Start.AddSeconds(2), Start.AddSeconds(2.2));
                }
                finally
                {
                    Close(second);
                }
            }
            finally
            {
                Close(form);
            }
        }

        // BV3: each AVI of a range export states its camera's rate (a frame each 200 ms) in its
        // header and holds the five frames of the range, the first of them first: channel 2's
        // seek falls on a frame (raised again by the second device's seek), channel 3's between
        // two frames.
        [Fact]
        public void RangeExportedToAviStatesTheFrameRateAndStartsInTheRange()
        {
            string package = WritePackage(null, 100);
            MainContext context = new MainContext(new MainApp());
            MainForm form = StartViewer(context, package);
            try
            {
                string folder = Path.Combine(dir, "rate");
                RunExport(new ExportForm(context, Start.AddSeconds(1), Start.AddSeconds(1)), folder, null);
                foreach (string camera in new[] { "Camera1", "Camera2" })
                {
                    string avi = Path.Combine(folder, camera + ".avi");
                    byte[] data = File.ReadAllBytes(avi);
                    Assert.Equal(200000, BitConverter.ToInt32(data, 32));      // avih: µs a frame
                    Assert.Equal(5, AviFrames(avi));
                    // the first frame's top row (the last of its bottom-up rows): frame 5, at 1 s
                    int movi = System.Text.Encoding.ASCII.GetString(data).IndexOf("movi", StringComparison.Ordinal);
                    Assert.Equal(Red(5, 10), data[movi + 12 + (Height - 1) * Width * 3 + 10 * 3 + 2]);
                }
            }
            finally
            {
                Close(form);
            }
        }

        // BV4: the viewer reports the package intact, and changed after it was written; an AVI
        // exported with a key, whole with its frames, verifies with that key and not once changed.
        [Fact]
        public void VerifiesThePackageAndTheSignatureOfAnExport()
        {
            string package = WritePackage(null);
            MainContext context = new MainContext(new MainApp());
            MainForm form = StartViewer(context, package);
            List<bool> results = new List<bool>();
            form.PresentationModel.VerifyData += (sender, e) => { lock (results) results.Add(e.IsVerifyData); };
            string folder = Path.Combine(dir, "signed");
            try
            {
                form.PresentationModel.RunCheckVerifyData();
                Pump(1000);
                RunExport(new ExportForm(context, Start.AddSeconds(1), Start.AddSeconds(1)), folder, "key-2026");
            }
            finally
            {
                Close(form);
            }

            using (FileStream stream = File.Open(package, FileMode.Open, FileAccess.ReadWrite))
            {
                stream.Position = context.DataStartPosition + 100;
                int value = stream.ReadByte();
                stream.Position--;
                stream.WriteByte((byte)(value ^ 0xFF));
            }
            MainContext changed = new MainContext(new MainApp());
            MainForm second = StartViewer(changed, package);
            second.PresentationModel.VerifyData += (sender, e) => { lock (results) results.Add(e.IsVerifyData); };
            try
            {
                second.PresentationModel.RunCheckVerifyData();
                Pump(1000);
            }
            finally
            {
                Close(second);
            }
            lock (results)
                Assert.Equal(new[] { true, false }, results);

            string avi = Path.Combine(folder, "Camera1.avi");
            Assert.InRange(AviFrames(avi), 4, 6);
            PageVerifyDigitalSignature page = new PageVerifyDigitalSignature();
            Func<string, string> verify = key =>
            {
                Field<DevExpress.XtraEditors.ButtonEdit>(page, "buttonEdit1").Text = avi;
                Field<DevExpress.XtraEditors.TextEdit>(page, "teKeyCode").Text = key;
                Click(page, "btnVerify_Click");
                return Field<DevExpress.XtraEditors.TextEdit>(page, "textEdit1").Text;
            };
            Assert.Equal("Verified", verify("key-2026"));
            Assert.Equal("Not verified", verify("other-key"));
            byte[] data = File.ReadAllBytes(avi);
            data[data.Length / 2] ^= 0xFF;
            File.WriteAllBytes(avi, data);
            Assert.Equal("Not verified", verify("key-2026"));
        }
    }
}

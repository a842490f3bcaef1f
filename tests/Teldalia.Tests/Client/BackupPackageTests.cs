using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Teldalia.Client.ExportMonitor;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The backup package of the EXE export (EM4, as StreamDownloaderEx writes it) as the Backup
    // Viewer opens it (BV1, BV4): the map read from the end of the file, past the export
    // information appended after it, gives the data item, password, start time and channel table;
    // a file changed after it was written fails the verify step.
    public class BackupPackageTests
    {
        [Fact]
        public void PackageIsReadFromItsEndAndAChangedFileFailsTheVerify()
        {
            string dir = Path.Combine(Path.GetTempPath(), "teldalia-bv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string loader = Path.Combine(dir, "ExeViewerLoader.exe");
            File.WriteAllBytes(loader, new byte[1000]);
            string package = Path.Combine(dir, "export.exe");
            DateTime start = new DateTime(2026, 1, 1, 10, 0, 0);
            try
            {
                using (ExeViewerMaker maker = new ExeViewerMaker())
                {
                    maker.Create(package);
                    maker.SetPassword("encrypted-password");
                    maker.SetPasswordRule(PasswordRuleKind.Kind2);
                    maker.AppendFile(loader);
                    maker.AddVideoChannel(2, "Camera1");
                    maker.AddVideoChannel(3, "Camera2");
                    byte[] frame = new byte[32 * 24 * 3];
                    IntPtr data = Marshal.AllocHGlobal(frame.Length);
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            frame[0] = (byte)i;
                            Marshal.Copy(frame, 0, data, frame.Length);
                            DateTime time = start.AddMilliseconds(500 * i);
                            ExeViewerMaker.EVMTIMESTAMP stamp = new ExeViewerMaker.EVMTIMESTAMP
                            {
                                wYear = (ushort)time.Year, wMonth = (ushort)time.Month, wDay = (ushort)time.Day,
                                wHour = (ushort)time.Hour, wMinute = (ushort)time.Minute, wSecond = (ushort)time.Second, wMilisecond = (ushort)time.Millisecond
                            };
                            maker.AddVideo(2 + i % 2, ExeViewerMaker.EVMCodecType.RGB24, data, frame.Length, 32, 24,
                                ExeViewerMaker.EVMFrameType.EVM_FT_KEYFRAME, (uint)(i / 2), stamp, ExeViewerMaker.EVMDateTimeKind.EVM_DTK_LOCAL,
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
                VideoAdditionalInfo.Write(package, "admin", 0, string.Empty);

                ExeBackupFileMap map = new ExeBackupFileMap();
                ExeBackupFileMap.DataItem item;
                using (FileStream stream = File.Open(package, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    stream.Position = stream.Length;
                    Assert.True(map.Read(stream));
                    Assert.Equal(1, map.DataCount);
                    item = map.GetDataItem(0);
                    Assert.Equal(1000, item.llPosition);
                    Assert.Equal("encrypted-password", map.Password);
                    Assert.Equal(PasswordRuleKind.Kind2, map.PasswordRuleKind);
                    Assert.Equal(start, map.GetDataStartTime());

                    ExeBackupFileMap.FileItem table = map.GetFileItem("ChannelTable.dat");
                    byte[] buffer = new byte[table.dwSize];
                    stream.Position = table.llPosition;
                    stream.Read(buffer, 0, buffer.Length);
                    XElement channels = XElement.Parse(Encoding.Default.GetString(buffer));
                    Assert.Equal(new[] { "2:Camera1", "3:Camera2" },
                        channels.Descendants("ChannelItem").Select(c => c.Element("Channel").Value + ":" + c.Element("Name").Value).ToArray());

                    Assert.True(map.VerifyData(stream, item));
                }

                using (FileStream stream = File.Open(package, FileMode.Open, FileAccess.ReadWrite))
                {
                    stream.Position = item.llPosition + item.llSize - 1;
                    int last = stream.ReadByte();
                    stream.Position--;
                    stream.WriteByte((byte)(last ^ 0xFF));
                }
                using (FileStream stream = File.Open(package, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.False(map.VerifyData(stream, item));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

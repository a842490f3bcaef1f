using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Teldalia.Client.Shared.Export;
using Xunit;

namespace Teldalia.Tests.Client
{
    /// <summary>
    /// The movie export of the clients (ExportAvi, as PmodExport drives it): buffered frames become
    /// an AVI through the AVI stand-in.
    /// </summary>
    public class ExportAviTests
    {
        private static byte[] Frame(int width, int height, Color color)
        {
            using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(color);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        [Fact]
        public void BufferedFramesAreWrittenAsAnAviOfTheirSize()
        {
            string dir = Path.Combine(Path.GetTempPath(), "teldalia-exportavi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, "cam1.avi");
            try
            {
                ExportAvi export = new ExportAvi(target) { TempPath = dir, UseDigitalSignature = false };
                bool? finished = null;
                export.ExportFinished += (s, e) => finished = e.IsSuccessed;

                // three seconds of two frames each, 64x48
                DateTime start = new DateTime(2026, 1, 1, 10, 0, 0);
                export.StartMakeBuffer();
                for (int i = 0; i < 6; i++)
                {
                    byte[] frame = Frame(64, 48, i % 2 == 0 ? Color.Red : Color.Blue);
                    export.AddVideoDataToBuffer(frame, frame.Length, start.AddMilliseconds(i * 500));
                }
                export.StopMakeBuffer();
                export.StartExport();

                Assert.True(finished);
                using (BinaryReader reader = new BinaryReader(File.OpenRead(target)))
                {
                    Assert.Equal("RIFF", Encoding.ASCII.GetString(reader.ReadBytes(4)));
                    Assert.Equal(reader.BaseStream.Length - 8, reader.ReadInt32());
                    Assert.Equal("AVI ", Encoding.ASCII.GetString(reader.ReadBytes(4)));
                    reader.ReadBytes(12);                               // LIST size hdrl
                    Assert.Equal("avih", Encoding.ASCII.GetString(reader.ReadBytes(4)));
                    reader.ReadBytes(4 + 4 * 4);
                    Assert.Equal(6, reader.ReadInt32());                // total frames
                    reader.ReadBytes(4 * 3);
                    Assert.Equal(64, reader.ReadInt32());
                    Assert.Equal(48, reader.ReadInt32());

                    // first frame chunk of the movi list: bottom-up 24-bit rows, red first
                    byte[] file = File.ReadAllBytes(target);
                    int movi = Encoding.ASCII.GetString(file).IndexOf("movi", StringComparison.Ordinal);
                    Assert.Equal("00db", Encoding.ASCII.GetString(file, movi + 4, 4));
                    Assert.Equal(64 * 3 * 48, BitConverter.ToInt32(file, movi + 8));
                    Assert.Equal(new byte[] { 0, 0, 255 }, new[] { file[movi + 12], file[movi + 13], file[movi + 14] });
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void BufferedAudioIsWrittenAsTheSamplesGiven()
        {
            string dir = Path.Combine(Path.GetTempPath(), "teldalia-exportavi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, "cam1.avi");
            try
            {
                ExportAvi export = new ExportAvi(target) { TempPath = dir, UseDigitalSignature = false };
                bool? finished = null;
                export.ExportFinished += (s, e) => finished = e.IsSuccessed;

                // one second of two frames and of 8 kHz 16-bit mono audio in two halves
                DateTime start = new DateTime(2026, 1, 1, 10, 0, 0);
                export.WaveFormat = new Teldalia.Client.Shared.Export.AVI.Avi.PCMWAVEFORMAT { wFormatTag = 1, nChannels = 1, nSamplesPerSec = 8000, nAvgBytesPerSec = 16000, nBlockAlign = 2, wBitsPerSample = 16 };
                export.StartMakeBuffer();
                for (int i = 0; i < 2; i++)
                {
                    byte[] frame = Frame(64, 48, Color.Red);
                    export.AddVideoDataToBuffer(frame, frame.Length, start.AddMilliseconds(i * 500));
                    byte[] samples = new byte[8000];
                    for (int b = 0; b < samples.Length; b++) samples[b] = (byte)(0x11 * (i + 1));
                    export.AddAudioDataToBuffer(samples, samples.Length, start.AddMilliseconds(i * 500));
                }
                export.StopMakeBuffer();
                export.StartExport();

                Assert.True(finished);
                // the audio chunks of the movi list hold the two halves as given, in order
                byte[] file = File.ReadAllBytes(target);
                string text = Encoding.ASCII.GetString(file);
                int first = text.IndexOf("01wb", text.IndexOf("movi", StringComparison.Ordinal), StringComparison.Ordinal);
                Assert.Equal(8000, BitConverter.ToInt32(file, first + 4));
                Assert.Equal(new byte[] { 0x11, 0x11, 0x11, 0x11 }, new[] { file[first + 8], file[first + 9], file[first + 10], file[first + 11] });
                int second = text.IndexOf("01wb", first + 8 + 8000, StringComparison.Ordinal);
                Assert.Equal(new byte[] { 0x22, 0x22, 0x22, 0x22 }, new[] { file[second + 8], file[second + 9], file[second + 10], file[second + 11] });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

/*
 * Declares the result and status enums for export tasks, plus a helper that appends an export
 * trailer to an existing video file. VideoAdditionalInfo.Write encodes the export time, user name,
 * expiry days and signature as Base64 text. It appends that text, then its length and a fixed
 * marker, so a reader can find the block from the end of the file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Belikov.GenuineChannels.Security;
using ICSharpCode.SharpZipLib.Zip;
using Teldalia.Client.ExportMonitor.Interfaces;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Net.FtpClient;


namespace Teldalia.Client.ExportMonitor
{
    public enum ExportTaskResult
    {
        None,
        Success,
        Failed,
        Canceled,
        Hold,
        DownLoad,
        Start
    }

    public enum ExportTaskStatus
    {
        None,
        Downloading,
        MakingAvi,
        MakingDigitalSignature,
        Completed
    }

    public static class VideoAdditionalInfo
    {
        public static void Write(string filePath, string userName, int expiredDay, string signature)
        {
            // Stamps the export with the current UTC time.
            Write(filePath, DateTime.UtcNow, userName, expiredDay, signature);
        }


        public static void Write(string filePath, DateTime exportedUtcTime,
                            string userName, int expiredDay, string signature)
        {
            // A missing file throws before anything is opened.
            if (!File.Exists(filePath))
            {
                throw new Exception
                    (string.Format("Can't find file. ({0})", filePath));
            }

            // Fields are comma-separated, with the time written as 14 digits in yyyyMMddHHmmss
            // order.
            string exportInfo = string.Format("{0},{1},{2},{3}", exportedUtcTime.ToString("yyyyMMddHHmmss"), userName, expiredDay, signature);
            byte[] AscStr = Encoding.UTF8.GetBytes(exportInfo);

            string base64 = Convert.ToBase64String(AscStr);

            using (StreamWriter sw = new StreamWriter(File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite)))
            {
                // The original length is kept so that a failed append can be cut back.
                long originFileLength = sw.BaseStream.Length;

                try
                {
                    // The trailer written after the old end is the Base64 text, then its character
                    // count as 4 raw bytes, then [EXINFO]; Base64 is ASCII, so characters equal
                    // bytes. Flush must come before the raw length write so that the buffered text
                    // lands first.
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.Write(base64);
                    sw.Flush();
                    sw.BaseStream.Write(ToByteArray(base64.Length), 0, 4);
                    sw.Write("[EXINFO]");
                }
                catch (Exception ex)
                {
                    // Truncates any partial append before rethrowing.
                    sw.BaseStream.SetLength(originFileLength);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Copies the int through unmanaged memory, which gives the process's native byte order: 20
        /// becomes 14 00 00 00 on little-endian hardware.
        /// </summary>
        private static byte[] ToByteArray(int value)
        {
            IntPtr ptr = Marshal.AllocHGlobal(4);
            byte[] bytes = new byte[4];

            try
            {
                Marshal.WriteInt32(ptr, value);
                Marshal.Copy(ptr, bytes, 0, bytes.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return bytes;
        }
    }
}

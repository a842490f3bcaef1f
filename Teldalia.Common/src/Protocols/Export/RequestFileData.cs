/*
 * Carries a file request on the wire: request ID, source path and start position, with conversion
 * to and from bytes. The layout is a 4-byte ID, a 4-byte character count, two bytes per path
 * character, then an 8-byte position, all in BitConverter's machine byte order. Parsing reads the
 * fields in that order and stops at the first field the input is too short for.
 */
namespace Teldalia.Common.Protocols.Export
{
    using Teldalia.Common.Interfaces;
    using System;

    public struct RequestFileData : IProtocolData
    {
        private int requestID;
        private int sourceFilePathLength;
        private char[] sourceFilePath;
        private long sourceFilePosition;
        public RequestFileData(int id, string filePath, long filePosition)
        {
            this.requestID = id;
            char[] pathChars = filePath.ToCharArray();
            this.sourceFilePathLength = pathChars.Length;
            this.sourceFilePath = new char[pathChars.Length];
            // Buffer.BlockCopy counts bytes, so the length is doubled to copy every two-byte char.
            Buffer.BlockCopy(pathChars, 0, this.sourceFilePath, 0, 2 * pathChars.Length);
            this.sourceFilePosition = filePosition;
        }

        /// <summary>
        /// Fields the input is too short for keep their zero or null defaults. A negative path
        /// length leaves the path null and the position 0.
        /// </summary>
        public RequestFileData(byte[] buffer)
        {
            int startIndex = 0;
            byte[] dst = null;
            this.requestID = 0;
            this.sourceFilePathLength = 0;
            this.sourceFilePath = null;
            this.sourceFilePosition = 0L;
            if ((startIndex + 4) <= buffer.Length)
            {
                dst = new byte[4];
                Buffer.BlockCopy(buffer, startIndex, dst, 0, dst.Length);
                this.requestID = BitConverter.ToInt32(dst, 0);
                startIndex += dst.Length;
                if ((startIndex + 4) <= buffer.Length)
                {
                    dst = new byte[4];
                    Buffer.BlockCopy(buffer, startIndex, dst, 0, dst.Length);
                    this.sourceFilePathLength = BitConverter.ToInt32(dst, 0);
                    startIndex += dst.Length;
                    // The path needs two bytes per char: a length of 5 requires 10 more bytes
                    // after the first 8.
                    if ((this.sourceFilePathLength >= 0) && ((startIndex + (2 * this.sourceFilePathLength)) <= buffer.Length))
                    {
                        this.sourceFilePath = new char[this.sourceFilePathLength];
                        Buffer.BlockCopy(buffer, startIndex, this.sourceFilePath, 0, 2 * this.sourceFilePathLength);
                        startIndex += 2 * this.sourceFilePathLength;
                        if ((startIndex + 8) <= buffer.Length)
                        {
                            dst = new byte[8];
                            Buffer.BlockCopy(buffer, startIndex, dst, 0, dst.Length);
                            this.sourceFilePosition = BitConverter.ToInt64(dst, 0);
                        }
                    }
                }
            }
        }

        public int RequestID
        {
            get
            {
                return this.requestID;
            }
        }
        public int FilePathLength
        {
            get
            {
                return this.sourceFilePathLength;
            }
        }
        public char[] FilePath
        {
            get
            {
                return this.sourceFilePath;
            }
        }
        public long FilePosition
        {
            get
            {
                return this.sourceFilePosition;
            }
        }
        public void FromByteArray(byte[] buffer)
        {
            this.FromByteArray(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Uses the same layout as the parsing constructor, but bounded by count from startIndex.
        /// Fields that are not reached keep their current values instead of being reset.
        /// </summary>
        public void FromByteArray(byte[] buffer, int startIndex, int count)
        {
            byte[] dst = null;
            int bytesRead = 0;
            if ((bytesRead + 4) <= count)
            {
                dst = new byte[4];
                Buffer.BlockCopy(buffer, startIndex, dst, 0, dst.Length);
                this.requestID = BitConverter.ToInt32(dst, 0);
                startIndex += dst.Length;
                bytesRead += dst.Length;
                if ((bytesRead + 4) <= count)
                {
                    dst = new byte[4];
                    Buffer.BlockCopy(buffer, startIndex, dst, 0, dst.Length);
                    this.sourceFilePathLength = BitConverter.ToInt32(dst, 0);
                    startIndex += dst.Length;
                    bytesRead += dst.Length;
                    if ((this.sourceFilePathLength >= 0) && ((bytesRead + (2 * this.sourceFilePathLength)) <= count))
                    {
                        this.sourceFilePath = new char[this.sourceFilePathLength];
                        Buffer.BlockCopy(buffer, startIndex, this.sourceFilePath, 0, 2 * this.sourceFilePathLength);
                        startIndex += 2 * this.sourceFilePathLength;
                        bytesRead += 2 * this.sourceFilePathLength;
                        if ((bytesRead + 8) <= count)
                        {
                            dst = new byte[8];
                            Buffer.BlockCopy(buffer, startIndex, dst, 0, dst.Length);
                            this.sourceFilePosition = BitConverter.ToInt64(dst, 0);
                        }
                    }
                }
            }
        }

        public byte[] ToByteArray()
        {
            int offset = 0;
            byte[] src = null;
            byte[] dst = new byte[this.GetSize()];
            src = BitConverter.GetBytes(this.requestID);
            Buffer.BlockCopy(src, 0, dst, offset, src.Length);
            offset += src.Length;
            src = BitConverter.GetBytes(this.sourceFilePathLength);
            Buffer.BlockCopy(src, 0, dst, offset, src.Length);
            offset += src.Length;
            // Copies sourceFilePathLength chars, so the length and the array must agree.
            Buffer.BlockCopy(this.sourceFilePath, 0, dst, offset, 2 * this.sourceFilePathLength);
            offset += 2 * this.sourceFilePathLength;
            src = BitConverter.GetBytes(this.sourceFilePosition);
            Buffer.BlockCopy(src, 0, dst, offset, src.Length);
            return dst;
        }

        public int GetSize()
        {
            // 16 fixed bytes (4 + 4 + 8) plus two per character, so a 10-character path gives 36
            // bytes.
            return (0x10 + (2 * this.sourceFilePathLength));
        }

        public string ConvertFilePathToString()
        {
            // The server uses this string for both File.Exists and File.Open.
            return new string(this.sourceFilePath);
        }
    }
}

/*
 * Holds one chunk of a file transfer: a request id, a file offset, a length and that many payload
 * bytes, laid out back to back in BitConverter's machine byte order as 4 + 8 + 4 header bytes
 * followed by the data. ToByteArray writes this layout, and the byte-array constructor and
 * FromByteArray read it, each stopping at the first field whose bytes are not all present.
 */
using System;
using System.Text;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Protocols.Export
{
	public struct TransferFileData : IProtocolData
	{
		/// <summary>
		/// Takes the first dataSize bytes of data, so data must be at least that long; a size of
		/// zero or less leaves FileData null.
		/// </summary>
		public TransferFileData(int id, long position, int dataSize, byte[] data)
		{
			requestID = id;
			filePosition = position;
			fileDataSize = dataSize;

			fileData = null;
			if (dataSize > 0)
			{
				fileData = new byte[dataSize];
				Buffer.BlockCopy(data, 0, fileData, 0, dataSize);
			}
		}

		public TransferFileData(byte[] buffer)
		{
			int startIndex = 0;			
			byte[] temp = null;

			requestID = 0;
			filePosition = 0;
			fileDataSize = 0;
			fileData = null;

			// Each field is read only when all its bytes are present; an early return leaves the
			// later fields zero or null.
			if (startIndex + sizeof(int) > buffer.Length) return;
			temp = new byte[sizeof(int)];
			Buffer.BlockCopy(buffer, startIndex, temp, 0, temp.Length);
			requestID = BitConverter.ToInt32(temp, 0);
			startIndex += temp.Length;
			
			if (startIndex + sizeof(long) > buffer.Length) return;
			temp = new byte[sizeof(long)];
			Buffer.BlockCopy(buffer, startIndex, temp, 0, temp.Length);
			filePosition = BitConverter.ToInt64(temp, 0);
			startIndex += temp.Length;

			if (startIndex + sizeof(int) > buffer.Length) return;
			temp = new byte[sizeof(int)];
			Buffer.BlockCopy(buffer, startIndex, temp, 0, temp.Length);
			fileDataSize = BitConverter.ToInt32(temp, 0);
			startIndex += temp.Length;

			// If the declared size is longer than the bytes present, FileDataSize is kept but
			// FileData stays null. A negative size is treated the same way.
			if (fileDataSize < 0 || startIndex + fileDataSize > buffer.Length) return;
			fileData = new byte[fileDataSize];
			Buffer.BlockCopy(buffer, startIndex, fileData, 0, fileDataSize);
		}

		private int requestID;
		public int RequestID { get { return requestID; } }
		
		private long filePosition;
		public long FilePosition { get { return filePosition; } }
		
		private int fileDataSize;
		public int FileDataSize { get { return fileDataSize; } }
		
		private byte[] fileData;
		public byte[] FileData { get { return fileData; } }

		#region IProtocolData
		public void FromByteArray(byte[] buffer)
		{
			this.FromByteArray(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Here count, not buffer.Length, bounds the read, and fields are not cleared first: with
		/// count 16 and a declared size of 0, FileData becomes an empty array, while a declared
		/// size of 5 keeps the old FileData.
		/// </summary>
		public void FromByteArray(byte[] buffer, int startIndex, int count)
		{
			byte[] temp = null;

			int size = 0;
			
			if (size + sizeof(int) > count) return;
			temp = new byte[sizeof(int)];
			Buffer.BlockCopy(buffer, startIndex, temp, 0, temp.Length);
			requestID = BitConverter.ToInt32(temp, 0);
			startIndex += temp.Length;
			size += temp.Length;

			if (size + sizeof(long) > count) return;
			temp = new byte[sizeof(long)];
			Buffer.BlockCopy(buffer, startIndex, temp, 0, temp.Length);
			filePosition = BitConverter.ToInt64(temp, 0);
			startIndex += temp.Length;
			size += temp.Length;

			if (size + sizeof(int) > count) return;
			temp = new byte[sizeof(int)];
			Buffer.BlockCopy(buffer, startIndex, temp, 0, temp.Length);
			fileDataSize = BitConverter.ToInt32(temp, 0);
			startIndex += temp.Length;
			size += temp.Length;

			if (fileDataSize < 0 || size + fileDataSize > count) return;
			fileData = new byte[fileDataSize];
			Buffer.BlockCopy(buffer, startIndex, fileData, 0, fileDataSize);
		}

		public byte[] ToByteArray()
		{
			// GetSize includes fileDataSize, so a 100-byte chunk gives a 116-byte buffer.
			byte[] buffer = new byte[GetSize()];
			byte[] temp = null;

			int size = 0;

			temp = BitConverter.GetBytes(requestID);
			Buffer.BlockCopy(temp, 0, buffer, size, temp.Length);
			size += temp.Length;

			temp = BitConverter.GetBytes(filePosition);
			Buffer.BlockCopy(temp, 0, buffer, size, temp.Length);
			size += temp.Length;

			temp = BitConverter.GetBytes(fileDataSize);
			Buffer.BlockCopy(temp, 0, buffer, size, temp.Length);
			size += temp.Length;

			// With a size of zero only the 16-byte header is written.
			if (fileDataSize > 0)
			{
				Buffer.BlockCopy(fileData, 0, buffer, size, fileDataSize);
			}

			return buffer;
		}

		public int GetSize()
		{
			return sizeof(int) + sizeof(long) + sizeof(int) + fileDataSize;
		}
		#endregion
	}
}

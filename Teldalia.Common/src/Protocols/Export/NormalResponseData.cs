/*
 * Carries a success flag, a signed result code and an unsigned error code as a fixed-size struct
 * that turns into bytes and back by marshalling its fields in declaration order through
 * StreamDataUtilities; the shorter constructors set the omitted codes to zero.
 */
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Protocols.Export
{
#region Data Structure

	public struct NormalResponseData : IProtocolData
	{
		private bool responseResult;
		private int responseResultCode;
		private uint errorCode;

		public NormalResponseData(bool result) : this(result, 0, 0) { }
		public NormalResponseData(bool result, int resultCode) : this(result, resultCode, 0) { }
		public NormalResponseData(bool result, int resultCode, uint error)
		{
			this.responseResult = result;
			this.responseResultCode = resultCode;
			this.errorCode = error;
		}

		/// <summary>
		/// Decodes into a temporary and copies its values, so fields beyond the end of a short
		/// buffer come out zero.
		/// </summary>
		public NormalResponseData(byte[] buffer)
		{
            NormalResponseData rData;
            rData = StreamDataUtilities.FromByteArray<NormalResponseData>(buffer);
			this.responseResult = rData.Result;
			this.responseResultCode = rData.ResultCode;
			this.errorCode = rData.ErrorCode;
		}
		public bool Result { get { return this.responseResult; } }
		public int ResultCode { get { return this.responseResultCode; } }

		public uint ErrorCode { get { return errorCode; } }

		#region IProtocolData Members

		public void FromByteArray(byte[] buffer)
		{
			this.FromByteArray(buffer, 0, buffer.Length);
		}

		public void FromByteArray(byte[] buffer, int startIndex, int count)
		{
			this = StreamDataUtilities.FromByteArray<NormalResponseData>(buffer, startIndex, count);
		}

		public byte[] ToByteArray()
		{
			return StreamDataUtilities.ToByteArray(this);
		}
		#endregion
		#region ICoreData members
		/// <summary>
		/// Default marshalling makes the bool a four-byte BOOL, so this is 12, the same length
		/// ToByteArray returns.
		/// </summary>
		public int GetSize()
		{
            return System.Runtime.InteropServices.Marshal.SizeOf(this);
		}
		#endregion
	}
	
#endregion


}

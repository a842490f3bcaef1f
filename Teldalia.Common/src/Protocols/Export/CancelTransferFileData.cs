/*
 * Carries one request ID as a fixed four-byte protocol message, converting between the int and its
 * BitConverter bytes in the machine's byte order.
 */
using System;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Protocols.Export
{
  public struct CancelTransferFileData : IProtocolData
  {
    private int requestID;

    public CancelTransferFileData(int id)
    {
      this.requestID = id;
    }

    public CancelTransferFileData(byte[] buffer)
    {
      int Index = 0;
      byte[] data = null;

      requestID = 0;

      // A buffer shorter than four bytes leaves the ID at 0 instead of throwing.
      if((Index + sizeof(int)) > buffer.Length)
        return;
      
      data = new byte[sizeof(int)];

      Buffer.BlockCopy(buffer, Index, data, 0, data.Length);
      requestID = BitConverter.ToInt32(data, 0);
    }

    #region Properties

    public int RequestID
    {
      get { return requestID; }
    }

    #endregion
   
    #region IProtocolData Members

    public void FromByteArray(byte[] buffer)
    {
      FromByteArray(buffer, 0, buffer.Length);
    }

    public void FromByteArray(byte[] buffer, int startIndex, int count)
    {
      byte[] data = null;
      int Index = 0;

      // Only count is compared with the four-byte size, and the bytes are read from startIndex;
      // when count is under four, the current ID is kept.
      if((Index + sizeof(int)) > count)
        return;
      
      data = new byte[sizeof(int)];

      Buffer.BlockCopy(buffer, startIndex, data, 0, data.Length);
      requestID = BitConverter.ToInt32(data, 0);
    }

    public byte[] ToByteArray()
    {
      byte[] result = new byte[this.GetSize()];
      byte[] data = null;
      int Index = 0;
      
      // Round-trips with the byte-array constructor: ID 5 becomes bytes 05 00 00 00 on a
      // little-endian machine.
      data = BitConverter.GetBytes(requestID);
      Buffer.BlockCopy(data, 0, result, Index, data.Length);
      
      return result;
    }

    public int GetSize()
    {
      return sizeof(int);
    }

    #endregion
  }
}

namespace Teldalia.Common.Net
{
    /// <summary>
    /// CRC-16/CCITT (polynomial 0x1021, initial value 0xFFFF) of a byte block.
    /// </summary>
    public static class CRC_CCITT_16
    {
        public static ushort GetCRC16String(byte[] bytes, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= (ushort)(bytes[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}

namespace Teldalia.Common.Net
{
    /// <summary>
    /// Kind of data an SSP packet carries (one byte of its header).
    /// </summary>
    public enum DataType : byte
    {
    }

    /// <summary>
    /// Direction or mode of an SSP packet (one byte of its header).
    /// </summary>
    public enum CommunicationType : byte
    {
    }
}

/*
 * Connection modes: Auto (0, the default), two UDP modes and TCP unicast.
 */
namespace Teldalia.Common.Entities
{
    public enum ConnectionTypeEnum
    {
        Auto = 0,
        UDPMulticast = 1,
        UDPUnicast = 2,
        TCPUnicast = 3
    }
}

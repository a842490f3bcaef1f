/*
 * Default is an alias of TCP, so both equal 0 and UDP follows at 1.
 */
namespace Teldalia.Common.Generic
{
	public enum RemotingChannelType
	{
		TCP,
		Default = TCP,
		UDP,
		Http,
		SharedMemory
	}
}

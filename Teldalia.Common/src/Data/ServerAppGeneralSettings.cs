/*
 * Setting keys for general server application settings; the one key defined enables debug writes.
 */
namespace Teldalia.Common.Data
{
	public enum ServerAppGeneralSettings
	{
		EnableDebugWrite
	}
}

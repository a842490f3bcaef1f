/*
 * Application file kinds: Executable is 0 and Configuration is 1.
 */
namespace Teldalia.Common.Generic
{
	public enum ApplicationFileType
	{
		Executable,
		Configuration
	}
}

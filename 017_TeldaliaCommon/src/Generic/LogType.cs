namespace Teldalia.Common.Generic
{
	/// <summary>
	/// Where a log goes: a file, events, both, or debug only.
	/// </summary>
	public enum LogType
	{
		File,
		Event,
		All,
		DebugOnly
	}
}

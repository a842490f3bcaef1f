namespace Teldalia.Common.Generic
{
	/// <summary>
	/// Where a log goes: a file, events, both, or debug only. The kinds the servers name (Info,
	/// Debug, Error, Video, BackOffice, FileOnly) are written like File.
	/// </summary>
	public enum LogType
	{
		File,
		Event,
		All,
		DebugOnly,
		Info,
		Debug,
		Error,
		Video,
		BackOffice,
		FileOnly
	}
}

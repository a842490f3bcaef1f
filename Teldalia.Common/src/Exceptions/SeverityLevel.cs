namespace Teldalia.Common.Exceptions
{
	/// <summary>
	/// Fatal is zero. The levels the servers raise (Error, Moderate, Warning, FYI) follow the
	/// first three, so the numbers no longer order the levels by severity.
	/// </summary>
	public enum SeverityLevel
	{
		Fatal = 0,
		Critical = 1,
		Information = 2,
		Error = 3,
		Moderate = 4,
		Warning = 5,
		FYI = 6
	}
}

namespace Teldalia.Common.Exceptions
{
	/// <summary>
	/// A lower number means a more severe level; Fatal is zero.
	/// </summary>
	public enum SeverityLevel
	{
		Fatal = 0,
		Critical = 1,
		Information = 2
	}
}

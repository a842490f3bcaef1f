namespace Teldalia.Common.Generic
{
	/// <summary>
	/// Logger Kind divide information by purpose
	/// </summary>
	public enum LogKinds
    {
		/// <summary>
		/// debug log, write to file
		/// </summary>
		Debug,
		/// <summary>
		/// log to text file
		/// </summary>
		Info,
		/// <summary>
		/// Error and Warn have no doc comment.
		/// </summary>
		Error,
		Warn
    }
}

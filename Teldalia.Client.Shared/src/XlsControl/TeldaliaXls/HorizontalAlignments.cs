namespace XlsControl.TeldaliaXls
{
	/// <summary>
	/// Horizontal alignment codes stored as a byte, running from General at 0 through Distributed
	/// at 7; Default is an alias for General.
	/// </summary>
	public enum HorizontalAlignments : byte
	{
		Default               = General,
		General               = 0,
		Left                  = 1,
		Centered              = 2,
		Right                 = 3,
		Filled                = 4,
		Justified             = 5,
		CenteredAcrossSelection = 6,
		Distributed           = 7,
	}
}

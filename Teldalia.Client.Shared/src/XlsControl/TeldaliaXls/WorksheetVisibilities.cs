/*
 * Sheet visibility codes from 1 to 3; Default is an alias for Visible.
 */
namespace XlsControl.TeldaliaXls
{
	public enum WorksheetVisibilities : int
	{
		Default     = Visible,
		Visible     = 0x01,
		Hidden      = 0x02,
		StrongHidden= 0x03,
	}
}

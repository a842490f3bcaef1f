/*
 * Vertical alignment codes; Default is an alias for Bottom (2), so default(VerticalAlignments) is
 * Top.
 */
namespace XlsControl.TeldaliaXls
{
	public enum VerticalAlignments : byte
	{
		Default      = Bottom,
		Top          = 0,
		Centered     = 1,
		Bottom       = 2,
		Justified    = 3,
		Distributed  = 4,
	}
}

/*
 * Font family codes stored as a byte; Default is an alias for None at zero.
 */
namespace XlsControl.TeldaliaXls
{
	public enum FontFamilies : byte 
	{
		Default    = None,
		None       = 0,
		Roman      = 1,
		Swiss      = 2,
		Modern     = 3,
		Script     = 4,
		Decorative = 5
	};
}

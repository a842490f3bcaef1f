/*
 * Text direction codes stored as ushort; Default is an alias for ByContext at zero.
 */
namespace XlsControl.TeldaliaXls
{
	// Reading order.
	public enum TextDirections : ushort 
	{
		Default     = ByContext,
		ByContext   = 0x0000,
		LeftToRight = 0x0001,
		RightToLeft = 0x0002
	};
}

/*
 * Escapement codes stored as ushort; Default is an alias for None, so both are zero.
 */
namespace XlsControl.TeldaliaXls
{
	public enum EscapementTypes : ushort
	{
		Default     = None,
		None        = 0x0000,
		Superscript = 0x0100,
		Subscript   = 0x0200
	};
}

/*
 * Underline codes stored as a byte; the accounting variants are 0x21 and 0x22, not the values that
 * follow Double.
 */
namespace XlsControl.TeldaliaXls
{
	public enum UnderlineTypes : byte
	{
		Default             = None,
		None                = 0x00,
		Single              = 0x01,
		Double              = 0x02,
		SingleAccounting    = 0x21,
		DoubleAccounting    = 0x22
	};
}

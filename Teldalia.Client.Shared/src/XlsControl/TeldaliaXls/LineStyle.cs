/*
 * Border line style codes numbered from None at 0x00 through SlantedDashDot at 0x0D, fourteen
 * values in all, stored as ushort.
 */
namespace XlsControl.TeldaliaXls
{
	public enum LineStyle : ushort
	{
		None          = 0x00,
		Thin          = 0x01,
		Medium        = 0x02,
		Dashed        = 0x03,
		Dotted        = 0x04,
		Thick         = 0x05,
		Double        = 0x06,
		Hair          = 0x07,
		MediumDashed  = 0x08,
		DashDot       = 0x09, //DashDotted
		MediumDashDot = 0x0A,
		DashDotDot    = 0x0B, //DashDotDotted
		MediumDashDotDot = 0x0C,
		SlantedDashDot   = 0x0D,
	}
}

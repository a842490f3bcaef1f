/*
 * Font weights from 100 to 900 in steps of 100, stored as ushort; Normal is 400 and Bold is 700.
 */
namespace XlsControl.TeldaliaXls
{
	public enum FontWeight : ushort 
	{
		Thin       = 100, 
		ExtraLight = 200,
		Light      = 300,
		Normal     = 400,
		Medium     = 500,
		SemiBold   = 600,
		Bold       = 700,
		ExtraBold  = 800,
		Heavy      = 900
	};
}

namespace XlsControl.TeldaliaXls
{
	// Excel stores workbook data in these types of sheets.
	public enum WorksheetTypes : int 
	{
		/// <summary>
		/// Default aliases Worksheet, 0x01; zero is not a member, so an unset value matches no
		/// type.
		/// </summary>
		Default     = Worksheet,
		Worksheet   = 0x01,
		Chart       = 0x02,
		VBModule    = 0x03,
	};
}

namespace XlsControl.TeldaliaXls
{
	// Rotation angle or specific value for vertically stacked text.
	public enum TextRotations : int 
	{
		Default = 0x00,
		/// <summary>
		/// Only two named values; any other rotation must be cast from int.
		/// </summary>
		Stacked = 0xFF,
	}
}

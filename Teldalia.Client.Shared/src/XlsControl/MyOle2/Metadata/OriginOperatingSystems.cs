/*
 * Origin operating system codes; Default is an alias for Win32, value 2.
 */
namespace XlsControl.MyOle2.Metadata
{
	public enum OriginOperatingSystems : int
	{
		Win16		= 0x0000,
		Macintosh	= 0x0001,
		Win32		= 0x0002,
		Default		= Win32,
	}
}

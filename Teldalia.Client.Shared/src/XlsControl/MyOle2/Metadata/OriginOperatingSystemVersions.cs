/*
 * Origin operating system version codes; only a zero Default is defined.
 */
namespace XlsControl.MyOle2.Metadata
{
	public enum OriginOperatingSystemVersions : int
	{
        Default = 0x00000000,
	}
}

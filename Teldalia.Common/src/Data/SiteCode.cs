/*
 * Three site codes, numbered 0 to 2 in declaration order.
 */
namespace Teldalia.Common.Data
{
	public enum SiteCode
	{
		JaldaVik,
		RenroLin,
		BrateTix
	}
}

/*
 * Identifies which of four database back ends a data service targets.
 */
namespace Teldalia.Common.Data
{
	public enum DbProviderType
	{
		MSSql2005,
		Oracle,
		Firebird,
		MySQL
	}
}

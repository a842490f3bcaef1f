/*
 * Stored procedures that can be called by name; one is defined.
 */
namespace Teldalia.Common.Data
{
	public enum StoredProcName
	{
		spGetEventLogTypes
	}
}

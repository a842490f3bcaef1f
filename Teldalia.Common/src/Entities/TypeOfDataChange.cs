/*
 * Kinds of data change, valued from DataUpdated at 0 to Reset at 4.
 */
namespace Teldalia.Common.Entities
{
	public enum TypeOfDataChange
	{
		DataUpdated = 0,
		DataDeleted,
		DataAdded,
		StateChanged,
		Reset
	}
}

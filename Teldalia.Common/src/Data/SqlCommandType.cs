/*
 * Kinds of SQL statement; Unknown comes first, so it is the default value.
 */
namespace Teldalia.Common.Data
{
	public enum SqlCommandType
	{
		Unknown,
		Select,
		Insert,
		Update,
		Delete
	}
}

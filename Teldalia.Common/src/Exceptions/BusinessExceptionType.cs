/*
 * Business error kinds: Undefined is 0 and LoginRefused is 1.
 */
namespace Teldalia.Common.Exceptions
{
	public enum BusinessExceptionType
	{
		Undefined,
		LoginRefused
	}
}

/*
 * Marks a token as issued for a server (1) or a user (2).
 */
namespace Teldalia.Servers.Common.Security
{
	public enum TokenType
	{
        Server = 1,
        User = 2,
	}
}

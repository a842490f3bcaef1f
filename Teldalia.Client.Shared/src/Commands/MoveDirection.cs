/*
 * Lists four directions with fixed values 0 to 3.
 */
namespace Teldalia.Client.Shared.Commands
{
    public enum MoveDirection {
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
    }
}

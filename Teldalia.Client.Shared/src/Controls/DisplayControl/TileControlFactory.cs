/*
 * Declares an empty class with no members or behavior.
 */
namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public class TileControlFactory
    {
    }
}

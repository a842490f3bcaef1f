/*
 * Shape kinds: Rectangle is 0, then Ellipse 1 and Triangle 2.
 */
namespace Teldalia.Client.Shared.Controls
{
    public enum DrawShapeTypeEnum
    {
        Rectangle = 0,
        Ellipse,
        Triangle,
    }
}

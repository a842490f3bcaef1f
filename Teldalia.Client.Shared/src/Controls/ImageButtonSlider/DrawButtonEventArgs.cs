/*
 * Declares the handler that takes a sender and DrawButtonEventArgs.
 */
namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    public delegate void DrawButtonEventHandler(object sender, DrawButtonEventArgs e);
}

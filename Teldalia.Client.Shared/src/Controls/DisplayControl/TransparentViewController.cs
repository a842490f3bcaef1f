namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// The controller of the see-through menu over a tile.
    /// </summary>
    public class TransparentViewController
    {
        /// <summary>
        /// The kind of display the menu is over.
        /// </summary>
        public enum ViewControllerType
        {
            Live,
            Search,
        }
    }
}

namespace Teldalia.Client.Shared.Controls.TableLayoutImage
{
    /// <summary>
    /// represents a Tile Clicked event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">TileEventArgs</param>
    public delegate void TileEventHandler(object sender, TileEventArgs e);
}

using System.Windows.Forms;


namespace Teldalia.Client.Shared.Controls.TableLayoutImage
{
	// Custom event arguments that, in addition to the regular event arguments,
	// also contain the index and image tile
	public class TileEventArgs : System.EventArgs
	{
		/// <summary>
		/// Both values are stored as given, with no check that the index matches the tile.
		/// </summary>
		private int tileIndex;
		private ImageTile imageTile;
		public TileEventArgs(int index, ImageTile tile)
		{
			tileIndex = index;
			imageTile = tile;
		}
		
		// Here is the read only index property
		public int TileIndex
		{
			get
			{
				return tileIndex;
			}
		}

		// Here is the read only tile property
		public ImageTile Tile
		{
			get
			{
				return imageTile;
			}
		}
	}
}

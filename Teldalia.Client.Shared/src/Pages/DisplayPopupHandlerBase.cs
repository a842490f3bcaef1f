using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// Base of the context menus of a display control's tiles: DisplayContextMenu hides every entry
    /// of the menu (GetPopupMenu), lets ArrangeMenuItems show those that fit the tile and its camera,
    /// and opens the menu at the point when one is shown.
    /// </summary>
    public class DisplayPopupHandlerBase : PopupHandlerBase, IDisplayControlPopupHandler
    {
        private IDisplayControl displayControl;
        private TileBinding selectedTile;
        private PopupMenu hookedMenu;

        public DisplayPopupHandlerBase()
            : this(null, null, null, null)
        {
        }

        /// <summary>
        /// With a model the handler takes no room; it lives in the container's controls.
        /// </summary>
        public DisplayPopupHandlerBase(ContainerControl containerControl, object pmod, ICommandsModel command, IDataService data)
            : base(pmod, command, data)
        {
            if (pmod != null)
            {
                Size = new Size(0, 0);
                Location = new Point(0, 0);
            }
            if (containerControl != null)
                containerControl.Controls.Add(this);
        }

        protected IDisplayControl DisplayControl { get { return displayControl; } }

        protected TileBinding SelectedTile { get { return selectedTile; } }

        /// <summary>
        /// The camera on the tile the menu is for, or null.
        /// </summary>
        protected Camera SelectedCamera
        {
            get { return selectedTile != null && selectedTile.HasAssignedCamera ? selectedTile.AssignedCamera : null; }
        }

        protected virtual PopupMenu GetPopupMenu()
        {
            return null;
        }

        /// <summary>
        /// Shows the entries that fit; the base reports whether any entry is shown.
        /// </summary>
        protected virtual bool ArrangeMenuItems()
        {
            PopupMenu menu = GetPopupMenu();
            if (menu == null)
                return false;
            foreach (BarItemLink link in menu.ItemLinks)
                if (link.Item.Visibility == BarItemVisibility.Always)
                    return true;
            return false;
        }

        protected virtual BarItemVisibility ConvertToVisibility(bool visible)
        {
            return visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// location: the screen point of the click, as a menu's Show takes it.
        /// </summary>
        public void DisplayContextMenu(TileBinding tb, Point location)
        {
            selectedTile = tb;
            displayControl = tb != null ? tb.DisplayControl : null;
            PopupMenu menu = GetPopupMenu();
            if (menu == null)
                return;
            if (hookedMenu != menu)
            {
                menu.Popup += delegate { OnPopupMenuOpened(); };
                menu.CloseUp += delegate { OnPopupMenuClosed(); };
                hookedMenu = menu;
            }
            foreach (BarItemLink link in menu.ItemLinks)
                link.Item.Visibility = BarItemVisibility.Never;
            if (!ArrangeMenuItems())
                return;
            menu.ShowPopup(location);
        }
    }
}

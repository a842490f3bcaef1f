/*
 * Combinable flags for popup menu items; All is 0x0007, which is AddItem, DeleteItem and EditItem
 * ORed together.
 */
using System;

namespace Teldalia.Client.Shared.Pages
{
    [FlagsAttribute()]
    public enum PopupMenuItemsType : int
    {
        AddItem = 0x0001,
        DeleteItem = 0x0002,
        EditItem = 0x0004,
        All = 0x0007,
    }
}

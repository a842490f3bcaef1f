using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared.Generic;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Joins RibbonItemEnum to the main form's ribbon. A member's prefix (ButtonItem_, CheckItem_,
    /// SubItem_) gives the kind of its item, and the rest of its name gives the bar item, which the
    /// designer names "barItem" + that rest (ButtonItem_FullScreen is barItemFullScreen).
    /// </summary>
    internal static class RibbonUtilities
    {
        public static RibbonItemType GetRibbonItemType(RibbonItemEnum item)
        {
            string itemString = item.ToString();

            if (itemString.StartsWith("CheckItem_"))
            {
                return RibbonItemType.CheckItem;
            }
            if (itemString.StartsWith("SubItem_"))
            {
                return RibbonItemType.SubItem;
            }
            return RibbonItemType.ButtonItem;
        }

        /// <summary>
        /// Null when the ribbon holds no bar item of that name.
        /// </summary>
        public static BarItem GetBarItemBy(RibbonControl ribbon, RibbonItemEnum item)
        {
            string itemString = item.ToString();
            string barItemName = "barItem" + itemString.Substring(itemString.IndexOf('_') + 1);

            foreach (BarItem barItem in ribbon.Items)
            {
                if (barItem.Name == barItemName)
                {
                    return barItem;
                }
            }
            return null;
        }
    }
}

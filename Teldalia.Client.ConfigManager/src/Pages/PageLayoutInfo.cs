using System.Windows.Forms;

namespace Teldalia.Client.ConfigManager.Pages
{
    /// <summary>
    /// Fixed pixel layout shared by settings pages and their tab sub-pages. TabSubPageWidth equals
    /// the minimum width of pageUsers1.
    /// </summary>
    public class PageLayoutInfo
    {
        /// <summary>
        /// Child page width.
        /// </summary>
        public const int TabSubPageWidth = 742;

        /// <summary>
        /// Child page height.
        /// </summary>
        public const int TabSubPageHeight = 595;

        //The child page.
        public const int TabSubPageBottomSeperateLeft = 0;
        /// <summary>
        /// The separator line sits 39 pixels above the sub-page bottom (595 - 556), with the
        /// buttons at 569 below it.
        /// </summary>
        public const int TabSubPageBottomSeperateTop = 556;
        public const int TabSubPageBottomSeperateWidth = 742;
        public const int TabSubPageBottomSeperateHeight = 2;

        //The cancel and ok button in the child page.
        public const int TabSubPageCancelLeft = 588;
        public const int TabSubPageCancelTop = 569;
        /// <summary>
        /// The OK button is 76 pixels right of Cancel (664 - 588), on the same row.
        /// </summary>
        public const int TabSubPageOKLeft = 664;
        public const int TabSubPageOKTop = 569;


        /// <summary>
        /// The setting page width.
        /// </summary>
        public const int SettingPageWidth = 757;

        /// <summary>
        /// The setting page height.
        /// </summary>
        public const int SettingPageHeight = 688;

        /// <summary>
        /// The setting Tab control layout.
        /// </summary>
        public const int SettingTabCtrlLeft = 3;
        /// <summary>
        /// The tab control starts 6 pixels below the 53-pixel top page; 59 + 626 leaves 3 pixels
        /// under it within the 688-pixel page.
        /// </summary>
        public const int SettingTabCtrlTop = 59;
        public const int SettingTabCtrlWidth = 751;
        public const int SettingTabCtrlHeight = 626;
        public const DockStyle SettingTabCtrlDock = DockStyle.None;

        /// <summary>
        /// The setting top page.
        /// </summary>
        public const int SettingTopPageWidth = 757;
        public const int SettingTopPageHeight = 53;
        public const DockStyle SettingTopPageDock = DockStyle.Top;

    }
}

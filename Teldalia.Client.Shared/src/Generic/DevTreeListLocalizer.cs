using DevExpress.XtraTreeList.Localization;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The tree lists' texts of the clients; the texts it has not got stay the default ones.
    /// </summary>
    public class DevTreeListLocalizer : TreeListLocalizer
    {
    }
}

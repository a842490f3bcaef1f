using DevExpress.XtraBars.Localization;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The ribbon and bars' texts of the clients; the texts it has not got stay the default ones.
    /// </summary>
    public class RibbonBarLocalizer : BarLocalizer
    {
    }
}

using DevExpress.XtraBars.Ribbon;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// The ribbon form the clients' main forms (Config Manager, Remote Client) derive from.
    /// </summary>
    public class CustomRibbonForm : RibbonForm
    {
    }
}

using System;
using DevExpress.XtraBars;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// The bar and docking controller of the client modules; the designers set its appearances.
    /// </summary>
    public class CustomBarAndDockingController : BarAndDockingController
    {
    }
}

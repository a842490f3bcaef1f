/*
 * Declares a ribbon item whose Enabled and IsAllowed flags are set separately.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IRibbonItem
    {
        bool Enabled { get; set; }
        bool IsAllowed { get; set; }
    }
}

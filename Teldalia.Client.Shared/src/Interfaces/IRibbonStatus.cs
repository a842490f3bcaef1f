/*
 * Declares a ribbon status that carries a module count and reports item changes through an event.
 */
using Teldalia.Client.Shared.Generic;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IRibbonStatus
    {
        event RibbonItemStatusEventHandler ItemStatusChanged;
        int ModuleCount { get; }
    }
}

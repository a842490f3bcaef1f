/*
 * Declares a callback signature receiving smart search start event arguments.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Search.Pages
{
    public delegate void SmartSearchStart(SmartSearchStartEventArgs smartSearchEvt);
}

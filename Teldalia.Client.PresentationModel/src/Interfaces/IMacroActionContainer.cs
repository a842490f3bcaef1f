/*
 * Contract for a type that exposes sorted binding lists of macro action items, action types and
 * action groups through getter-only properties.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.Interfaces
{
    public interface IMacroActionContainer
    {
        SortedBindingList<ActionItem> ActionItems { get; }
        SortedBindingList<ActionType> ActionTypes { get; }
        SortedBindingList<ActionGroup> ActionGroups
        {
            get;
        }
    }
}

/*
 * Contract for creating a new item from a parameter, then ending or cancelling it, with completion
 * events.
 */
using System;

namespace Teldalia.Client.PresentationModel
{
    public interface IEditableNewItem
    {
        event EventHandler SaveChangesFinished;
        event EventHandler CancelChangesFinished;

        object AddNew(object objParam);
        void EndNew();
        bool IsUnsavedChanges { get; }
        void CancelNew();
        bool IsSaveOK();
    }
}

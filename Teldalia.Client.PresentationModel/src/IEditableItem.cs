/*
 * Contract for editing one loaded object: load it, check for unsaved changes or validity, then
 * save or cancel, with completion events.
 */
using System;
using Teldalia.Common;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel
{
    public interface IEditableItem
    {
        event EventHandler SaveChangesFinished;
        event EventHandler CancelChangesFinished;

        void Load(object objEntity);
        bool IsUnsavedChanges { get; }
        void SaveChanges();
        void CancelChanges();
        bool IsSaveOK();
    }
}

/*
 * Contract for a device editor that creates a new entry of a node type on a storage server, loads
 * a selected object, and saves, cancels or deletes, reporting unsaved changes and whether saving
 * is allowed.
 */
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel
{
    public interface IEditableDeviceModel
    {
        bool IsAddingNew { get; }
        bool NotAddingNew { get; }
        bool IsUnsavedChanges { get; }

        object AddNew(TeldaliaNodeType nodeType, StorageServer storageServer);
        void EndNew();
        void CancelNew();

        void LoadData(TeldaliaNodeType nodeType, object objSelected);
        bool SaveChanges();
        void CancelChanges();
        void DeleteSelectedData();
        bool IsSaveOK();
    }
}

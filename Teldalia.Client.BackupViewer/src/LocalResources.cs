/*
 * Declares LocalResources as an empty subclass that adds nothing to LocalResourcesEx.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Client.BackupViewer
{
    class LocalResources : Teldalia.Client.BackupViewerResources.LocalResourcesEx
    {
    }
}

/*
 * The constructor takes a data store and keeps no state from it.
 */
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;

namespace Teldalia.Client.Shared.Controls.GridLayoutDesigner
{
    public class LayoutDesignerModel
    {
        public LayoutDesignerModel(IDataStore data)
        {
        }
    }
}

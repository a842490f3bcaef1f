/*
 * Declares expand-all and collapse-all for a tree list; ISystemViewer builds on it.
 */
using Teldalia.Common.Client;

using DevExpress.XtraTreeList.Nodes;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ITreeList
    {
        void ExpandAll();
        void CollapseAll();
    }
}

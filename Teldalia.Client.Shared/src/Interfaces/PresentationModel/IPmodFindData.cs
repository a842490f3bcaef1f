/*
 * Declares the presentation model of a find screen over tree nodes. Callers set view types, node
 * types, property filter criteria and denied nodes. They read back views per FindViewType or
 * filtered by node type, and record single or multiple selections.
 */
using System.Collections.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{    
    /// <summary>
    /// None is zero, the default for an unset value; OnlyCustomGroup is a separate value next to
    /// CustomGroup.
    /// </summary>
    public enum FindViewType
    {
        None = 0x00, 
        System = 0x01,
        CustomGroup = 0x02, 
        OnlyCustomGroup = 0x03,
        User = 0x04, 
        Schedule = 0x05,
        MacroAlarm = 0x06,
    };

    public interface IPmodFindData
    {        
        /// <summary>
        /// Returns GenericListItem entries, whereas GetFindNodeTypes returns the node types
        /// themselves.
        /// </summary>
        List<GenericListItem> FindNodeTypeInfos { get; }        
        ITeldaliaTreeNode SelectedNode { get; }
        SortedBindingList<ITeldaliaTreeNode> SelectedNodes { get; }
        /// <summary>
        /// Lists denied node types, whereas SetDeniedNodes takes node instances.
        /// </summary>
        List<TeldaliaNodeType> DeniedChildNodes { get; }
        

        List<TeldaliaNodeType> GetFindNodeTypes();
        /// <summary>
        /// Find 화면에 NodeType에 일치하는 항목을 Filteredview로 만들어서 전달.
        /// </summary>
        List<ITeldaliaTreeNode> GetFilteredView(TeldaliaNodeType type);

        /// <summary>
        /// Find 화면에 표시되지 말아야 할 NodeType 목록을 Return 
        /// </summary>
        List<TeldaliaNodeType> GetExcludedNodeTypes();

        /// <summary>
        /// Returns the nodes for one FindViewType, unlike GetFilteredView, which filters by node
        /// type.
        /// </summary>
        List<ITeldaliaTreeNode> GetView(FindViewType viewType);
        void SetSelectedNode(ITeldaliaTreeNode node);
        /// <summary>
        /// Takes a sorted binding list, matching the type of the SelectedNodes property.
        /// </summary>
        void SetSelectedNodes(SortedBindingList<ITeldaliaTreeNode> nodes);
        List<FilterCriteria> GetPropertyFilter();
        void SetViewTypes(List<FindViewType> types);
        void SetFindNodeTypes(List<TeldaliaNodeType> nodeTypes);
        /// <summary>
        /// Takes the same FilterCriteria list type that GetPropertyFilter returns.
        /// </summary>
        void SetPropertyFilter(List<FilterCriteria> filterItems);
        List<ITeldaliaTreeNode> GetFilterNodes();        
        void SetDeniedNodes(List<ITeldaliaTreeNode> nodes);        
    }
}

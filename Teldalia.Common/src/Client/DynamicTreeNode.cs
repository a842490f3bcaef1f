/*
 * Tree node that displays "Loading data ..." and wraps another node in Data together with a node
 * index and a page index. It reports TempListItem as both node type and image type, an ID of 0 and
 * no children.
 */
using Teldalia.Common.Generic;
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class DynamicTreeNode : ITeldaliaTreeNode
  {
    private System.Guid _Guid;
    private ITeldaliaTreeNode dataNode;

    public DynamicTreeNode(ITeldaliaTreeNode data, int nodeIndex, int pageIndex)
    {
      this.dataNode = data;
      this.NodeIndex = nodeIndex;
      this.PageIndex = pageIndex;
    }

    public ITeldaliaTreeNode Data
    {
      get
      {
        return this.dataNode;
      }
      set
      {
        this.dataNode = value;
      }
    }

    public int NodeIndex { get; set; }

    public int PageIndex { get; set; }

    public TeldaliaNodeType GetNodeType()
    {
      return TeldaliaNodeType.TempListItem;
    }

    public TeldaliaNodeType GetImageType()
    {
      return TeldaliaNodeType.TempListItem;
    }

    public System.Guid Guid
    {
      get
      {
        // Guid.Empty marks an unassigned id: the first read creates a new Guid, and later reads
        // return that same one.
        if (this._Guid == System.Guid.Empty)
          this._Guid = System.Guid.NewGuid();
        return this._Guid;
      }
    }

    public int ID
    {
      get
      {
        return 0;
      }
    }

    public string DisplayText
    {
      get
      {
        return "Loading data ...";
      }
    }

    public SortedBindingList<ITeldaliaTreeNode> ChildNodes
    {
      get
      {
        // The node has no children: reading gives null and assigning throws NotSupportedException.
        return null;
      }
      set
      {
        throw new NotSupportedException();
      }
    }

    public ITeldaliaTreeNode ParentNode { get; set; }
  }
}

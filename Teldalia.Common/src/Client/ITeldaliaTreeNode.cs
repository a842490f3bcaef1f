/*
 * Common contract for tree nodes: node and image type, a Guid, an integer ID, display text and a
 * settable child list held in a SortedBindingList.
 */
using System;
using System.Windows.Forms;

using Teldalia.Common.Generic;

namespace Teldalia.Common.Client
{
	public interface ITeldaliaTreeNode
	{
		TeldaliaNodeType GetNodeType();
		TeldaliaNodeType GetImageType();

		Guid Guid { get; }
		int ID { get; }
		string DisplayText { get; }
		SortedBindingList<ITeldaliaTreeNode> ChildNodes { get; set; }
	}
}

/*
 * Pages tree nodes into a virtual list: callers load a page by index either directly or through
 * BeginLoadNextPage with a completion delegate, read TotalRows, PageSize and ListData, and listen
 * to SourceListChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Teldalia.Common.Generic;

namespace Teldalia.Common.Client
{
	public interface IVirtualListProvider
	{
		event EventHandler SourceListChanged;

		IList<ITeldaliaTreeNode> ListData { get; }
		void LoadNextPage(int pageIndex);
		void BeginLoadNextPage(int pageIndex, VoidDelegate notifyCompleteMethod);

		int TotalRows { get; }
		int PageSize { get; set; }
	}
}

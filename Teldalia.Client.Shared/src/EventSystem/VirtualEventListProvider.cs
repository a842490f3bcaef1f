/*
 * IVirtualListProvider implementation in which the data, paging properties and page-loading
 * methods all throw NotSupportedException, so rows cannot be read or paged through it; the
 * SourceListChanged event is its only working member.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.EventSystem
{
    public class VirtualEventListProvider : IVirtualListProvider
    {
        public event EventHandler SourceListChanged;

        public IList<ITeldaliaTreeNode> ListData
        {
            get { throw new NotSupportedException(); }
        }

        public int TotalRows
        {
            get { throw new NotSupportedException(); }
        }

        public int PageSize
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public void LoadNextPage(int pageIndex)
        {
            throw new NotSupportedException();
        }

        public void BeginLoadNextPage(int pageIndex, Teldalia.Common.Generic.VoidDelegate notifyCompleteMethod)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Raises SourceListChanged with the given sender and arguments; the null check skips the
        /// call when no handler is attached.
        /// </summary>
        protected void OnSourceListChanged(object sender, EventArgs e) 
        {
            if (SourceListChanged != null) 
            {
                SourceListChanged(sender, e);
            }
        }
    }
}

/*
 * Carries a selected bookmark to event handlers as a read-only value set once in the constructor.
 */
#region using directives

using System;
using Teldalia.Common.Entities;
#endregion

namespace Teldalia.Client.Shared
{
    public class BookmarkSelectedEventArgs : EventArgs
	{
		private Bookmark selectedBookmark;

		public BookmarkSelectedEventArgs(Bookmark bookmark)
		{
			selectedBookmark = bookmark;
		}

		public Bookmark SelectedBookmark
		{
			get { return selectedBookmark; }
		}
	}
}

/*
 * Declares the presentation model behind bookmark editing. It holds a selected bookmark, three
 * bookmark lists and edit state flags. It runs an add, save or cancel cycle whose outcomes go out
 * as events. AddNew takes a time span plus either a display control or a camera and returns the
 * new item as an object, and EndNew or CancelNew closes that add.
 */
using System;

using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    public interface IPmodBookmark
    {
        event ValidationErrorHandler ValidationError;
        event ObjectEventHandler SelectedObjectChanged;
        event MessageRaisedEventHandler MessageRaised;
        event EventHandler SaveChangesFinished;
        event EventHandler CancelChangesFinished;

        event EventHandler BookmarkListUpdated;
        /// <summary>
        /// Read-only mode has events for entering and leaving it, and IsReadOnlyMode reports the
        /// current state.
        /// </summary>
        event EventHandler ReadOnlyModeEnter;
        event EventHandler ReadOnlyModeLeave;

        Bookmark SelectedBookmark { get; set; }
        bool IsAddingNew { get; }
        bool IsUnsavedChanges { get; }
        bool IsReadOnlyMode { get; }

        DataModel DataModel { get; }

        /// <summary>
        /// PersonalBookmarks and AllBookmarks hold tree nodes, while Bookmarks holds Bookmark
        /// entities.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> PersonalBookmarks { get; }
        SortedBindingList<ITeldaliaTreeNode> AllBookmarks { get; }
        SortedBindingList<Bookmark> Bookmarks { get; }

        void Load(Bookmark item);
        void SaveChanges();
        void CancelChanges();
        object AddNew(DateTime startedTime, DateTime endedTime, IDisplayControl displayControl);
        object AddNew(DateTime startedTime, DateTime endedTime, Camera camera);        

        void EndNew();
        void CancelNew();
        void SaveData();
        void CancelData();
        bool IsSaveOK();
        /// <summary>
        /// Dispose is declared here directly instead of through IDisposable, so a using statement
        /// cannot take an IPmodBookmark.
        /// </summary>
        void Dispose();
        void DeleteBookmark(int bookmarkID);
        void UpdatePersonalBookmarks();
        void UpdateAllBookmarks();
        /// <summary>
        /// Tests whether a given bookmark may be edited, separately from IsReadOnlyMode.
        /// </summary>
        bool IsBookmarkEditable(Bookmark bookmark);
    }
}

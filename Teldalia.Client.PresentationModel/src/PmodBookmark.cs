/*
 * Edits, saves and lists bookmarks for a client view, working on the connection's DataModel. The
 * constructor subscribes to connection lost/restored events and to bookmark list changes, and
 * Dispose removes those handlers. Load or AddNew sets the edit mode: Load edits a clone of an
 * existing bookmark, while AddNew builds a new bookmark plus a view layout of tile assignments.
 * SaveData and CancelData pick the matching save or cancel path from that mode, and writes go
 * through a TransactionTask. Two cached tree lists group bookmarks by local start day; they are
 * rebuilt whenever the bookmark list changes in any way other than an update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.Shared.Interfaces.PresentationModel;

namespace Teldalia.Client.PresentationModel
{
    public class PmodBookmark : IPresentationModel, INotifyPropertyChanged, IPmodBookmark
    {
        #region Protected Events

        /// <summary>
        /// Wraps the text, title and exception in an error MessageInformation with an OK button and
        /// raises it through MessageRaised. The catch blocks in SaveChanges, EndNew and
        /// DeleteBookmark report failures this way.
        /// </summary>
        protected virtual void OnErrorMessageRaised(string contents, string title, Exception ex)
        {
            MessageInformation msg = new MessageInformation(
                MessageType.Error, title, contents, System.Windows.Forms.MessageBoxButtons.OK, ex);
            OnMessageRaised(msg);
        }
        
        #endregion

        /// <summary>
        /// The connection must be stored before InitPmod runs, because InitPmod reads Connection
        /// and DataModel to attach its handlers.
        /// </summary>
        public PmodBookmark(BRANELORConnection connection)
        {
            this.branelorConnection = connection;
            InitPmod();
        }

        #region Private Members

        private BRANELORConnection branelorConnection;
       
        /// <summary>
        /// Holds the result of Clone() on the bookmark given to SelectedBookmark, not the instance
        /// passed in. Edits and change tracking happen on this object until SaveChanges or EndNew
        /// writes it.
        /// </summary>
        private Bookmark selectedBookmark;
        /// <summary>
        /// Filled by both AddNew overloads. When it is not null, EndNew saves it and its tile
        /// assignments together with the new bookmark.
        /// </summary>
        private ViewLayout selectedViewLayout;
        /// <summary>
        /// Set to true by AddNew and to false only by Load. SaveData and CancelData use it to
        /// choose between the add path and the edit path.
        /// </summary>
        private bool isAddingNew = false;

        /// <summary>
        /// Lazy cache: it stays null until the getter or UpdatePersonalBookmarks first builds it.
        /// Each rebuild assigns a new list instance, so callers holding the earlier list keep the
        /// old contents.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> personalBookmarks;
        private SortedBindingList<ITeldaliaTreeNode> allBookmarks;
        #endregion

        #region Public Properties

        protected BRANELORConnection Connection
        {
            get { return branelorConnection; }
        }

        protected User CurrentUser
        {
            get { return Connection.User; }
        }

        public DataModel DataModel
        {
            get
            {
                // The `as` cast yields null when Data is not a DataModel. Both Update methods
                // check for that case and produce an empty list.
                return Connection.Data as DataModel;
            }
        }

        public Bookmark SelectedBookmark
        {
            // Unhooks the old clone before replacing it, so a replaced bookmark stops raising the
            // start/end time events. It then clones the new value and hooks the clone. Assigning
            // null clears the selection, and OnSelectedObjectChanged raises nothing in that case.
            set
            {
                if (selectedBookmark != null)
                    selectedBookmark.PropertyChanged -= new PropertyChangedEventHandler(selectedBookmark_PropertyChanged);
                if (value != null)
                    selectedBookmark = value.Clone();
                else
                    selectedBookmark = null;
                if (selectedBookmark != null)
                    selectedBookmark.PropertyChanged += new PropertyChangedEventHandler(selectedBookmark_PropertyChanged);

                OnSelectedObjectChanged(selectedBookmark);
            }
            get { return selectedBookmark; }
        }

        public ViewLayout SelectedViewLayout
        {
            set { selectedViewLayout = value; }
            get { return selectedViewLayout; }
        }

        public bool IsAddingNew
        {
            get { return isAddingNew; }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // Reports false when nothing is selected; otherwise it defers to the clone's own
                // change tracking.
                if (SelectedBookmark != null && SelectedBookmark.HasChanged())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Requires a selected bookmark, as do the BookmarkEndTime accessors.
        /// </summary>
        public DateTime BookmarkStartTime
        {
            get { return SelectedBookmark.LocalStartTime; }
            set
            {
                // Rebuilds the value as Local kind and drops the fraction of a second, so
                // 10:15:30.750 is stored as 10:15:30.000.
                SelectedBookmark.LocalStartTime = new DateTime(value.Year, value.Month, value.Day,
                    value.Hour, value.Minute, value.Second, DateTimeKind.Local);
            }
        }

        public DateTime BookmarkEndTime
        {
            get { return SelectedBookmark.LocalEndTime; }
            set
            {
                // Forces milliseconds to 999 so the end covers its whole last second. For example,
                // 10:15:30.250 becomes 10:15:30.999; paired with a start set to 10:15:30, the
                // range spans that entire second.
                SelectedBookmark.LocalEndTime = new DateTime(value.Year, value.Month, value.Day,
                    value.Hour, value.Minute, value.Second, 999, DateTimeKind.Local);
            }
        }

        public bool IsReadOnlyMode
        {
            get { return branelorConnection.Data.IsReadOnly; }
        }

        public SortedBindingList<ITeldaliaTreeNode> PersonalBookmarks
        {
            get 
            {
                // Built on first read. After that the same list is returned until
                // UpdatePersonalBookmarks replaces it.
                if (personalBookmarks == null)
                    UpdatePersonalBookmarks();                

                return personalBookmarks;
            }
        }

        public SortedBindingList<ITeldaliaTreeNode> AllBookmarks
        {
            get
            {
                if (allBookmarks == null)
                    UpdateAllBookmarks();

                return allBookmarks;
            }
        }



        public SortedBindingList<Bookmark> Bookmarks
        {
            get { return DataModel.Bookmarks; }
        }

        protected SortedBindingList<TileAssignment> TileAssignments
        {
            get { return DataModel.TileAssignments; }
        }

        protected SortedBindingList<ViewLayout> ViewLayouts
        {
            get { return DataModel.ViewLayouts; }
        }

        protected SortedBindingList<Layout> Layouts
        {
            get { return DataModel.Layouts; }
        }

        #endregion

        #region Private Methods

        private void InitPmod()
        {
            // Each of these three subscriptions has a matching removal in Dispose.
            this.Connection.DataConnectionLost += new EventHandler(Connection_DataConnectionLost);
            this.Connection.DataConnectionRestored += new EventHandler(Connection_DataConnectionRestored);
            DataModel.GetDataChangeByEntity<Bookmark>().DataChanged += new EntityListChangeHandler(Bookmarks_DataChanged);        
        }

        /// <summary>
        /// The new bookmark belongs to the current user. Both AddNew overloads pass 0 here and
        /// record the cameras in the view layout's tile assignments instead.
        /// </summary>
        private Bookmark CreateBookmark(DateTime startedTime, DateTime endedTime, int cameraID)
        {
            return new Bookmark()
            {
                LocalStartTime = startedTime,
                LocalEndTime = endedTime,
                UserID = CurrentUser.ID,                
                CameraID = cameraID
            };                
        }

        #endregion

        #region IPmodBookmark Members

        #region Public Events



        public event ValidationErrorHandler ValidationError;

        private void OnValidationError(List<ValidationError> errors)
        {
            if (ValidationError != null)
            {
                ValidationError(errors);
            }
        }
                        
        public event ObjectEventHandler SelectedObjectChanged;

        private void OnSelectedObjectChanged(object selectedObject)
        {
            // A null selection never raises the event, so clearing SelectedBookmark notifies no
            // one.
            if (SelectedObjectChanged != null && selectedObject != null)
            {
                SelectedObjectChanged(selectedObject);
            }
        }

        public event MessageRaisedEventHandler MessageRaised;

        private void OnMessageRaised(List<MessageInformation> msgList)
        {            
            if (MessageRaised != null)
            {
                MessageRaised(this, new MessageRaisedEventArgs(msgList));
            }
        }

        private void OnMessageRaised(MessageInformation msg)
        {
            if (MessageRaised != null)
            {
                MessageRaised(this, new MessageRaisedEventArgs(msg));
            }
        }

        public event EventHandler BookmarkListUpdated;

        private void OnBookmarkListUpdated()
        {
            if (BookmarkListUpdated != null)
            {                
                BookmarkListUpdated(this, EventArgs.Empty);
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event EventHandler ReadOnlyModeEnter;

        private void OnReadOnlyModeEnter()
        {
            if (ReadOnlyModeEnter != null)
            {
                ReadOnlyModeEnter(this, EventArgs.Empty);
            }
        }

        public event EventHandler ReadOnlyModeLeave;

        private void OnReadOnlyModeLeave()
        {
            if (ReadOnlyModeLeave != null)
            {
                ReadOnlyModeLeave(this, EventArgs.Empty);
            }
        }
        
        

        public event EventHandler SaveChangesFinished;

        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null) return;

            SaveChangesFinished(this, EventArgs.Empty);
        }


        public event EventHandler CancelChangesFinished;

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;

            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler BookmarkStartTimeChanged;

        private void OnBookmarkStartTimeChanged()
        {
            if (BookmarkStartTimeChanged == null) return;

            BookmarkStartTimeChanged(this, EventArgs.Empty);
        }

        public event EventHandler BookmarkEndTimeChanged;

        private void OnBookmarkEndTimeChanged()
        {
            if (BookmarkEndTimeChanged == null) return;

            BookmarkEndTimeChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Switches to edit mode before selecting, so any SelectedObjectChanged handler already
        /// sees IsAddingNew as false.
        /// </summary>
        public void Load(Bookmark item)
        {            
            isAddingNew = false;
            this.SelectedBookmark = item;
        }

        public void SaveChanges()
        {
            try
            {
                // The using block disposes the task even when UpdateEntity or Commit throws.
                // SaveChangesFinished is raised only after a successful commit; on failure the
                // error is logged and shown instead.
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    task.UpdateEntity(SelectedBookmark);
                    task.Commit();
                }
                OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        public void CancelChanges()
        {
            try
            {
                // Reverts the edits by looking up the stored bookmark with the clone's ID, taking
                // the fields that differ from it, and writing those back onto the clone. Any
                // exception here is only logged.
                Bookmark orgBookmark = Bookmarks.FindByID(SelectedBookmark.ID);

                SelectedBookmark.UpdateChangedFields(SelectedBookmark.GetChangedFields(orgBookmark, false));
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

            // Runs even when the revert above failed, so the change flags are always cleared and
            // CancelChangesFinished is always raised.
            SelectedBookmark.ResetChangeFlags();

            OnCancelChangesFinished();
        }

        #region Add New

		/// <summary>
		/// Builds a view layout from the display's layout ID and clones each tile assignment that
		/// has a camera. For example, four tiles where two have a CameraID give two assignments;
		/// tiles with a null assignment or camera 0 are skipped.
		/// </summary>
		public object AddNew(DateTime startedTime, DateTime endedTime, Client.Shared.Controls.DisplayControl.IDisplayControl displayControl)
		{
			SelectedViewLayout = new ViewLayout();
            SelectedViewLayout.LayoutID = displayControl.Layout.ID;

			foreach (Client.Shared.Controls.DisplayControl.TileBinding binding in displayControl.TileBindings)
			{
				if (binding.TileAssignment == null || binding.TileAssignment.CameraID == 0)
					continue;
                SelectedViewLayout.TileAssignments.Add(binding.TileAssignment.Clone());
			}

			isAddingNew = true;

			// isAddingNew is set before SelectedBookmark, so SelectedObjectChanged handlers
			// already see add mode.
			SelectedBookmark = CreateBookmark(startedTime, endedTime, 0);
			return SelectedBookmark;
		}

		/// <summary>
		/// Builds a one-tile view layout for a single camera. It uses the layout whose
		/// Layout_BaseSize is 1 and places the camera at location 1,1, page 0, with auto-assign
		/// off.
		/// </summary>
		public object AddNew(DateTime startedTime, DateTime endedTime, Camera camera)
		{
			SelectedViewLayout = new ViewLayout();
			SelectedViewLayout.LayoutID = Layouts.Find(EntityField.Layout_BaseSize, 1).ID;

			TileAssignment tileAssignment = new TileAssignment();
			tileAssignment.LocationX = 1;
			tileAssignment.LocationY = 1;
			tileAssignment.IsAutoAssign = false;
			tileAssignment.CameraID = camera.ID;
			tileAssignment.Page = 0;
            SelectedViewLayout.TileAssignments.Add(tileAssignment);

			isAddingNew = true;

			SelectedBookmark = CreateBookmark(startedTime, endedTime, 0);
			return SelectedBookmark;
		}

        /// <summary>
        /// Does nothing unless in add mode. Without a view layout, only the bookmark is added.
        /// Otherwise the bookmark, the layout and every tile assignment are added in one
        /// transaction and committed together.
        /// </summary>
        public void EndNew()
        {
            if (!this.IsAddingNew) return;

            try
            {
				if (SelectedViewLayout == null)
				{
					using (TransactionTask task = new TransactionTask(DataModel))
					{
						task.AddEntity(SelectedBookmark);
						task.Commit();
					}
				}
				else
				{
					using (TransactionTask task = new TransactionTask(DataModel))
					{
						task.AddEntity(SelectedBookmark);

						SortedBindingList<TileAssignment> tileAssignments = SelectedViewLayout.TileAssignments;
                        // The order matters: the bookmark is added before its BookmarkID is copied
                        // to the layout, and the layout is added before its ID is copied to each
                        // assignment.
                        SelectedViewLayout.BookmarkID = SelectedBookmark.BookmarkID;

						task.AddEntity(SelectedViewLayout);
						foreach (TileAssignment tileAssignment in tileAssignments)
						{
							tileAssignment.ViewLayoutID = SelectedViewLayout.ID;
							task.AddEntity(tileAssignment);
						}
						task.Commit();
					}
				}
                OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }


        }

        /// <summary>
        /// Nothing has been stored yet while adding, so cancelling only raises
        /// CancelChangesFinished. The unsaved bookmark stays selected.
        /// </summary>
        public void CancelNew()
        {
            if (!IsAddingNew) return;

            OnCancelChangesFinished();
        }
        #endregion

        /// <summary>
        /// Runs both checks before reporting, so every problem is sent in a single ValidationError
        /// call. For example, another user's protected bookmark with an empty name gives two
        /// errors, "Permission" and "Name". Returns true without raising any event when both checks
        /// pass.
        /// </summary>
        public bool IsSaveOK()
        {
            List<ValidationError> validationErrors = new List<ValidationError>();

            if (!IsBookmarkEditable(SelectedBookmark))
            {
                validationErrors.Add(new ValidationError("Permission", Properties.Resources.MsgDenyEditBookmark));
            }

            if (SelectedBookmark.Name == null || SelectedBookmark.Name.Length <= 0)
            {
                validationErrors.Add(new ValidationError("Name", Properties.Resources.MsgEmptyBookmarkName));
            }

            if (validationErrors.Count > 0)
            {
                OnValidationError(validationErrors);
                return false;
            }
            return true;
        }

        public void Dispose()
        {
            // Removal works with new delegate instances because delegates with the same target and
            // method compare equal.
            DataModel.GetDataChangeByEntity<Bookmark>().DataChanged -= new EntityListChangeHandler(Bookmarks_DataChanged);

            if (SelectedBookmark != null)
                SelectedBookmark.PropertyChanged -= new PropertyChangedEventHandler(selectedBookmark_PropertyChanged);

            this.Connection.DataConnectionLost -= new EventHandler(Connection_DataConnectionLost);
            this.Connection.DataConnectionRestored -= new EventHandler(Connection_DataConnectionRestored);
        }

        /// <summary>
        /// Routes to EndNew or SaveChanges depending on the mode set by AddNew or Load.
        /// </summary>
        public void SaveData()
        {
            if (this.IsAddingNew)
            {
                this.EndNew();
            }
            else
            {
                this.SaveChanges();
            }
        }

        /// <summary>
        /// Routes to CancelNew or CancelChanges depending on the same mode flag.
        /// </summary>
        public void CancelData()
        {
            if (this.IsAddingNew)
            {
                this.CancelNew();
            }
            else
            {
                this.CancelChanges();
            }
        }


        /// <summary>
        /// Returns silently, with no message, when the ID is not in Bookmarks or the current user
        /// may not edit that bookmark. Commit failures are logged and reported with the save error
        /// text.
        /// </summary>
        public void DeleteBookmark(int bookmarkID)
        {
            Bookmark deleteBookmark = Bookmarks.FindByID(bookmarkID);

            if (deleteBookmark == null) return;

            if (!IsBookmarkEditable(deleteBookmark)) return;

            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    task.DeleteEntity<Bookmark>(bookmarkID);
                    task.Commit();
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        /// <summary>
        /// Groups the current user's bookmarks into one GroupNode per local start date, labelled
        /// with the short date. For example, bookmarks at day 1 09:00, day 1 14:00 and day 2 08:00
        /// give two groups holding two and one bookmarks. With no DataModel the list is left empty.
        /// </summary>
        public void UpdatePersonalBookmarks()
        {
            if (DataModel == null)
            {
                personalBookmarks = new SortedBindingList<ITeldaliaTreeNode>();
                return;
            }

            GroupNode bookmarkByDayNode = null;

            // The grouping depends on this ascending sort, because each bookmark is compared only
            // with the one before it; unsorted input would split one day into several groups.
            SortedBindingList<Bookmark> descSortedList = Bookmarks.Filter(EntityField.Bookmark_UserID, CurrentUser.ID)
                .Sort(EntityField.Bookmark_StartTime, System.ComponentModel.ListSortDirection.Ascending);

            personalBookmarks = new SortedBindingList<ITeldaliaTreeNode>();

            Bookmark prevBookmark = null;

            foreach (Bookmark b in descSortedList)
            {
                if (bookmarkByDayNode == null)
                {
                    bookmarkByDayNode = new GroupNode(b.LocalStartTime.ToShortDateString(), TeldaliaNodeType.BookmarkGroup);
                    bookmarkByDayNode.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>() { b };
                }
                else
                {
                    // On a different day
                    if (prevBookmark.LocalStartTime.Date != b.LocalStartTime.Date)
                    {
                        // A date change closes the current group: it is added to the list, and a
                        // new group starts with this bookmark.
                        personalBookmarks.Add(bookmarkByDayNode);

                        bookmarkByDayNode = new GroupNode(b.LocalStartTime.ToShortDateString(), TeldaliaNodeType.BookmarkGroup);
                        bookmarkByDayNode.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>() { b };
                    }
                    else
                    {
                        // Guards against a group whose ChildNodes is null before adding to it.
                        if (bookmarkByDayNode.ChildNodes == null)
                            bookmarkByDayNode.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>();

                        bookmarkByDayNode.ChildNodes.Add(b);
                    }
                }
                prevBookmark = b;
            }

            // Attach last node
            if (bookmarkByDayNode != null)
                personalBookmarks.Add(bookmarkByDayNode);
        }

        /// <summary>
        /// Uses the same day grouping as UpdatePersonalBookmarks, but over every bookmark the
        /// current user owns or that is public.
        /// </summary>
        public void UpdateAllBookmarks()
        {
            if (DataModel == null)
            {
                allBookmarks = new SortedBindingList<ITeldaliaTreeNode>();
                return;
            }

            GroupNode bookmarkByDayNode = null;

            SortedBindingList<Bookmark> ascSortedList = Bookmarks.Sort(EntityField.Bookmark_StartTime, System.ComponentModel.ListSortDirection.Ascending);

            allBookmarks = new SortedBindingList<ITeldaliaTreeNode>();

            Bookmark prevBookmark = null;

            foreach (Bookmark b in ascSortedList)
            {
                if (b.UserID == CurrentUser.ID || b.IsPublic)
                {
                    if (bookmarkByDayNode == null)
                    {
                        bookmarkByDayNode = new GroupNode(b.LocalStartTime.ToShortDateString(), TeldaliaNodeType.BookmarkGroup);
                        bookmarkByDayNode.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>() { b };
                    }
                    else
                    {
                        // On a different day
                        if (prevBookmark.LocalStartTime.Date != b.LocalStartTime.Date)
                        {
                            allBookmarks.Add(bookmarkByDayNode);

                            bookmarkByDayNode = new GroupNode(b.LocalStartTime.ToShortDateString(), TeldaliaNodeType.BookmarkGroup);
                            bookmarkByDayNode.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>() { b };
                        }
                        else
                        {
                            if (bookmarkByDayNode.ChildNodes == null)
                                bookmarkByDayNode.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>();

                            bookmarkByDayNode.ChildNodes.Add(b);
                        }
                    }
                    // prevBookmark moves only for included bookmarks, so a skipped private
                    // bookmark from another user cannot split a day's group.
                    prevBookmark = b;
                }
            }

            // Attach last node
            if (bookmarkByDayNode != null)
                allBookmarks.Add(bookmarkByDayNode);
        }

        /// <summary>
        /// An unprotected bookmark is editable by anyone. A protected one is editable only by its
        /// owner or an administrator.
        /// </summary>
        public bool IsBookmarkEditable(Bookmark bookmark)
        {
            if (bookmark.IsProtected) 
            {
                if (!CurrentUser.IsAdministrator && CurrentUser.ID != bookmark.UserID)
                    return false;
            }
            return true;
        }
        #endregion

        #endregion

        #region Events Handling

        private void selectedBookmark_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matches the changed property against the names mapped from the start and end entity
            // fields, and raises the matching event for edits made to the clone.
            if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.Bookmark_StartTime))
            {
                OnBookmarkStartTimeChanged();
            }
            else if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.Bookmark_EndTime))
            {
                OnBookmarkEndTimeChanged();
            }
        }

        #endregion

        #region Events Handling

        void Bookmarks_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            // Plain updates to existing bookmarks are ignored. Any other change rebuilds both
            // trees, personal after all, and then raises BookmarkListUpdated.
            if (e.DataChangeType == TypeOfDataChange.DataUpdated)
                return;

            UpdateAllBookmarks();
            UpdatePersonalBookmarks();

            OnBookmarkListUpdated();
        }

        /// <summary>
        /// Only forwards the event to listeners; IsReadOnlyMode reads its value straight from the
        /// connection's data.
        /// </summary>
        private void Connection_DataConnectionLost(object sender, EventArgs e)
        {
            OnReadOnlyModeEnter();
        }

        void Connection_DataConnectionRestored(object sender, EventArgs e)
        {
            OnReadOnlyModeLeave();
        }

        #endregion
    }
}

using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.LiveViewer
{
    /// <summary>
    /// Presentation model of the view editor (FormViewUpdate): a new named view (Create) or the
    /// given one (Update) is saved with the layout chosen and the cameras of the editor's tiles,
    /// and the users the administrator checked get the view.
    /// </summary>
    public class PmodViewUpdate
    {
        public enum ViewsMode
        {
            Create,
            Update
        }

        private readonly PmodLiveViewer liveViewModel;

        public PmodViewUpdate(PmodLiveViewer liveViewModel)
        {
            this.liveViewModel = liveViewModel;
            this.Mode = ViewsMode.Create;
            this.ViewerLayout = new ViewLayout();
        }

        public PmodViewUpdate(PmodLiveViewer liveViewModel, ViewLayout viewLayout)
        {
            this.liveViewModel = liveViewModel;
            this.Mode = ViewsMode.Update;
            this.ViewerLayout = viewLayout;
        }

        public ViewsMode Mode { get; private set; }

        /// <summary>
        /// The view being edited (in Create mode a new one, not stored yet); after SaveViewLayout,
        /// the view saved.
        /// </summary>
        public ViewLayout ViewerLayout { get; private set; }

        public BRANELORConnection Connection
        {
            get { return this.liveViewModel.Connection; }
        }

        public DataModel DataModel
        {
            get { return this.liveViewModel.DataModel; }
        }

        public SortedBindingList<Layout> Layouts
        {
            get { return this.DataModel.Layouts; }
        }

        public int GetMaxDisplayTileCount()
        {
            return ((PmodRemoteClient)this.liveViewModel.ClientMainModel).GetMaxDisplayTileCount();
        }

        /// <summary>
        /// Saves the view under name with the layout and the cameras shown on the tiles; a user
        /// view (isUserView) belongs to the current user. In Update mode the view's tiles are
        /// replaced.
        /// </summary>
        public void SaveViewLayout(string name, Layout layout, bool isUserView, IEnumerable<TileBinding> tileBindings)
        {
            ViewLayout view = this.Mode == ViewsMode.Update ? this.ViewerLayout : new ViewLayout();
            view.Description = name;
            // The Live display's own grid (its LayoutString, "4;") is no stored layout: the view
            // takes the stored layout of that grid, which opening the view lays out again.
            Layout stored = layout.ID > 0 ? layout : this.Layouts.FindByMethod(l => l.GetLayoutString() == layout.GetLayoutString());
            view.LayoutID = (stored ?? layout).ID;
            if (this.Mode == ViewsMode.Create && isUserView)
                view.UserID = this.Connection.User.ID;

            using (TransactionTask task = new TransactionTask(this.DataModel))
            {
                if (this.Mode == ViewsMode.Update)
                {
                    foreach (TileAssignment old in this.DataModel.TileAssignments.Filter(EntityField.TileAssignment_ViewLayoutID, view.ID))
                        task.DeleteEntityBy(old);
                    task.UpdateEntityBy(view);
                }
                else
                {
                    task.AddEntity(view);
                }

                foreach (TileBinding binding in tileBindings)
                {
                    if (binding.TileAssignment == null || binding.TileAssignment.CameraID == 0)
                        continue;
                    TileAssignment assignment = binding.TileAssignment.Clone();
                    assignment.ViewLayoutID = view.ID;
                    task.AddEntity(assignment);
                }
                task.Commit();
            }
            this.ViewerLayout = view;
        }

        /// <summary>
        /// The checked users get the view; the users no longer checked lose it.
        /// </summary>
        public void SaveViewLayoutPermission(ViewLayout view, List<ITeldaliaTreeNode> checkedItems)
        {
            if (view == null || checkedItems == null)
                return;
            List<int> userIDs = new List<int>();
            foreach (ITeldaliaTreeNode node in checkedItems)
                if (node is User) userIDs.Add(((User)node).ID);

            using (TransactionTask task = new TransactionTask(this.DataModel))
            {
                foreach (ViewLayoutPermission permission in new List<ViewLayoutPermission>(view.ViewLayoutPermissions))
                {
                    if (userIDs.Contains(permission.UserID))
                        userIDs.Remove(permission.UserID);
                    else
                        task.DeleteEntityBy(permission);
                }
                foreach (int userID in userIDs)
                {
                    ViewLayoutPermission permission = new ViewLayoutPermission();
                    permission.ViewLayoutID = view.ID;
                    permission.UserID = userID;
                    permission.PermissionID = (int)PermissionsEnum.ViewLayout_ViewLayout;
                    permission.PrivLevel = (int)PrivilegeLevel.Allowed;
                    task.AddEntity(permission);
                }
                task.Commit();
            }
        }
    }
}

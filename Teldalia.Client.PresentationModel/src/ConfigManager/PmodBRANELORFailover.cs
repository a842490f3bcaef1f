/*
 * Keeps an editable copy of the media control servers in priority order and splits it into a
 * gateway list and a non-gateway list for a failover page. MakeBRANELORServers clones the servers
 * from the data model. MakeGWServers and MakeNotGWServers then filter that cloned list by the
 * gateway flag and sort each part by priority. Priority swaps and gateway changes edit the cloned
 * servers, and change tracking on the cloned list drives OnEditableDataChanged. SaveChanges writes
 * the cloned list in one transaction, and both save and cancel rebuild all three lists and raise
 * the reload events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.Shared.TreeNodes.GroupNodes;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Edits the BRANELOR failover order on cloned servers. Nothing reaches the data model until
    /// SaveChanges commits. Load must run before any other member, since copiedBRANELORServers stays
    /// null until then.
    /// </summary>
    public class PmodBRANELORFailover : PmodPageBase, IEditableItem
    {
        /// <summary>
        /// Non-gateway servers sorted by priority. MakeNotGWServers replaces this with a new list
        /// each time, so a view holding the old instance must re-read NotGatewayServers after
        /// NotGatewayServersReloaded.
        /// </summary>
        private SortedBindingList<Server> notGWServers = new SortedBindingList<Server>();
        /// <summary>
        /// Clones of the media control servers; the change tracking of this list is what
        /// IsUnsavedChanges reads.
        /// </summary>
        private SortedBindingList<Server> copiedBRANELORServers;
        /// <summary>
        /// Gateway servers sorted by priority; only the first entry is exposed, through
        /// GatewayServer.
        /// </summary>
        private SortedBindingList<Server> gwServers = new SortedBindingList<Server>();
            
        #region events
        public event EventHandler NotGatewayServersReloaded;
        public event EventHandler GatewayServersReloaded;
        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        #endregion

        public PmodBRANELORFailover(PmodConfigManager model) : base(model)
        {
        }

        #region properties
        public SortedBindingList<Server> NotGatewayServers
        {
            get { return notGWServers; }
        }

        public SortedBindingList<Server> BRANELORServers
        {
            get { return copiedBRANELORServers; }
        }

        /// <summary>
        /// First gateway server by priority, or null when no cloned server has the gateway flag
        /// set.
        /// </summary>
        public Server GatewayServer
        {
            get 
            {
                if (gwServers.Count <= 0)
                    return null;

                return gwServers[0]; 
            }
        }

        /// <summary>
        /// Reads the tracking flag of the current list instance. Save and Cancel build a new
        /// instance, and that instance carries its own flag.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get 
            {
                if (copiedBRANELORServers.IsListChanged)
                    return true;

                return false;
            }
        }
        #endregion properties

        #region internal events handler
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;

            SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;

            CancelChangesFinished(this, EventArgs.Empty);
        }

        private void OnNotGatewayServersReloaded()
        {
            if (NotGatewayServersReloaded != null)
                NotGatewayServersReloaded(this, EventArgs.Empty);
        }

        private void OnGatewayServersReloaded()
        {
            if (GatewayServersReloaded != null)
                GatewayServersReloaded(this, EventArgs.Empty);
        }
        #endregion

        #region intialize
        protected override void InitPmod()
        {}

        private void MakeBRANELORServers()
        {
            // This builds a new list on each call, so the ListChanged handler below is attached to
            // this instance only, while earlier instances keep their own subscription.
            copiedBRANELORServers = new SortedBindingList<Server>();
            copiedBRANELORServers.DataStore = DataModel;
            // Only servers of type MediaControlServer are copied, in priority order; edits go to
            // the clones and not to DataModel.Servers.
            foreach (Server obj in DataModel.Servers.Filter(EntityField.Server_ServerType, ServerType.MediaControlServer).Sort(EntityField.Server_Priority))
            {
                copiedBRANELORServers.Add(obj.Clone());
            }

            // Notification and tracking are switched on only after the clones are added, so
            // filling the list happens before tracking starts.
            copiedBRANELORServers.EnableChangeNotification(true);
            copiedBRANELORServers.EnableListChangeTracking(true);

            copiedBRANELORServers.ListChanged += copiedBRANELORServers_ListChanged;
        }

        private void MakeGWServers(bool raiseEvent)
        {
            // Filtered from the copies, so MakeBRANELORServers must run first.
            gwServers = copiedBRANELORServers.Filter(EntityField.Server_IsGatewayBRANELOR, true).Sort(EntityField.Server_Priority);

            // Load passes false, so the first build raises no reload events; Save, Cancel and
            // SetGatewayServer pass true.
            if(raiseEvent)
                OnGatewayServersReloaded();
        }

        private void MakeNotGWServers(bool raiseEvent)
        {
            notGWServers = copiedBRANELORServers.Filter(EntityField.Server_IsGatewayBRANELOR, false).Sort(EntityField.Server_Priority);

            if(raiseEvent)
                OnNotGatewayServersReloaded();
        }
        #endregion intialize

        /// <summary>
        /// Change the priority of selected BRANELOR(server) with next BRANELOR's priority.
        /// </summary>
        /// <param name="server">Specifies the BRANELOR</param>
        private void ChangePriorityWithLower(Server server)
        {
            // Example with priorities 1, 2, 3 and the server at index 0: it takes 2, the next
            // server takes 1, and the sort moves it to index 1. The last entry has no lower
            // neighbour and returns unchanged.
            int selectedIndex = notGWServers.IndexOf(server);
            if (selectedIndex >= notGWServers.Count - 1)
                return;

            int priority = server.Priority;

            //change priority
            server.Priority = notGWServers[selectedIndex + 1].Priority;
            notGWServers[selectedIndex + 1].Priority = priority;

            notGWServers.Sort(EntityField.Server_Priority);
        }

        /// <summary>
        /// Change the priority of selected BRANELOR(server) with previous BRANELOR's priority.
        /// </summary>
        /// <param name="server">Specifies the BRANELOR</param>
        private void ChangePriorityWithUpper(Server server)
        {
            // Index 0 has nothing above it and returns. Example with priorities 1, 2, 3 and the
            // server at index 2: it takes 2, the one above takes 3, and the sort moves it to index
            // 1.
            int selectedIndex = notGWServers.IndexOf(server);
            if (selectedIndex <= 0)
                return;

            int priority = server.Priority;

            //change priority
            server.Priority = notGWServers[selectedIndex - 1].Priority;
            notGWServers[selectedIndex - 1].Priority = priority;

            notGWServers.Sort(EntityField.Server_Priority);
        }

        #region public_methods
        /// <summary>
        /// The whole cloned list is saved in one transaction. If saving or committing throws, the
        /// exception is logged, an error message is raised and the lists are not rebuilt, so the
        /// pending edits stay in place.
        /// </summary>
        public void SaveChanges( )
        {
            try
            {
                using (TransactionTask saveTask = new TransactionTask(this.DataModel))
                {
                    saveTask.SaveEntityList<Server>(copiedBRANELORServers);
                    saveTask.Commit();
                }

                // SaveChangesFinished handlers run before the rebuild, while the lists still hold
                // the copies that were just saved.
                OnSaveChangesFinished();
                // Re-cloning after the commit gives new copies of the saved state, with their own
                // change tracking.
                MakeBRANELORServers();
                MakeGWServers(true);
                MakeNotGWServers(true);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        /// <summary>
        /// Discards edits by cloning again from the data model, which the clones never wrote to;
        /// cancel handlers run before the rebuild.
        /// </summary>
        public void CancelChanges()
        {
            OnCancelChangesFinished();
            // This runs before both filters, because they read copiedBRANELORServers.
            MakeBRANELORServers();
            MakeGWServers(true);
            MakeNotGWServers(true);
        }

        public void Load(object objEntity)
        {
            this.isAddingNew = false;

            MakeBRANELORServers();
            MakeGWServers(false);
            MakeNotGWServers(false);

            // SelectedEntity only records the passed object; the server lists are built from the
            // data model and not from it.
            SelectedEntity = objEntity;
        }

        public void LoadData(ServerGroupNode node)
        {
            // The tree node itself becomes the selected entity.
            Load(node);
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errList = new List<ValidationError>();

            //no gateway
            if (notGWServers != null && notGWServers.Count > 0)
            {
                // With no BRANELOR servers at all this passes. A gateway is only required once at least
                // one non-gateway server exists.
                if (gwServers.Count <= 0)
                {
                    errList.Add(new ValidationError("GatewayServer", "Please register one or more branelor as gateway server."));
                }
            }

            // Any error goes to OnValidationError and blocks the save; no other rule is checked
            // here.
            if (errList.Count > 0)
            {
                OnValidationError(errList);
                return false;
            }

            return true;
        }
        #endregion public_methods

        public override void Dispose()
        {
        }

        #region public_methods_for_branelor_priority
        /// <summary>
        /// Change the priority of selected BRANELOR(server) with previous or next BRANELOR's priority.
        /// </summary>
        /// <param name="server">Specifies the BRANELOR</param>
        /// <param name="withUpper">With upper BRANELOR</param>
        public void ChangeServerPriority(Server server, bool withUpper)
        {
            //change priority
            if (withUpper)
            {
                ChangePriorityWithUpper(server);
            }
            else
            {
                ChangePriorityWithLower(server);
            }
        }

        /// <summary>
        /// Passing the current gateway does nothing. The old gateway rejoins the non-gateway group
        /// with a priority from GetNextBRANELORPriority(false). The new one takes
        /// GetNextBRANELORPriority(true).
        /// </summary>
        public void SetGatewayServer(Server server)
        {
            //if no changes
            if (GatewayServer == server)
                return;

            //un set last gateway server
            if (GatewayServer != null)
            {
                // GatewayServer still reads gwServers[0] here because the list is only rebuilt
                // further down, so both of these lines act on the old gateway.
                GatewayServer.IsGatewayBRANELOR = false;
                GatewayServer.Priority = DataModel.GetNextBRANELORPriority(false);
            }

            //set new gateway server
            server.IsGatewayBRANELOR = true;
            // Only the flag and the priority change on the clone; the new gateway and non-gateway
            // split comes from the re-filtering below.
            server.Priority = DataModel.GetNextBRANELORPriority(true);

            //refresh
            MakeGWServers(true);
            MakeNotGWServers(true);

            // The lists are passed by ref, so these calls may replace gwServers and notGWServers.
            // The gateway list gets the server type combined with 0x100, and the non-gateway list
            // gets the plain type, after both lists are rebuilt.
            DataModel.RearrangeServerPriority(ref gwServers, (int)ServerType.MediaControlServer | 0x100);
            DataModel.RearrangeServerPriority(ref notGWServers, (int)ServerType.MediaControlServer);
        }
        #endregion public_methods_for_branelor_priority

        /// <summary>
        /// Every change to the cloned list lands here, but OnEditableDataChanged is raised only
        /// while the list reports a tracked change.
        /// </summary>
        private void copiedBRANELORServers_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (!IsUnsavedChanges)
                return;

            OnEditableDataChanged();
        }
    }
}

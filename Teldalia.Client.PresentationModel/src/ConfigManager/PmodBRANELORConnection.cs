/*
 * Edits one media control server entry for the BRANELOR connection page, either as a clone of an
 * existing Server from DataModel.Servers or as a fresh Server with defaults. Load or AddNew
 * prepares the entity, rebuilds the site choice list and sets SelectedServer, whose setter picks
 * host-name or IP mode. Save routes to SaveChanges for edits or EndNew for new entries, and Cancel
 * routes likewise to CancelChanges or CancelNew. Both save paths turn on the type-level
 * Server.ResolveHostname flag only while they fill one address from the other, and turn it off
 * again on success or failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Client.PresentationModel;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Editor page for one BRANELOR server connection, entered either by host name or by IP. It follows
    /// the same clone-or-new editing pattern as the site page.
    /// </summary>
    public class PmodBRANELORConnection : PmodPageBase,IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// True when the server is addressed by host name, false for IP; recomputed by
        /// IsUseHostName each time SelectedEntity is set, and can be changed afterwards through
        /// UseHostName.
        /// </summary>
        private bool useHostName = false;
        /// <summary>
        /// Site choices for the edited server: a leading unassigned placeholder plus the sites
        /// outside any site group. MakeCustomSites refills this list in place, so the instance
        /// returned by CustomSites stays the same.
        /// </summary>
        private SortedBindingList<Site> customSites = new SortedBindingList<Site>();

        public PmodBRANELORConnection(PmodConfigManager model)
            : base(model)
        {
        }

        /// <summary>
        /// IEditableItemEditor Interface
        /// </summary>
        public event EventHandler SaveChangesFinished;

        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }

            SaveChangesFinished(this, System.EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }

            CancelChangesFinished(this, System.EventArgs.Empty);
        }

        public override object SelectedEntity
        {
            get
            {                
                return selectedEntity;
            }
            set
            {
                // The entity is stored before IsUseHostName runs, because that method reads
                // SelectedServer, which casts SelectedEntity; the mode is set before listeners
                // hear of the new selection.
                selectedEntity = value;

                useHostName = IsUseHostName();

                OnSelectedObjectChanged(selectedEntity);
            }
        }

        /// <summary>
        /// This property should be called after Load() 
        /// entitiy will be cloned and then referred to this property  
        /// </summary>
        public Server SelectedServer
        {
            get
            {
                // Casts, so SelectedEntity must hold a Server or null.
                return (Server)SelectedEntity;
            }
            set
            {
                SelectedEntity = value;
            }
        }

        public int SelectedServerIndex
        {
            get
            {
                return Servers.IndexOf(SelectedServer);
            }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // A new entry counts as unsaved before any field is edited, so Save and Cancel
                // always act on it; an existing entry counts only when its change tracking reports
                // a change.
                if (isAddingNew ||
                    SelectedServer != null && SelectedServer.HasChanged())
                {
                    return true;
                }

                return false;
            }
        }

        public bool UseHostName
        {
            get
            {
                return useHostName;
            }
            set
            {
                // Only switches the mode used by validation and address resolution; the server's
                // IP and HostName are left as they are.
                useHostName = value;
            }
        }

        public SortedBindingList<Site> CustomSites
        {
            get
            {
                return customSites;
            }
        }

        public SortedBindingList<Server> Servers
        {
            get
            {
                return DataModel.Servers;
            }
        }

        protected SortedBindingList<Site> Sites
        {
            get
            {
                return DataModel.Sites;
            }
        }

        protected override void InitPmod()
        {
            // The page starts with host name resolution off; the save paths turn it on only around
            // their SetIPByHostName or SetHostNameByIP call.
            Server.ResolveHostname = false;
        }

        private void MakeCustomSites()
        {
            customSites.Clear();

            // Placeholder with SiteID 0 for the unassigned choice; it is not taken from
            // DataModel.Sites.
            Site site = new Site();
            site.SiteID = 0;
            site.DisplayText = "[" + Resources.Unassigned + "]";

            foreach (Site baseSite in Sites)
            {   
                // Keeps sites that have no custom group, or whose group is not a site group.
                if ((baseSite.CustomGroup == null) || (baseSite.CustomGroup.GroupType != CustomGroupType.SiteGroup))
                {
                    customSites.Add(baseSite);
                }
            }

            customSites.Sort("DisplayText");
            // Inserted after sorting so the placeholder stays at index 0 whatever its display
            // text.
            customSites.Insert(0, site);
        }

        /// <summary>
        /// IEditableItemEdtior Interface
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // Addresses are re-resolved only when the IP or the host name was edited; other
                // edits are saved with the stored addresses.
                if (SelectedServer.IPChanged() ||
                    SelectedServer.HostNameChanged())
                {
                    Server.ResolveHostname = true;

                    // Host-name mode derives the IP from the name; IP mode derives the host name
                    // from the IP.
                    if (useHostName)
                    {
                        SelectedServer.SetIPByHostName();
                    }
                    else
                    {
                        SelectedServer.SetHostNameByIP();
                    }

                    // Reset here on success; the catch block resets it when resolution or the
                    // commit throws, so the flag does not stay on.
                    Server.ResolveHostname = false;
                }
                // The update is stored only when Commit is reached; an exception before it skips
                // SaveChangesFinished and goes to the error path.
                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    transTask.UpdateEntity<Server>(SelectedServer);

                    transTask.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                Server.ResolveHostname = false;

                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Reset reverts the pending edits on the edited server before listeners are told the
            // cancel finished.
            SelectedServer.Reset();

            OnCancelChangesFinished();
        }

        /// <summary>
        /// IEditableItemEdtior Interface
        /// </summary>
        /// <param name="objEntity"></param>
        public void Load(object objEntity)
        {
            // Anything that is not a Server, including null, is rejected with an exception rather
            // than ignored.
            Server server = objEntity as Server;

            if (server == null)
            {
                throw new Exception("Not selected entity");
            }

            isAddingNew = false;

            // The source's change flags are cleared before cloning, so the copy is taken from a
            // state with no recorded changes.
            server.ResetChangeFlags();

            // The page edits this copy, and SaveChanges writes the copy through a transaction.
            Server clonedServer = server.Clone();

            clonedServer.DataStore = DataModel;
            // Subscribed before SelectedServer is set, so every later property change is reported
            // as an editable-data change.
            clonedServer.PropertyChanged += new PropertyChangedEventHandler(SelectedServer_PropertyChanged);

            // Site choices are rebuilt on every load so they reflect the current DataModel.Sites.
            MakeCustomSites();

            SelectedServer = clonedServer;
        }


        public void LoadData(Server server)
        {
            Load(server);
        }

        public object AddNew(object objParam)
        {
            Server newServer = new Server();

            // Add mode makes IsUnsavedChanges true and routes Save to EndNew and Cancel to
            // CancelNew.
            isAddingNew = true;

            newServer.Enabled = true;
            newServer.ServerType = ServerType.MediaControlServer;
            newServer.Port = Convert.ToInt32(8738);
            // These are only defaults; IsSaveOK still checks the port with IsValidPortAddress
            // before anything is saved.
            newServer.FailoverCheckDuration = 1;

            newServer.PropertyChanged += new PropertyChangedEventHandler(SelectedServer_PropertyChanged);

            MakeCustomSites();

            // Setting SelectedServer derives useHostName from the new server's IP and HostName
            // through IsUseHostName.
            SelectedServer = newServer;

            return SelectedServer;
        }

        public object AddNew()
        {
            return AddNew(null);
        }

        public void EndNew()
        {
            // Does nothing outside add mode, so calling it after Load leaves the loaded server
            // untouched.
            if (!IsAddingNew)
            {
                return;
            }

            try
            {
                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    // The first BRANELOR server saved while no BRANELOR server is marked as gateway becomes
                    // the gateway. Its priority comes from GetNextBRANELORPriority(true); every other
                    // server uses GetNextBRANELORPriority(false).
                    SortedBindingList<Server> serverList = this.Servers.Filter(EntityField.Server_ServerType, ServerType.MediaControlServer);
                    Server gatewayServer = serverList.Find(EntityField.Server_IsGatewayBRANELOR, true);
                    if (gatewayServer == null)
                    {
                        SelectedServer.IsGatewayBRANELOR = true;
                        SelectedServer.Priority = DataModel.GetNextBRANELORPriority(true);
                    }
                    else
                    {
                        SelectedServer.Priority = DataModel.GetNextBRANELORPriority(false);
                    }
                    
                    // Unlike SaveChanges, a new entry is always resolved, whichever address was
                    // typed.
                    Server.ResolveHostname = true;

                    if (useHostName)
                    {
                        SelectedServer.SetIPByHostName();
                    }
                    else
                    {
                        SelectedServer.SetHostNameByIP();
                    }

                    Server.ResolveHostname = false;

                    // Added only after priority, gateway flag and resolved addresses are set, so
                    // all of them go into the same commit.
                    transTask.AddEntity<Server>(SelectedServer);
                    transTask.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // Any failure in the transaction, resolution included, ends here, and
                // SaveChangesFinished is not raised.
                Server.ResolveHostname = false;

                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(
                    string.Format(Resources.SaveFailedWithError, Resources.Save),
                    Resources.ServerConnectionSetup,
                    ex);
            }
        }

        public void CancelNew()
        {
            if (!IsAddingNew)
            {
                return;
            }

            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();
            
            // Trims the host name on the entity itself, so a name made only of spaces counts as
            // empty below.
            SelectedServer.HostName = SelectedServer.HostName.Trim();

            // Only the address for the current mode is required: a host name in host-name mode, or
            // a non-empty, parseable IP in IP mode.
            if (UseHostName)
            {
                if (string.IsNullOrEmpty(SelectedServer.HostName))
                {
                    errors.Add(new ValidationError(EntityField.Server_HostName, Resources.MsgEmptyHostName));
                }
            }
            else
            {
                if (SelectedServer.IP == null || SelectedServer.IP.Length <= 0)
                {
                    errors.Add(new ValidationError(EntityField.Server_IP, Resources.MsgEmptyIP));
                }
                else if (SelectedServer.IP.Length > 0 &&
                         !NetUtilities.IsIPAddress(SelectedServer.IP))
                {
                    errors.Add(new ValidationError(EntityField.Server_IP, Resources.MsgInvalidIP));
                }
            }
            
            // Duplicate search against the other media control servers; entries of other types and
            // the entry with the same ID are skipped.
            if (!string.IsNullOrEmpty(SelectedServer.HostName) ||
                !string.IsNullOrEmpty(SelectedServer.IP))
            {
                foreach (Server server in Servers)
                {
                    if (server.ServerType != ServerType.MediaControlServer || server.ID == SelectedServer.ID)
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(SelectedServer.HostName))
                    {
                        if (SelectedServer.HostName != server.HostName)
                        {
                            continue;
                        }
                        
                        errors.Add(new ValidationError(EntityField.Server_HostName, Resources.MsgAlreadyExistHostName));
                        // Stops at the first match, so at most one duplicate error is added.
                        break;
                    }
                    else
                    {
                        if (SelectedServer.IP != server.IP)
                        {
                            continue;
                        }

                        errors.Add(new ValidationError(EntityField.Server_IP, Resources.MsgAlreadyExistIP));
                        break;
                    }
                }
            }

            // The port is checked in both modes.
            if (!NetUtilities.IsValidPortAddress(SelectedServer.Port))
            {
                errors.Add(new ValidationError(EntityField.Server_Port, Resources.MsgInvalidPort));
            }

            // All errors found go out together in one OnValidationError call before returning
            // false.
            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        public bool IsUseHostName()
        {
            if (SelectedServer == null)
            {
                return false;
            }

            if (SelectedServer.IP.CompareTo(SelectedServer.HostName) != 0)
            {
                return true;
            }

            return false;
        }

        public override void Dispose()
        {
        }

        public void UpdateSites()
        {
            MakeCustomSites();
        }

        public Site GetSiteBySelectedServer()
        {            
            if (SelectedServer == null)
            {
                return null;
            }

            // The lookup uses DataModel.Sites, not CustomSites, so the placeholder with SiteID 0
            // is not among the candidates.
            return GetSiteByID(SelectedServer.SiteID);
        }

        public Site GetSiteByID(int id)
        {
            return Sites.Find(EntityField.Site_SiteID, id);
        }

        /// <summary>
        /// IPmodPage Interface
        /// </summary>
        public void Save()
        {
            // Without pending changes nothing is saved, so a loaded but unedited server produces
            // no transaction and no SaveChangesFinished.
            if (!IsUnsavedChanges)
            {
                return;
            }

            if (IsAddingNew)
            {
                EndNew();
            }
            else
            {
                SaveChanges();
            }
        }

        public void Cancel()
        {
            // Without pending changes there is no reset and no CancelChangesFinished.
            if (!IsUnsavedChanges)
            {
                return;
            }

            if (IsAddingNew)
            {
                CancelNew();
            }
            else
            {
                CancelChanges();
            }
        }

        private void SelectedServer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change on the edited server is forwarded as an editable-data change,
            // whatever the property.
            OnEditableDataChanged();
        }
    }
}

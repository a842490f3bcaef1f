/*
 * Presentation model for the map settings group: it offers two view types, deletes maps, markers
 * and map groups, and finds a map by node type and ID. The constructor subscribes to
 * DataModel.ViewListChanged and CommandModel.CommandExecuted, and Dispose removes both handlers.
 * View-list changes are passed on only for MapView, and commands only while MapSettings is the
 * selected navigation group.
 */
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Properties;
using System;
using System.Collections.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodMapGroup : PmodGroupBase
    {

        /// <summary>
        /// Filled from the constructor with fixed pairs of display text and view type.
        /// </summary>
        private List<GenericListItem> viewTypes = new List<GenericListItem>();
        
        public PmodMapGroup(PmodConfigManager model, ConfigManagerNavGroup group) : base(model, group)
        {
            Initialize();
        }

        #region CommandExecuted Event
        public event CommandEventHandler CommandExecuted;
        private void OnCommandExecuted(CommandEventArgs e)
        {
            if (CommandExecuted == null)
            {
                return;
            }

            CommandExecuted(this, e);
        }
        #endregion

        #region Public Methods
        public List<GenericListItem> ViewTypes
        {
            get
            {
                return viewTypes;
            }
        }

        #endregion

        #region Private Methods

        private void Initialize()
        {
            MakeViewTypes();

            DataModel.ViewListChanged += new ViewListChangedEventHandler(DataModel_ViewListChanged);
            CommandModel.CommandExecuted += new CommandEventHandler(CommandModel_CommandExecuted);
        }

        private void Uninitialize()
        {
            // Removing with new delegate instances works because delegates with the same target
            // and method compare equal, so these lines remove the handlers added in Initialize.
            DataModel.ViewListChanged -= new ViewListChangedEventHandler(DataModel_ViewListChanged);
            CommandModel.CommandExecuted -= new CommandEventHandler(CommandModel_CommandExecuted);
        }

        private void MakeViewTypes()
        {
            viewTypes.Clear();

            viewTypes.Add(new GenericListItem("Map Type View", TeldaliaViewType.MapView));
            viewTypes.Add(new GenericListItem("Group View", TeldaliaViewType.MapOrgGroupView));
        }

        public void DeleteMap(Map map)
        {
            try
            {
                // The null check throws inside the try, so a null map is logged and reported
                // through OnErrorMessageRaised instead of reaching the caller.
                if (map == null)
                {
                    throw new Exception("Invalid Patameters");
                }

                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    // A shared file is deleted only for a positive SharedFileID; it and the map
                    // are committed together.
                    if (!(map.SharedFileID <= 0))
                    {
                        transTask.DeleteEntity<SharedFile>(map.SharedFileID);
                    }                
                    
                    transTask.DeleteEntity<Map>(map.ID);

                    transTask.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(
                    Resources.SaveFailedWithError, Resources.Save,
                    ex);
            }
        }

        public void DeleteMarker(int markerID)
        {
            try
            {
                // Deleted directly through DataModel without a TransactionTask, unlike DeleteMap;
                // failures are logged and reported, not rethrown.
                DataModel.DeleteEntity<Marker>(markerID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(
                    Resources.SaveFailedWithError, Resources.Save,
                    ex);
            }
        }

        public void DeleteMapGroup(int MapGroupID)
        {
            try
            {
                DataModel.DeleteEntity<MapOrgGroup>(MapGroupID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(
                    Resources.SaveFailedWithError, Resources.Save,
                    ex);
            }
        }

        public ITeldaliaTreeNode GetTeldaliaTreeNodeByID(TeldaliaNodeType nodeType, int id)
        {
            ITeldaliaTreeNode node = null;

            // Only map nodes are looked up; every other node type returns null.
            switch (nodeType)
            {
                case TeldaliaNodeType.Map:
                    node = DataModel.Maps.Find(EntityField.Map_MapID, id);
                    break;
            }

            return node;
        }

        public override void Dispose()
        {
            // Base cleanup runs first, then this group's event handlers are removed.
            base.Dispose();

            Uninitialize();
        }

        #endregion

        #region Event Handlers
        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            // MapOrgGroupView and other view types are not forwarded from here.
            if (e.ViewType != TeldaliaViewType.MapView)
            {
                return;
            }

            OnViewListChanged(e);
        }

        private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            // Commands are relayed only while the map settings group is selected, so commands from
            // other pages do not reach this group's listeners.
            if (this.ConfigManager.SelectedNavGroup != ConfigManagerNavGroup.MapSettings)
            {
                return;
            }

            OnCommandExecuted(e);
        }

        #endregion

    }
}

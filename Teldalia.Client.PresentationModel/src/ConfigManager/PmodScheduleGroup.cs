/*
 * Presents the schedule group of the config manager. It exposes the data model's schedules and
 * loads or deletes them. The constructor subscribes to the data model's view list changes and the
 * command model's executed commands, and Dispose removes both subscriptions. Schedule view changes
 * are forwarded through OnViewListChanged, and commands are re-raised only while the Schedule
 * navigation group is selected.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodScheduleGroup : PmodGroupBase
    {
        public PmodScheduleGroup(PmodConfigManager model, ConfigManagerNavGroup group) : base(model, group)
        {
            this.Initialize();
        }

        public SortedBindingList<Schedule> Schedules
        {
            get
            {
                return this.DataModel.Schedules;
            }
        }

        private void Initialize()
        {
            // Both models hold a reference to this group until Uninitialize removes these
            // handlers, so Dispose must run when the group is dropped.
            this.DataModel.ViewListChanged += new ViewListChangedEventHandler(DataModel_ViewListChanged);

            this.CommandModel.CommandExecuted += new CommandEventHandler(CommandModel_CommandExecuted);
        }

        private void Uninitialize()
        {
            this.DataModel.ViewListChanged -= new ViewListChangedEventHandler(DataModel_ViewListChanged);

            this.CommandModel.CommandExecuted -= new CommandEventHandler(CommandModel_CommandExecuted);
        }

        /// <summary>
        /// Loads the schedules the group's trees show (the data model's schedule and template
        /// schedule views are built over them).
        /// </summary>
        public void LoadData()
        {
            this.DataModel.GetEntityList<Schedule>();
        }

        public void DeleteScheduleByID(int id)
        {
            try
            {
                // A failed delete is logged and reported through OnErrorMessageRaised, not thrown.
                this.DataModel.DeleteEntity<Schedule>(id);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        public ITeldaliaTreeNode GetTeldaliaTreeNodeByScheduleID(int id)
        {
            ITeldaliaTreeNode iteldaliaTreeNodeTSchedule = null;
            // The schedule whose ID matches is returned typed as a tree node.
            iteldaliaTreeNodeTSchedule = this.DataModel.Schedules.Find(EntityField.Schedule_ScheduleID, id);
            return iteldaliaTreeNodeTSchedule;
        }

        public override void Dispose()
        {
            base.Dispose();
            this.Uninitialize();
        }

        #region Event Handlers

        public event CommandEventHandler CommandExecuted;
        private void OnCommandExecuted(CommandEventArgs e)
        {
            if (this.CommandExecuted == null) return;
            this.CommandExecuted(this, e);
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            // Changes to other views are ignored, so only schedule trees refresh.
            if (e.ViewType != TeldaliaViewType.ScheduleView)
                return;

            this.OnViewListChanged(e);
        }

        private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            // The command model is shared, so commands are re-raised only while the schedule group
            // is the selected one.
            if (this.ConfigManager.SelectedNavGroup == ConfigManagerNavGroup.Schedule)
            {
                this.OnCommandExecuted(e);
            }
        }

        #endregion
    }
}

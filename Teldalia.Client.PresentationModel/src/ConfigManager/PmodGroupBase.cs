using System;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Base of the models behind the Config Manager's navigation groups (devices, users, maps,
    /// schedules): it knows its own group, tells its page when that group is selected in or left by
    /// the navigation bar, and passes on the data model's view-list changes that its page shows.
    /// </summary>
    public abstract class PmodGroupBase : PmodPageBase
    {
        private ConfigManagerNavGroup navGroup;
        private bool isNavGroupSelected;

        public event EventHandler NavGroupSelected;
        public event EventHandler NavGroupUnselected;
        public event ViewListChangedEventHandler ViewListChanged;

        protected PmodGroupBase(PmodConfigManager model, ConfigManagerNavGroup navGroup)
            : base(model)
        {
            this.navGroup = navGroup;
            if (model != null)
            {
                isNavGroupSelected = model.SelectedNavGroup == navGroup;
                model.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }
        }

        public ConfigManagerNavGroup NavGroup
        {
            get { return navGroup; }
        }

        public bool IsNavGroupSelected
        {
            get { return isNavGroupSelected; }
        }

        protected override void InitPmod()
        {
        }

        public override void Dispose()
        {
            if (pmodConfigManager != null)
            {
                pmodConfigManager.NavGroupSelected -= new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }
        }

        protected virtual void OnViewListChanged(ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null)
            {
                ViewListChanged(this, e);
            }
        }

        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (newNavGroup == navGroup)
            {
                isNavGroupSelected = true;
                if (NavGroupSelected != null)
                {
                    NavGroupSelected(this, EventArgs.Empty);
                }
            }
            else if (isNavGroupSelected)
            {
                isNavGroupSelected = false;
                if (NavGroupUnselected != null)
                {
                    NavGroupUnselected(this, EventArgs.Empty);
                }
            }
        }
    }
}

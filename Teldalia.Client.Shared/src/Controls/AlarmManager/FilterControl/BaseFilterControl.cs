using System;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.AlarmManager.FilterControl
{
    /// <summary>
    /// Carries the model of the filter that its control asked to remove.
    /// </summary>
    public class FilterRemoveArgs : EventArgs
    {
        public FilterRemoveArgs(FilterControlModel model)
        {
            this.Model = model;
        }

        public FilterControlModel Model { get; private set; }
    }

    /// <summary>
    /// A control that edits one alarm filter (its FilterControlModel) and offers to remove it.
    /// </summary>
    public class BaseFilterControl : UserControl
    {
        private bool visibleRemoveButton = true;

        public FilterControlModel Model { get; protected set; }

        public event FilterRemoveHandler FilterRemoved;

        protected void OnFilterRemove()
        {
            if (FilterRemoved != null)
                FilterRemoved(this, new FilterRemoveArgs(Model));
        }

        /// <summary>
        /// Whether the control shows its remove button.
        /// </summary>
        public virtual bool Visible_RemoveButton
        {
            get { return visibleRemoveButton; }
            set { visibleRemoveButton = value; }
        }
    }
}

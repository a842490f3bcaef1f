using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// Adds a custom group of the typed name under the given group (or at the top).
    /// </summary>
    public class FormAddGroup : NameForm
    {
        private DataModel dataModel;
        private CustomGroup parent;

        public FormAddGroup()
        {
            Text = Properties.Resources.AddGroup;
        }

        /// <summary>
        /// The group added on OK.
        /// </summary>
        public CustomGroup AddNewGroup { get; private set; }

        public void LoadData(DataModel dataModel, CustomGroup parent)
        {
            this.dataModel = dataModel;
            this.parent = parent;
        }

        protected override void Save()
        {
            CustomGroup group = new CustomGroup(parent != null ? parent.ID : 0, EnteredName, CustomGroupType.CustomGroup);
            using (TransactionTask transaction = new TransactionTask(dataModel))
            {
                transaction.AddEntity(group);
                transaction.Commit();
            }
            AddNewGroup = group;
        }
    }
}

using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// Renames a group or a device of the system tree.
    /// </summary>
    public class FormRename : NameForm
    {
        private DataModel dataModel;
        private TeldaliaBase entity;

        public FormRename()
        {
            Text = Properties.Resources.Rename;
        }

        public void LoadData(DataModel dataModel, TeldaliaBase entity)
        {
            this.dataModel = dataModel;
            this.entity = entity;
            CustomGroup group = entity as CustomGroup;
            Device device = entity as Device;
            txtName.Text = group != null ? group.Name : device != null ? device.DeviceName : string.Empty;
        }

        protected override void Save()
        {
            using (TransactionTask transaction = new TransactionTask(dataModel))
            {
                if (entity is CustomGroup)
                    transaction.UpdateEntityField<CustomGroup>(entity.ID, EntityField.CustomGroup_Name, EnteredName);
                else if (entity is Device)
                    transaction.UpdateEntityField<Device>(entity.ID, EntityField.Device_DeviceName, EnteredName);
                transaction.Commit();
            }
        }
    }
}

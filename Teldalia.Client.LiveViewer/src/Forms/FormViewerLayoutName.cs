using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// Asks the name of a new view; a name another view has is refused.
    /// </summary>
    public class FormViewerLayoutName : NameForm
    {
        private DataModel dataModel;

        public FormViewerLayoutName()
        {
            Text = Properties.Resources.View_New;
        }

        public string CustomViewsName
        {
            get { return EnteredName; }
        }

        public void LoadData(DataModel dataModel)
        {
            this.dataModel = dataModel;
        }

        protected override bool IsNameValid()
        {
            if (!base.IsNameValid())
                return false;
            if (dataModel.ViewLayouts.Find(EntityField.ViewLayout_Description, EnteredName) == null)
                return true;
            XtraMessageBox.Show(this, Properties.Resources.DuplicateNameExists, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}

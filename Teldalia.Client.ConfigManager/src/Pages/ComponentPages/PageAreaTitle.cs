/*
 * Holds an editable area title in a button-edit box whose text is read and written directly
 * through AreaTitle, and lets the box close its popup form: the box's button or Return sets the
 * form's result to OK, and Escape sets it to Cancel.
 */
using Teldalia.Client.Shared.Interfaces;
using System.Windows.Forms;
using System.Resources;
using Teldalia.Client.Shared;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageAreaTitle : ConfigPageBase, IConfigPage
    {
        public PageAreaTitle()
        {
            InitializeComponent();
        }

        public string AreaTitle
        {
            set { this.txtAreaTitle.Text = value; }
            get { return this.txtAreaTitle.Text; }
        }

        #region IConfigPage Members

        public void SetFocusEdit()
        {
            this.txtAreaTitle.Focus();
        }

        #endregion

        private void txtAreaTitle_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // When the page is not hosted on a form that implements IPopupForm, the button does
            // nothing.
            IPopupForm aForm = this.FindForm() as IPopupForm;
            if (aForm == null)
                return;

            aForm.DialogResult = DialogResult.OK;
        }

        private void txtAreaTitle_KeyDown(object sender, KeyEventArgs e)
        {
            IPopupForm aForm = this.FindForm() as IPopupForm;
            if (aForm == null)
                return;

            // Keys other than Return and Escape leave the form's result unchanged.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        aForm.DialogResult = DialogResult.OK;
                    } break;
                case Keys.Escape:
                    {
                        aForm.DialogResult = DialogResult.Cancel;
                    } break;
            }
        }
    }
}

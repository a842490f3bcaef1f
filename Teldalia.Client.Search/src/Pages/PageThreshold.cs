/*
 * Lets the user pick a whole-number threshold from 0 to 100 in a popup and hand it back to the
 * hosting form. LoadData sets the starting value. OK stores the dialog result and the spinner
 * value on the parent IPopupForm, Cancel stores only a cancel result, and the page then disposes
 * itself.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.Search.Pages
{
    /// <summary>
    /// The motion threshold page.
    /// </summary>
    public partial class PageThreshold : BindingPageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageThreshold"/> class.
        /// </summary>
        public PageThreshold()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the data, called by outside.
        /// </summary>
        public void LoadData(int threshold)
        {
            this.spinEditThreshold.EditValue = threshold;
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            var form = this.ParentForm as IPopupForm;
            // When the page is not hosted in an IPopupForm, the click is ignored and the page
            // stays alive.
            if (form == null)
            {
                return;
            }

            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    form.DialogResult = DialogResult.OK;
                    // The caller reads the chosen value from the form's DialogValue, not from the
                    // page, which is disposed just below.
                    form.DialogValue = this.spinEditThreshold.EditValue;
                    break;
                case PageButton.Cancel:
                    // Cancel leaves DialogValue untouched.
                    this.ParentForm.DialogResult = DialogResult.Cancel;
                    break;
            }

            // Runs after any button type, including ones the switch does not handle.
            this.Dispose();
        }
    }
}

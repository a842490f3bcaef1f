using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.BackupViewer.Pages {
    public partial class PageVerifyDigitalSignature : XtraUserControl {
        /// <summary>
        /// Only builds the designer layout: file path, key code, result field and Verify button.
        /// </summary>
        public PageVerifyDigitalSignature() {
            InitializeComponent();
        }
    }
}

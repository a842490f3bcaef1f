/*
 * A configuration node page that shows nothing: both interface methods ignore their arguments, and
 * the interface's Visible property maps straight onto the control's own visibility.
 */
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages
{
    public class PageEmpty : ConfigPageBase, IConfigNodePage
    {
        public PageEmpty()
        {
            InitializeComponent();
        }

        #region IConfigNodePage Members

        /// <summary>
        /// Does nothing; neither the manager nor the group page passed in is kept.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            
        }

        /// <summary>
        /// Ignores the node type and data object, so loading leaves the page unchanged.
        /// </summary>
        public void LoadData(Teldalia.Common.Client.TeldaliaNodeType nodeType, object dataObject)
        {
            
        }

        #endregion

        #region Designer Code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PageEmpty
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "PageEmpty";
            this.Size = new System.Drawing.Size(304, 295);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// This explicit implementation forwards to the control's Visible, so hiding the page
        /// through the interface hides the control itself.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }
    }
}

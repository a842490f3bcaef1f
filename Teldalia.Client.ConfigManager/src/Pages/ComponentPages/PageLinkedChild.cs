/*
 * Shows a configuration page holding one non-editable tree list, built in the designer part, whose
 * single column, captioned Name, binds each node's DisplayText field.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.PresentationModel; 
using Teldalia.Common;
using Teldalia.Client.Shared.Interfaces; 

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageLinkedChild : ConfigPageBase
    {
        #region Constructor & Destructor
        public PageLinkedChild()
        {
			// Creates the list and its column before any other use of them; unlike PageLinked,
			// this page's designer code subscribes no events on the list.
			InitializeComponent();
		}
        #endregion

        #region Private Methods & Events

        private void pmodLinkedChild_SelectedObjectChanged(object selectedObject)
        {
        }

		private void PageLinkedChild_Disposed(object sender, EventArgs e)
		{ 
		}

       #endregion  

    }
}

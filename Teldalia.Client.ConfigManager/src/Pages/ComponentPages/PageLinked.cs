/*
 * Shows a configuration page holding one non-editable tree list, built in the designer part, whose
 * five columns bind each node's DisplayText, action group, action type, action description and
 * Description fields.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.PresentationModel;
using Teldalia.Common;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageLinked : ConfigPageBase
	{
		#region Constructor - Destructor
		public PageLinked()
		{
			// Builds the list and its columns and subscribes the double-click handler below, so
			// the controls exist only after this call.
			InitializeComponent();
		}
		#endregion

		#region Private Methods & events

		private void PageLinked_Disposed(object sender, EventArgs e)
		{
		}

		private void lstLinked_TreeNodeDoubleClicked(Teldalia.Common.Client.ITeldaliaTreeNode treeNode)
		{
		}

		#endregion
	}
}

/*
 * Shows the users from the config manager's data model in a tree and opens a user for editing on
 * double-click. InitConfigNodePage must run first: it stores the manager that LoadData and
 * CommandModel read, and hooks the double-click handler.
 */
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Commands;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.ConfigManager.Properties;
using DevExpress.XtraTreeList;
using Teldalia.Common.Entities;
using DevExpress.XtraBars;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
	public partial class PageUserGroupNode : ConfigPageBase, IConfigNodePage
	{
		#region Fields
		private PmodConfigManager pmodConfigManager;
		#endregion
		
		#region Construction and Destruction
		public PageUserGroupNode()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Throws if read before InitConfigNodePage has stored the manager.
		/// </summary>
		private ConfigManagerCommands CommandModel
		{
			get { return this.pmodConfigManager.CommandModel; }
		}
		#endregion

		#region IConfigNodePage Members
		public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
		{
            this.pmodConfigManager = pmodConfMng;
            this.treeUsers.TreeNodeDoubleClicked += this.treeUsers_TreeNodeDoubleClicked;
		}

		/// <summary>
		/// Ignores nodeType and dataObject; each call rebinds the whole Users list and refreshes
		/// the tree.
		/// </summary>
		public void LoadData(TeldaliaNodeType nodeType, object dataObject)
		{
            this.treeUsers.DataSource = this.pmodConfigManager.DataModel.Users;
            this.treeUsers.CustomRefreshDataSource(false);
		}

        private void treeUsers_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            // Opens the double-clicked user for editing through the shared EditEntity command.
            this.CommandModel.ExecuteCommand(this, CommandEnum.EditEntity, new EditEntityCommandArgs(treeNode));
        }

		#endregion

        #region for IConfgNodePage interface
        /// <summary>
        /// Explicit implementation that forwards to the control's own Visible property.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        #endregion
    }
}

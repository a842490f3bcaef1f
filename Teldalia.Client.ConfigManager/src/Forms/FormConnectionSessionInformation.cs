/*
 * Lists sessions in a three-column tree (display name, address, local start time) and can request
 * a remote log-off of a selected client session. LoadClientData shows only client sessions of one
 * application type and remembers that type. LoadServerData shows only sessions of the Media
 * Control Server. A row click re-reads the live session list, matches it by address to pick the
 * selected session, and sets log-off panel visibility. The log-off button then sends a request
 * with that session's ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraTreeList;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.ConfigManager;

using Teldalia.Common.Entities;
using Teldalia.Common.Security;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Client.ConfigManager.Forms
{
	public class FormConnectionSessionInformation : CustomXtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTreeList.TreeList treeListSession;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colAddress;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStartTime;
		private DevExpress.XtraEditors.SimpleButton btnRemoteLogOff;
		private DevExpress.XtraEditors.PanelControl panelControlLogOff;
		/// <summary>
		/// Set only by LoadClientData; both the row-click and log-off handlers compare sessions
		/// against it.
		/// </summary>
		private ClientApplicationType _clientType;
		/// <summary>
		/// Resolved from the live session list on each row click, not from the row data. Null when
		/// nothing matched.
		/// </summary>
		private Session _selectedSession;

		public FormConnectionSessionInformation()
		{
			InitializeComponent();
		}

		// Load Client session data 
		public void LoadClientData( List<Session> sessions, ClientApplicationType clientType)
		{
			// Rows are appended without clearing existing ones, so a second load adds duplicate
			// rows.
			_clientType = clientType;

			foreach(Session session in sessions)
			{
				if(session is ClientSession)
				{
					if(clientType != (session as ClientSession).ClientApplicationType)
						continue;

					treeListSession.AppendNode(new object[]
						{
							(session as ClientSession).DisplayName, 
							(session as ClientSession).Address,
							(session as ClientSession).SessionStarted.ToLocalTime()

						}, null);
				}
			}
		}

		// Load server session data
		public void LoadServerData(List<Session> sessions)
		{
			// Leaves _clientType untouched, and the click handler matches only client sessions, so
			// server rows never become the selected session.
			foreach(Session session in sessions)
			{
				// Only server sessions whose server is the Media Control Server are listed.
				if(session is ServerSession && (session as ServerSession).Server.ServerType == ServerType.MediaControlServer)
				{
					treeListSession.AppendNode(new object[]
					{
						(session as ServerSession).DisplayName, 
						(session as ServerSession).Address,
						(session as ServerSession).SessionStarted.ToLocalTime()

						}, null);
				}
			}
		}
	
		// Remote Log Out
		private void btnRemoteLogOff_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A focused row with no matched session does nothing.
				if(treeListSession.FocusedNode == null || _selectedSession == null)
					return;

				// Any exception from the request is logged and swallowed so the form stays open.
				if(_selectedSession is ClientSession  && _clientType == (_selectedSession as ClientSession).ClientApplicationType)
					Global.BRANELORConnection.EventService.RequestRemoteLogOff(_selectedSession.SessionID);
			}
			catch(Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}


		// get selected treelist
		private void treeListSession_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(treeListSession.FocusedNode == null)
				return;

			// Cleared first so a row with no match leaves nothing selected; panel visibility then
			// stays as it was.
			_selectedSession = null;

			foreach(Session session in Global.BRANELORConnection.GetSessions())
			{
				if(session is ClientSession)
				{
					if(_clientType != (session as ClientSession).ClientApplicationType)
						continue;

					string address = treeListSession.FocusedNode.GetDisplayText(colAddress);

					// Matching is by address text alone: when several sessions share an address,
					// the first in GetSessions order wins.
					if(address == (session as ClientSession).Address)
					{
						_selectedSession = session as Session;

						// The log-off panel is hidden when the row is this machine's own
						// ConfigManager session, so the administrator cannot log off the
						// current tool.
						if(_clientType == ClientApplicationType.ConfigManager && address == Utilities.GetLocalAddress())
							panelControlLogOff.Visible = false;
						else
							panelControlLogOff.Visible = true;

						break;
					}
				}
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConnectionSessionInformation));
			this.treeListSession = new DevExpress.XtraTreeList.TreeList();
			this.colDisplayName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStartTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panelControlLogOff = new DevExpress.XtraEditors.PanelControl();
			this.btnRemoteLogOff = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.treeListSession)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlLogOff)).BeginInit();
			this.panelControlLogOff.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeListSession
			// 
			this.treeListSession.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																											this.colDisplayName,
																											this.colAddress,
																											this.colStartTime});
			resources.ApplyResources(this.treeListSession, "treeListSession");
			this.treeListSession.Name = "treeListSession";
			this.treeListSession.OptionsBehavior.PopulateServiceColumns = true;
			this.treeListSession.OptionsMenu.EnableColumnMenu = false;
			this.treeListSession.OptionsMenu.EnableFooterMenu = false;
			this.treeListSession.OptionsView.EnableAppearanceEvenRow = true;
			this.treeListSession.OptionsView.EnableAppearanceOddRow = true;
			this.treeListSession.OptionsView.ShowHorzLines = false;
			this.treeListSession.OptionsView.ShowIndicator = false;
			this.treeListSession.OptionsView.ShowRoot = false;
			this.treeListSession.OptionsView.ShowVertLines = false;
			this.treeListSession.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListSession_MouseClick);
			// 
			// colDisplayName
			// 
			resources.ApplyResources(this.colDisplayName, "colDisplayName");
			this.colDisplayName.FieldName = "Name";
			this.colDisplayName.Name = "colDisplayName";
			this.colDisplayName.OptionsColumn.AllowEdit = false;
			this.colDisplayName.OptionsColumn.AllowMove = false;
			this.colDisplayName.OptionsColumn.ReadOnly = true;
			// 
			// colAddress
			// 
			resources.ApplyResources(this.colAddress, "colAddress");
			this.colAddress.FieldName = "Address";
			this.colAddress.Name = "colAddress";
			this.colAddress.OptionsColumn.AllowEdit = false;
			this.colAddress.OptionsColumn.AllowMove = false;
			this.colAddress.OptionsColumn.ReadOnly = true;
			// 
			// colStartTime
			// 
			resources.ApplyResources(this.colStartTime, "colStartTime");
			this.colStartTime.FieldName = "Start Time";
			this.colStartTime.Name = "colStartTime";
			this.colStartTime.OptionsColumn.AllowEdit = false;
			this.colStartTime.OptionsColumn.AllowMove = false;
			this.colStartTime.OptionsColumn.ReadOnly = true;
			// 
			// panelControlLogOff
			// 
			this.panelControlLogOff.Controls.Add(this.btnRemoteLogOff);
			resources.ApplyResources(this.panelControlLogOff, "panelControlLogOff");
			this.panelControlLogOff.Name = "panelControlLogOff";
			// 
			// btnRemoteLogOff
			// 
			resources.ApplyResources(this.btnRemoteLogOff, "btnRemoteLogOff");
			this.btnRemoteLogOff.Name = "btnRemoteLogOff";
			this.btnRemoteLogOff.Click += new System.EventHandler(this.btnRemoteLogOff_Click);
			// 
			// FormConnectionSessionInformation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.treeListSession);
			this.Controls.Add(this.panelControlLogOff);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConnectionSessionInformation";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.treeListSession)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlLogOff)).EndInit();
			this.panelControlLogOff.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}

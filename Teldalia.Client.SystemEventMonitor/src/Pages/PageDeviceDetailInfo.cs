/*
 * Shows the details of the selected entity (a device, server or custom group) as label and value
 * rows in a tree list, with its name in a header label. Assigning SelectedEntity calls
 * OnEntityUpdated, which picks a loader by entity type to fill the rows and then calls
 * ShowStatusGroup. For a storage server, ShowStatusGroup places a status page in a second nav bar
 * group, and UpdateStatus passes health data to that page. The two CalcGroupClientHeight handlers
 * split the nav bar's free height between the groups.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared.Pages;

#endregion

namespace Teldalia.Client.SystemEventMonitor.Pages
{
	public partial class PageDeviceDetailInfo : TeldaliaPageBase
	{
		/// <summary>
		/// The loaders and ShowStatusGroup cast this field, so the setter assigns it before calling
		/// OnEntityUpdated.
		/// </summary>
		private TeldaliaBase selectedEntity;
		/// <summary>
		/// Holds the hosted status page, or null when there is none; UpdateStatus does nothing
		/// while it is null.
		/// </summary>
		private IPageStatus pageStatus;

        public PageDeviceDetailInfo()
        {
            InitializeComponent();

			teldaliaTreeList1.OptionsView.ShowColumns = false;
			// The status group stays hidden until ShowStatusGroup puts a page into it.
			navBarGroupStatus.Visible = false;

            // The designer also sets the nav bar to the Black skin; with that default skin,
            // transparent tree list backgrounds let the skin show behind the rows.
            switch (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName)
            {
                case "Black":
                    teldaliaTreeList1.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
                    teldaliaTreeList1.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
                    break;
            }

        }

        public TeldaliaBase SelectedEntity
		{
			get { return selectedEntity; }
			set
			{
				// Assigning the same entity again does not rebuild the rows; it only
				// re-initializes and refreshes the tree list, so changed values on the same object
				// appear. Assigning null twice does nothing.
				if (selectedEntity == value)
				{
					if (selectedEntity != null)
					{
						teldaliaTreeList1.ForceInitialize();
						teldaliaTreeList1.RefreshDataSource();
					}
					return;
				}
				selectedEntity = value;
				OnEntityUpdated(selectedEntity);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		/// <summary>
		/// A null entity resets the page to a "not selected" state with no rows, and skips
		/// ShowStatusGroup. Entity types other than the three listed load no rows but still go
		/// through ShowStatusGroup.
		/// </summary>
		protected void OnEntityUpdated(TeldaliaBase entity)
		{
			if (entity == null)
			{
				navBarGroup3.Caption = Properties.Resources.Information;
				lblName.Text = Properties.Resources.NotSelected;
				teldaliaTreeList1.DataSource = new List<GenericListItem>();
				teldaliaTreeList1.RefreshDataSource();
				return;
			}
			switch (entity.EntityType)
			{
				case EntityType.Device:
					LoadDeviceInformation();
					break;
				case EntityType.Server:
					LoadServerInformation();
					break;
				case EntityType.CustomGroup:
					LoadGroupInformation();
					break;
			}
			ShowStatusGroup(entity.EntityType);
		}

		protected void ShowStatusGroup(EntityType type)
		{
			Control controlStatus = null;
			switch (type)
			{
				case EntityType.Device:
					return;
				case EntityType.Server:
					// When a storage server status page is already hosted, it is kept with its
					// current data instead of being replaced. Other server types leave
					// controlStatus null, so the group is cleared and hidden.
					if (((Server) selectedEntity).ServerType == ServerType.StorageServer)
					{
						if(pageStatus is PageStorageServerStatus)
							return;
						controlStatus = new PageStorageServerStatus();
					}
					break;
			}
			// Disposing a child control removes it from its parent's Controls, so the count drops
			// on each pass and the loop ends.
			while (navBarGroupStatus.ControlContainer.Controls.Count > 0)
				navBarGroupStatus.ControlContainer.Controls[0].Dispose();
			navBarGroupStatus.ControlContainer.Controls.Clear();
			if (controlStatus == null)
			{
				navBarGroupStatus.Visible = false;
				pageStatus = null;
				return;
			}
			// The new page fills the group container, and pageStatus now sends UpdateStatus data
			// to it.
			pageStatus = controlStatus as IPageStatus;
			navBarGroupStatus.ControlContainer.Controls.Add(controlStatus);
			controlStatus.Dock = DockStyle.Fill;
			navBarGroupStatus.Visible = true;
		}

		/// <summary>
		/// Some rows are conditional: storage and interop server rows appear only when they are
		/// set, the channel row only for non-IP devices, and the install date row only for IP
		/// devices with a set date. Capacity rows come from NetworkDeviceModel.
		/// </summary>
		protected void LoadDeviceInformation()
		{
			List<GenericListItem> lstInformation = new List<GenericListItem>();
			Device dev = selectedEntity as Device;
			navBarGroup3.Caption = Properties.Resources.Information;
			lblName.Text = dev.DeviceName;

			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.DeviceID), dev.ID));
			if (dev.StorageServer != null)
			{
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.StorageServer), dev.StorageServer.DisplayText));
			}

			if (dev.InteropServer != null)
			{
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.InteropServer), dev.InteropServer.DisplayText));
			}
			
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.ModelName), dev.NetDeviceModelName));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.ManageCode), dev.DeviceCode));

			// The date is shown as the local install time in short date form.
			if (dev.IsIPDevice == true && dev.DateTimeInstalled != DateTime.MinValue)
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.InstalledDate), dev.LocalDateTimeInstalled.ToShortDateString()));
			
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Group), dev.CustomGroup == null ? "" : dev.CustomGroup.Name));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.NetAddress), dev.Address));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Port), dev.NetPort));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.SearchPort), dev.SearchPort));
			if (!dev.IsIPDevice)
			{
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Channel), dev.ChannelNo));
			}
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.VideoIn), dev.NetworkDeviceModel.MaxCameraCount));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.AudioIn), dev.NetworkDeviceModel.MaxAudioInCount));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.AudioOut), dev.NetworkDeviceModel.MaxAudioOutCount));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Sensor), dev.NetworkDeviceModel.MaxSensorCount));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Relay), dev.NetworkDeviceModel.MaxRelayCount));

			teldaliaTreeList1.DataSource = lstInformation;
			teldaliaTreeList1.RefreshDataSource();
		}

		protected void LoadServerInformation()
		{
			List<GenericListItem> lstInformation = new List<GenericListItem>();
			Server server = selectedEntity as Server;
			navBarGroup3.Caption = Properties.Resources.Information;
			lblName.Text = server.DisplayText;

			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.ServerID), server.ID));
			lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.NetAddress), server.IP));
			// A media control server shows its external port and the number of its child nodes;
			// other server types show Port.
			if (server.ServerType == ServerType.MediaControlServer)
			{
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Port), server.ExternalPort));
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.DeviceCount), server.ChildNodes.Count));
			}
			else
			{
				lstInformation.Add(new GenericListItem(string.Format("{0} : ", Properties.Resources.Port), server.Port));
			}
			teldaliaTreeList1.DataSource = lstInformation;
			teldaliaTreeList1.RefreshDataSource();
		}

		/// <summary>
		/// Groups get only a caption and a name; the row list stays empty.
		/// </summary>
		protected void LoadGroupInformation()
		{
			List<GenericListItem> lstInformation = new List<GenericListItem>();
			CustomGroup group = selectedEntity as CustomGroup;
			navBarGroup3.Caption = Properties.Resources.GroupInformation;
			lblName.Text = group.DisplayText;

			teldaliaTreeList1.DataSource = lstInformation;
			teldaliaTreeList1.RefreshDataSource();
		}

		/// <summary>
		/// Reads NavBarControl's private viewInfo field by reflection; the as-cast gives null when
		/// the value is of another type.
		/// </summary>
		NavBarViewInfo GetViewInfo(NavBarControl navBar)
		{
			var field = typeof(NavBarControl).GetField("viewInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field.GetValue(navBar) as NavBarViewInfo;
		}

		/// <summary>
		/// Reads the private groupPainter field by reflection in the same way.
		/// </summary>
		ExplorerBarNavGroupPainter GetGroupPainter(NavBarControl navBar)
		{
			var field = typeof(NavBarControl).GetField("groupPainter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field.GetValue(navBar) as ExplorerBarNavGroupPainter;
		}

		public void UpdateStatus(List<HealthData> datas)
		{
			if (pageStatus == null)
				return;

			pageStatus.LoadData(datas);
		}
		
		#region NavBarControl Event

		/// <summary>
		/// Takes the info of the last group in the view, computes its footer, and subtracts the
		/// header offset, that group's bounds and the footer from the client height. For example,
		/// height 500, offset 30, bounds 25 and footer 5 leave 440; with the status group visible
		/// this group gets 440 * 40 / 100 = 176.
		/// </summary>
		private void navBarGroup3_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
		{
			var viewInfo = GetViewInfo(navBarControl2);
			NavGroupInfoArgs args = (viewInfo.Groups[viewInfo.Groups.Count - 1] as NavGroupInfoArgs);

			ExplorerBarNavGroupPainter painter = GetGroupPainter(navBarControl2);
			painter.CalcFooterBounds(args, args.Bounds);

			int headerHeight = args.Bounds.Top - viewInfo.Client.Top;
			int groupClientHeight = viewInfo.Client.Height - headerHeight - args.Bounds.Height - args.FooterBounds.Height;
			if (navBarGroupStatus.Visible)
			{
				e.Height = groupClientHeight * 40 / 100;
				return;
			}
			e.Height = groupClientHeight;
		}

		/// <summary>
		/// Uses the same formula as the handler above but always takes the full remaining height.
		/// </summary>
		private void navBarGroupStatus_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
		{
			var viewInfo = GetViewInfo(navBarControl2);
			NavGroupInfoArgs args = (viewInfo.Groups[viewInfo.Groups.Count - 1] as NavGroupInfoArgs);

			ExplorerBarNavGroupPainter painter = GetGroupPainter(navBarControl2);
			painter.CalcFooterBounds(args, args.Bounds);

			int headerHeight = args.Bounds.Top - viewInfo.Client.Top;
			int groupClientHeight = viewInfo.Client.Height - headerHeight - args.Bounds.Height - args.FooterBounds.Height;
			e.Height = groupClientHeight;
		}

		#endregion
    }
}

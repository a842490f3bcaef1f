/*
 * Holds the search type and search time shared by search modules, and routes command-model events
 * to an overridable OnCommandExecuted. The constructor subscribes to
 * base.CommandsModel.CommandExecuted and Dispose unsubscribes, so each instance receives every
 * executed command between those calls. Derived types filter these commands. Time changes go
 * through SetSearchTime, which raises SearchTimeChanged.
 */
using System;
namespace Teldalia.Client.PresentationModel.Search
{
	public class PmodSearchModuleBase : PmodSearchBase
	{
		public event EventHandler SearchTimeChanged;
		private Teldalia.Client.Shared.Controls.TimeLine.SearchTypeEnum searchType;
		/// <summary>
		/// Starts at DateTime.MinValue, so assigning MinValue through SearchTime before any other
		/// value raises no event.
		/// </summary>
		private DateTime searchTime = System.DateTime.MinValue;
		public virtual Teldalia.Common.Entities.User CurrentUser
		{
			get
			{
				return base.Connection.User;
			}
		}
		public virtual Teldalia.Client.Shared.Controls.TimeLine.SearchTypeEnum SearchType
		{
			get
			{
				return this.searchType;
			}
			set
			{
				if (this.searchType == value)
				{
					return;
				}
				this.searchType = value;
				this.OnPropertyChanged("SearchType");
			}
		}
		public DateTime SearchTime
		{
			get
			{
				return this.searchTime;
			}
			set
			{
				if (this.searchTime == value)
				{
					return;
				}
				// SetSearchTime does no comparison of its own, so derived code that calls it
				// directly raises SearchTimeChanged even when the time is unchanged.
				this.SetSearchTime(value);
			}
		}
		public Teldalia.Client.Shared.Generic.RibbonStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> RibbonStatus
		{
			get
			{
				return base.SearchModel.RibbonStatus;
			}
		}
		public PmodSearchModuleBase(PmodSearch model, Teldalia.Client.Shared.Controls.TimeLine.SearchTypeEnum type) : base(model)
		{
			this.searchType = type;
			base.CommandsModel.CommandExecuted += new Teldalia.Client.Shared.EventHandlers.CommandEventHandler(this.CommandsModel_CommandExecuted);
		}
		protected void OnSearchTimeChanged()
		{
			if (this.SearchTimeChanged == null)
			{
				return;
			}
			this.SearchTimeChanged(this, System.EventArgs.Empty);
		}
		protected void SetSearchTime(DateTime time)
		{
			this.searchTime = time;
			this.OnSearchTimeChanged();
		}
		/// <summary>
		/// Updates only the Print and ExportImage entries of the given status from the current
		/// user's rights for deviceID. It returns that same instance and leaves the other items as
		/// they were.
		/// </summary>
		public Teldalia.Client.Shared.Generic.RibbonStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> UpdateDevicePermission(Teldalia.Client.Shared.Generic.RibbonStatus<Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum> status, int deviceID)
		{
			status.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_Print].IsAllowed = this.CurrentUser.CanExecuteImagePrint(deviceID);
			status.Items[Teldalia.Client.PresentationModel.RemoteClient.RibbonItemEnum.ButtonItem_ExportImage].IsAllowed = this.CurrentUser.CanExecuteExportImage(deviceID);
			return status;
		}
		public override void Dispose()
		{
			base.Dispose();
			if (base.CommandsModel != null)
			{
				// A new delegate over the same method and instance compares equal, so -= removes
				// the handler added in the constructor.
				base.CommandsModel.CommandExecuted -= new Teldalia.Client.Shared.EventHandlers.CommandEventHandler(this.CommandsModel_CommandExecuted);
			}
		}
		protected virtual void CommandsModel_CommandExecuted(object sender, Teldalia.Client.Shared.EventHandlers.CommandEventArgs e)
		{
			this.OnCommandExecuted(e);
		}
	}
}

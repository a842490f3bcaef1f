using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	/// <summary>
	/// The event-type tab of the system settings: whether each event type that allows a custom
	/// log setting is logged. Its choice is the system setting "LogEventType_{ID}" that
	/// EventType.IsEventTypeLogged reads; Apply saves the changed ones.
	/// </summary>
	public class PageEventTypeSetting : ConfigPageBase, IConfigPage
	{
		private PmodConfigManager pmodConfigManager;
		private CheckedListBox lstEventTypes;
		private PageButtons pageButtons1;
		private readonly List<EventType> eventTypes = new List<EventType>();
		private bool loading;

		public PageEventTypeSetting()
		{
			InitializeComponent();
		}

		private SystemSettingsManager SystemSettings
		{
			get { return pmodConfigManager.DataModel.SystemSettings; }
		}

		public void LoadData(PmodConfigManager model)
		{
			pmodConfigManager = model;
			LoadEventTypes();
		}

		private void LoadEventTypes()
		{
			loading = true;
			eventTypes.Clear();
			lstEventTypes.Items.Clear();
			foreach (EventType eventType in pmodConfigManager.DataModel.EventTypes)
			{
				if (!eventType.AllowCustomLogSetting || eventType.IsDeleted)
					continue;
				eventTypes.Add(eventType);
				lstEventTypes.Items.Add(eventType, eventType.IsEventTypeLogged);
			}
			loading = false;
			ChangeButtonStatus(false);
		}

		private void ChangeButtonStatus(bool enable)
		{
			pageButtons1.EnableButton(PageButton.Apply, enable);
			pageButtons1.EnableButton(PageButton.Cancel, enable);
		}

		public void SaveChanges()
		{
			for (int i = 0; i < eventTypes.Count; i++)
			{
				bool logged = lstEventTypes.GetItemChecked(i);
				if (logged == eventTypes[i].IsEventTypeLogged)
					continue;
				SystemSettings.SetSettingValue(string.Format("LogEventType_{0}", eventTypes[i].EventTypeID), logged.ToString());
				eventTypes[i].IsChangedSystemSetting = true;
			}
			SystemSettings.SaveChanges();
			ChangeButtonStatus(false);
		}

		public void CancelChanges()
		{
			SystemSettings.CancelChanges();
			LoadEventTypes();
		}

		private void lstEventTypes_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!loading)
				ChangeButtonStatus(true);
		}

		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.Apply:
					SaveChanges();
					break;
				case PageButton.Cancel:
					CancelChanges();
					break;
			}
		}

		private void InitializeComponent()
		{
			this.lstEventTypes = new CheckedListBox();
			this.pageButtons1 = new PageButtons();
			this.SuspendLayout();
			this.lstEventTypes.Name = "lstEventTypes";
			this.lstEventTypes.Dock = DockStyle.Fill;
			// the event types themselves are the items: two types of one name are two items
			this.lstEventTypes.DisplayMember = "EventTypeName";
			this.lstEventTypes.CheckOnClick = true;
			this.lstEventTypes.ItemCheck += new ItemCheckEventHandler(this.lstEventTypes_ItemCheck);
			this.pageButtons1.Dock = DockStyle.Bottom;
			this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
			this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
			this.Controls.Add(this.lstEventTypes);
			this.Controls.Add(this.pageButtons1);
			this.Name = "PageEventTypeSetting";
			this.ResumeLayout(false);
		}
	}
}

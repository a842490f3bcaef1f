/*
 * Lets the user choose between creating a new schedule and starting from a template schedule, then
 * hands that choice back to the hosting popup form. LoadData must run first, because it stores the
 * config manager, fills the template lookup and preselects its first entry. The two check boxes
 * share one radio group, so their handlers toggle isAddNew and enable or disable the lookup, while
 * the lookup handler tracks the chosen template. Apply returns OK, plus the selected schedule only
 * in template mode; Cancel returns Cancel, and both dispose the page.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageAddSchedule : ConfigPageBase, IConfigPage
	{		
		private PmodConfigManager pmodConfigManager;
		private Schedule selectedTemplateSchedule;
		private TeldaliaNodeType selectedNodeType;

		/// <summary>
		/// Starts in new-schedule mode until the template check box is checked.
		/// </summary>
		private bool isAddNew = true;

		#region Constructor

		public PageAddSchedule()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		protected PmodConfigManager ConfigManager
		{
			get
			{
				return pmodConfigManager;
			}
			set
			{
				pmodConfigManager = value;
			}
		}

		protected DataModel DataModel
		{
			get
			{
				if (ConfigManager == null)
				{
					return null;
				}
				return ConfigManager.DataModel;
			}
		}

		protected SortedBindingList<Schedule> TemplateSchedules
		{
			get
			{
				if (DataModel == null)
					return new SortedBindingList<Schedule>();
				return DataModel.Schedules.Filter(EntityField.Schedule_ScheduleType, ScheduleType.Template);
			}
		}
		#endregion

		#region Functions

		private void Initialize(PmodConfigManager model)
		{
			ConfigManager = model;
		}

		private void BeforeDisposeComponents(bool disposing)
		{			
			ControlDisposing = disposing;			
		}
		#endregion

		#region ConfigPageBase Implementation

		public void LoadData(PmodConfigManager model, TeldaliaNodeType nodeType, bool useSwitchSchedule, bool isAdvanced)
		{
			selectedNodeType = nodeType;
			// The manager is set only on the first call; later calls keep it and ignore the model
			// argument.
			if (ConfigManager == null)
			{
				Initialize(model);
			}

			SortedBindingList<Schedule> viewSourceSchedules = null;
			
			if (useSwitchSchedule)
			{
				viewSourceSchedules = TemplateSchedules;
			}
			else
			{
				// Without switch schedules, only templates whose IsAdvanced matches are offered:
				// with three templates, two of them advanced, and isAdvanced true, the lookup
				// lists two.
				viewSourceSchedules = new SortedBindingList<Schedule>();

				foreach (Schedule schedule in TemplateSchedules)
				{
					if (schedule.IsAdvanced == isAdvanced)
					{
						viewSourceSchedules.Add(schedule);
					}
				}
			}

			// With no templates, both template controls are disabled and the lookup's data source
			// and selection are left unchanged.
			if (viewSourceSchedules.Count <= 0)
			{
				chkUseTemplate.Enabled = false;
				lookUpTemplates.Enabled = false;
				return;
			}
			else
			{
				chkUseTemplate.Enabled = true;
			}

			lookUpTemplates.Properties.DataSource = viewSourceSchedules;
			lookUpTemplates.EditValue = viewSourceSchedules[0];
			// Preselecting the first template means Apply in template mode returns a schedule even
			// if the lookup is never opened.
			selectedTemplateSchedule = viewSourceSchedules[0];
		}
		#endregion

		#region Event Handlers
		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.Apply:
					{
						IPopupForm popupForm = FindForm() as IPopupForm;

						if (popupForm != null)
						{
							popupForm.DialogResult = DialogResult.OK;
							if (!isAddNew)
							{
								// In new-schedule mode the caller gets OK with no DialogValue set.
								popupForm.DialogValue = selectedTemplateSchedule;
							}
						}
						Dispose();
						break;
					}
				case PageButton.Cancel:
					{
						IPopupForm popupFormCancel = FindForm() as IPopupForm;

						if (popupFormCancel != null)
						{
							popupFormCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;							
						}
						Dispose();
						break;
					}
			}
		}

		private void lookUpTemplates_EditValueChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
				return;
			selectedTemplateSchedule = lookUpTemplates.EditValue as Schedule;
		}

		private void chkNewCreate_CheckedChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
				return;

			if (chkNewCreate.Checked)
			{
				isAddNew = true;
				lookUpTemplates.Enabled = false;
			}
		}

		private void chkUseTemplate_CheckedChanged(object sender, EventArgs e)
		{
			if (ControlDisposing)
				return;

			if (chkUseTemplate.Checked)
			{
				isAddNew = false;
				lookUpTemplates.Enabled = true;
			}
		}


		#endregion

		protected override void Dispose(bool disposing)
		{
			// ControlDisposing is set before components are disposed, so the handlers above ignore
			// change events raised during teardown.
			BeforeDisposeComponents(disposing);

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}

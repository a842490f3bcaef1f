/*
 * A schedule settings page where a lookup picks one of three tree lists (relays, recognition
 * devices, GIS radar sequence groups), shown in a tab control whose headers are hidden. LoadData
 * creates the presentation model once and hooks its events. When the model's selected object
 * changes, the page rebinds the lookup, selects the matching tab and fills that tree. Relay check
 * changes are compared with the model's RelayBindingList and sent back as relays to add and to
 * remove. Apply and Cancel go to the model, and its completion events come back through UI-thread
 * marshalling to reset bindings and the buttons.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList;
	using Teldalia.Client.PresentationModel.ConfigManager;
	using Teldalia.Client.Shared;
	using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
	using Teldalia.Client.Shared.EventHandlers;
	using Teldalia.Client.Shared.Forms;
	using Teldalia.Client.Shared.Interfaces;
	using Teldalia.Client.Shared.Pages;
	using Teldalia.Common;
	using Teldalia.Common.Client;
	using Teldalia.Common.Data;
	using Teldalia.Common.Entities;
	using Teldalia.Client.ConfigManager.Properties;

	public partial class PageInterlockingScheduleSettings : ConfigPageBase
	{
		#region Constructor and Initializations

		public PageInterlockingScheduleSettings()
		{
			this.InitializeComponent();

			// Tabs are switched only through the lookup, in UpdateAssociatedTabControl, so their
			// headers are hidden.
			this.tabControlAssociated.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
		}

		#endregion

		#region Presentation Model

		Teldalia.Client.PresentationModel.ConfigManager.PmodInterlockingScheduleSettings _pmodInterlockingScheduleSettings = null;

		protected Teldalia.Client.PresentationModel.ConfigManager.PmodInterlockingScheduleSettings PresentationModel
		{
			get { return this._pmodInterlockingScheduleSettings; }
			set { this._pmodInterlockingScheduleSettings = value; }
		}

		/// <summary>
		/// Runs once per page, from the first LoadData call. It hooks every model event plus the
		/// relay tree's CheckedChanged event, and Uninitialize undoes each of them.
		/// </summary>
		private void Initialize(PmodConfigManager model)
		{
			this.PresentationModel = new PmodInterlockingScheduleSettings(model);
			this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
			this.PresentationModel.ValidationError += new ValidationErrorHandler(this.PresentationModel_ValidationError);
			this.PresentationModel.SaveChangesFinished += this.PresentationModel_SaveChangesFinished;
			this.PresentationModel.CancelChangesFinished += this.PresentationModel_CancelChangesFinished;
			this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
			this.PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
			this.lstRelay.CheckedChanged += new EventHandler(this.lstRelay_CheckedChanged);
		}

		/// <summary>
		/// The model is unhooked and disposed only if it was created. The relay tree handler is
		/// detached in either case.
		/// </summary>
		private void Uninitialize()
		{
			if (this.PresentationModel != null)
			{
				this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
				this.PresentationModel.ValidationError -= new ValidationErrorHandler(this.PresentationModel_ValidationError);
				this.PresentationModel.SaveChangesFinished -= this.PresentationModel_SaveChangesFinished;
				this.PresentationModel.CancelChangesFinished -= this.PresentationModel_CancelChangesFinished;
				this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
				this.PresentationModel.EditableDataChanged -= new EventHandler(this.PresentationModel_EditableDataChanged);
				this.PresentationModel.Dispose();
			}
			this.lstRelay.CheckedChanged -= new EventHandler(this.lstRelay_CheckedChanged);
		}

		private void UpdateSiteTreeControl()
		{
			this.lstRelay.AllowedDisplayTypes.Clear();
			this.lstRelay.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[] {
						 TeldaliaNodeType.Relay,
						 TeldaliaNodeType.CustomGroup	
					 });

			// Ends with UpdateRelayCheckedItems, so the relays already tied to the selected
			// schedule show as checked once the tree is bound.
			this.lstRelay.TreeData = this.PresentationModel.RelayGroupView;
			this.treeListController1.SetTreeList(this.lstRelay);
			this.lstRelay.ExpandAll();
			UpdateRelayCheckedItems();
		}


		private void UpdateRecognitionTreeControl()
		{
			this.lstRecognitionDevices.AllowedDisplayTypes.Clear();
			this.lstRecognitionDevices.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[] {
						 TeldaliaNodeType.LPRServer,
						 TeldaliaNodeType.Recognition	
					 });

			this.lstRecognitionDevices.TreeData = this.PresentationModel.RecognitionView;
			this.treeListController1.SetTreeList(this.lstRecognitionDevices);
			this.lstRecognitionDevices.ExpandAll();
		}

		private void UpdateGISRadarTreeControl()
		{
			this.lstAutoRadar.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[] {
						 TeldaliaNodeType.SequenceGroup							 
					 });
			this.lstAutoRadar.TreeData = this.PresentationModel.DataModel.GetEntityList<GISRadarSequenceGroup>();
			this.lstAutoRadar.CustomRefreshDataSource(false);
			this.treeListController1.SetTreeList(this.lstAutoRadar);
			this.lstAutoRadar.ExpandAll();
		}
		#endregion

		/// <summary>
		/// Called from Dispose before the designer components are released. Setting
		/// ControlDisposing first makes lookUpAssociatedViews_EditValueChanged ignore any
		/// edit-value change raised during teardown.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			this.ControlDisposing = disposing;
			this.Uninitialize();
		}

		/// <summary>
		/// The change handler is detached while the data source and first value are set, so the
		/// setup does not trigger a tab switch and tree refresh. The caller does that itself
		/// afterwards. ViewTypes must hold at least one entry, or indexing [0] throws.
		/// </summary>
		private void InitDataBindingSource()
		{
			this.lookUpAssociatedViews.EditValueChanged -= this.lookUpAssociatedViews_EditValueChanged;

			this.lookUpAssociatedViews.Properties.DataSource = this.PresentationModel.ViewTypes;
			this.lookUpAssociatedViews.EditValue = this.PresentationModel.ViewTypes[0].Tag;

			this.lookUpAssociatedViews.EditValueChanged += this.lookUpAssociatedViews_EditValueChanged;
		}

		/// <summary>
		/// May be called from a non-UI thread, so it re-invokes itself through the control's Invoke
		/// before touching the buttons.
		/// </summary>
		private void ChangeButtonStatus(bool enableApply, bool enableCancel)
		{
			if (this.InvokeRequired == true)
			{
				ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
				this.Invoke(callback, new object[] { enableApply, enableCancel });
			}
			else
			{
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
			}
		}

		/// <summary>
		/// EditValue is the selected view type's Tag (the lookup's ValueMember) and must unbox to
		/// int. The value picks a tab by its position in TabPages and sets the model's interlocking
		/// type. For example, 2 selects page index 2 and the GISRadar type. Any value other than 0,
		/// 1 or 2 falls back to index 0 and Relay.
		/// </summary>
		private void UpdateAssociatedTabControl()
		{
			if (this.lookUpAssociatedViews.EditValue == null)
				return;

			switch ((int)this.lookUpAssociatedViews.EditValue)
			{
				case 0:
					this.tabControlAssociated.SelectedTabPageIndex = 0;
					this.PresentationModel.CurrentInterlockingType = PmodInterlockingScheduleSettings.InterlockingType.Relay;
					break;
				case 1:
					this.tabControlAssociated.SelectedTabPageIndex = 1;
					this.PresentationModel.CurrentInterlockingType = PmodInterlockingScheduleSettings.InterlockingType.Recognition;
					break;
				case 2:
					this.tabControlAssociated.SelectedTabPageIndex = 2;
					this.PresentationModel.CurrentInterlockingType = PmodInterlockingScheduleSettings.InterlockingType.GISRadar;
					break;
				default:
					this.tabControlAssociated.SelectedTabPageIndex = 0;
					this.PresentationModel.CurrentInterlockingType = PmodInterlockingScheduleSettings.InterlockingType.Relay;
					break;
			}
		}

		/// <summary>
		/// Collects RelayOn action items whose device is a Relay node and which have no
		/// RecordingSchedule. An item qualifies when one of its event actions is a ScheduleRise
		/// event for the selected schedule's ID. ExistRelay stops a relay reached through several
		/// such actions from being listed or added to RelayBindingList twice.
		/// </summary>
		private void UpdateRelayCheckedItems()
		{
			if (this.PresentationModel.SelectedSchedule == null)
				return;

			List<ITeldaliaTreeNode> itemsList = new List<ITeldaliaTreeNode>();
			foreach (ActionItem item in this.PresentationModel.DataModel.GetEntityList<ActionItem>())
			{
				if ((item.ActionTypeEnum == ActionTypeEnum.RelayOn) && (item.Device != null)
					 && (item.Device.GetNodeType() == TeldaliaNodeType.Relay) && item.RecordingSchedule == null)
				{
					foreach (EventAction eventAction in item.EventActions)
					{
						if (eventAction.Event != null && eventAction.Event.EventTypeEnum == EventTypeEnum.ScheduleRise &&
								eventAction.Event.ScheduleID == this.PresentationModel.SelectedSchedule.ID)
						{
							if (!this.PresentationModel.ExistRelay(item.Device.Relay))
							{
								itemsList.Add((ITeldaliaTreeNode)(item.Device));
								this.PresentationModel.RelayBindingList.Add(item.Device.Relay);
							}
						}
					}
				}
			}

			// The check handler is detached while CheckedItems is assigned, so this setup is not
			// sent back to the model as user edits through AddRelays and RemoveRelay.
			this.lstRelay.CheckedChanged -= new EventHandler(this.lstRelay_CheckedChanged);
			this.lstRelay.CheckedItems = itemsList;
			this.lstRelay.CheckedChanged += new EventHandler(this.lstRelay_CheckedChanged);
		}

		/// <summary>
		/// Uses the same value-to-list mapping as UpdateAssociatedTabControl. EditValue must be
		/// non-null here, because there is no null guard before the unboxing cast.
		/// </summary>
		private TeldaliaTreeList GetActiveAssociatedTreeList()
		{
			switch ((int)this.lookUpAssociatedViews.EditValue)
			{
				case 0:
					return this.lstRelay;
				case 1:
					return this.lstRecognitionDevices;
				case 2:
					return this.lstAutoRadar;
				default:
					return this.lstRelay;
			}
		}

		private void RefreshAssociatedTreeData()
		{
			switch ((int)this.lookUpAssociatedViews.EditValue)
			{
				case 0:
					this.UpdateSiteTreeControl();
					break;
				case 1:
					this.UpdateRecognitionTreeControl();
					Global.NotYetImplemented();
					break;
				case 2:
					this.UpdateGISRadarTreeControl();
					Global.NotYetImplemented();
					break;
				default:
					UpdateSiteTreeControl();
					break;
			}
		}

		/// <summary>
		/// True only for a non-null Device of Relay node type that has a Relay attached. Callers
		/// rely on this to read Relay.ID directly.
		/// </summary>
		private bool IsRelay(ITeldaliaTreeNode treeNode)
		{
			if (treeNode == null) return false;

			if (!(treeNode is Device)) return false;

			if (((treeNode as Device).GetNodeType() != TeldaliaNodeType.Relay)) return false;

			if ((treeNode as Device).Relay == null) return false;

			return true;
		}

		/// <summary>
		/// Returns checked relay nodes whose Relay.ID is not yet in RelayBindingList. Here exist
		/// stays true only when no match is found. For example, checked {R1, R2} against a binding
		/// list of {R1} returns only R2's device.
		/// </summary>
		private List<ITeldaliaTreeNode> NewAddRelays()
		{
			List<ITeldaliaTreeNode> relayItems = new List<ITeldaliaTreeNode>();
			bool exist;

			foreach (var item in this.lstRelay.CheckedItems)
			{
				if (IsRelay(item))
				{
					exist = true;
					foreach (var relay in this.PresentationModel.RelayBindingList)
					{
						if ((item as Device).Relay.ID == (relay as Relay).ID)
						{
							exist = false;
							break;
						}
					}

					if (exist == true)
					{
						relayItems.Add(item);
					}
				}
			}
			return relayItems;
		}

		/// <summary>
		/// The reverse comparison: it returns binding-list relays whose ID matches no checked relay
		/// node. Non-relay checked nodes are skipped. For example, binding {R1, R3} against checked
		/// {R1, R2} returns [R3]. Every binding-list entry must be a Relay for the cast.
		/// </summary>
		private List<Relay> NewRemoveRelays()
		{
			List<Relay> relayItems = new List<Relay>();
			bool exist;

			foreach (var item in this.PresentationModel.RelayBindingList)
			{
				exist = true;

				foreach (var treeItem in this.lstRelay.CheckedItems)
				{
					if (IsRelay(treeItem) != true)
						continue;

					if ((treeItem as Device).Relay.ID == (item as Relay).ID)
					{
						exist = false;
						break;
					}
				}

				if (exist == true)
					relayItems.Add((Relay)item);
			}

			return relayItems;
		}

		private void SaveChanges()
		{
			this.PresentationModel.SaveChanges();
		}

		private void CancelChanges()
		{
			this.PresentationModel.CancelChanges();
		}

		#region Public Methods...

		/// <summary>
		/// Only the first call creates and wires the model. Later calls reuse that model and ignore
		/// the model argument.
		/// </summary>
		public void LoadData(PmodConfigManager model)
		{
			if (this.PresentationModel == null)
				this.Initialize(model);
			this.PresentationModel.Load();
		}

		/// <summary>
		/// Does the same lazy setup, then loads the given schedule.
		/// </summary>
		public void LoadData(PmodConfigManager model, Schedule schedule)
		{
			if (this.PresentationModel == null)
				this.Initialize(model);
			this.PresentationModel.Load(schedule);
		}

		#endregion

		#region Event Handlers...

		/// <summary>
		/// May arrive off the UI thread and is re-invoked on it. After a save, pending binding
		/// edits are committed and reset, and both buttons are disabled until the next edit.
		/// </summary>
		private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired == true)
			{
				this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
			}
			else
			{
				this.EndEditBindingSources();
				this.ResetEditBindingSources();

				this.ChangeButtonStatus(false, false);
			}
		}

		/// <summary>
		/// Discards pending binding edits, then rebuilds the tab and tree from the reverted model
		/// state. The buttons are left alone while the control is disposing.
		/// </summary>
		private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired == true)
			{
				this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
			}
			else
			{
				this.CancelEditBindingSources();
				this.ResetEditBindingSources();

				UpdateAssociatedTabControl();
				RefreshAssociatedTreeData();

				if (!this.Disposing)
				{
					this.ChangeButtonStatus(false, false);
				}
			}
		}

		private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			// Shows only the first message, so Messages must be non-empty.
			e.Messages[0].ShowMessageBox(this);
		}

		/// <summary>
		/// The tab and tree are refreshed here explicitly, because InitDataBindingSource suppressed
		/// the lookup's change handler. A freshly selected object has no edits, so the buttons
		/// start disabled.
		/// </summary>
		private void PresentationModel_SelectedObjectChanged(object selObj)
		{
			this.InitDataBindingSource();

			UpdateAssociatedTabControl();
			RefreshAssociatedTreeData();

			this.ChangeButtonStatus(false, false);
		}

		void PresentationModel_EditableDataChanged(object sender, EventArgs e)
		{
			this.ChangeButtonStatus(true, true);
		}

		/// <summary>
		/// Only the first validation error is shown.
		/// </summary>
		private void PresentationModel_ValidationError(List<ValidationError> errorList)
		{
			CustomMessageBox.Show(errorList[0].ErrorMessage,
				 Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Other button types are ignored. Completion returns through SaveChangesFinished or
		/// CancelChangesFinished.
		/// </summary>
		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
                case PageButton.Apply:
					this.SaveChanges();
					break;
                case PageButton.Cancel:
					this.CancelChanges();
					break;
			}
		}

		private void lookUpAssociatedViews_EditValueChanged(object sender, EventArgs e)
		{
			if (this.ControlDisposing)
				return;

			UpdateAssociatedTabControl();
			RefreshAssociatedTreeData();
		}

		private void lstRelay_CheckedChanged(object sender, EventArgs e)
		{
			// NewRemoveRelays runs after AddRelays returns, so it sees any change AddRelays made
			// to RelayBindingList.
			this.PresentationModel.AddRelays(this.NewAddRelays());
			this.PresentationModel.RemoveRelay(this.NewRemoveRelays());
		}

		#endregion

	}
}

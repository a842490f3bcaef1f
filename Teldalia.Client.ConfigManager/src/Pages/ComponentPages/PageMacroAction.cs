/*
 * Edits one macro action item. The user picks an action type and, when that type needs one, an
 * actor, each from a tree view shown in a popup; the user also types a description and then
 * applies or cancels. LoadData or LoadNewData must be called first, because the first call creates
 * the PmodMacroAction model. Assigning the model subscribes the page to its events, and its
 * SelectedObjectChanged event drives all control setup: the binding source, both trees, the shown
 * selections and the button state. Choosing a new type swaps the detail sub-page in the group box
 * and rebuilds the actor tree's filters and data. When a new item is saved or cancelled, the
 * hosting popup form gets a result and the page is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageMacroAction : ConfigPageBase, IConfigPage
	{
		#region Constructors

		/// <summary>
		/// Each tree-view page is placed inside its popup container. The container first takes the
		/// tree page's size, so the popup opens at that size, and Dock Fill then keeps the tree
		/// covering the whole popup.
		/// </summary>
		public PageMacroAction()
		{
			// Must run before the lines below, because the popup containers are created here. The
			// two tree-view pages already exist, since they are field initializers.
			InitializeComponent();

			//init treeview for actor
			this.popupContainerControlActor.Size = pageTreeViewForActor.Size;
			this.pageTreeViewForActor.Parent = this.popupContainerControlActor;
			this.pageTreeViewForActor.Dock = DockStyle.Fill;

			//init treeview for type
			this.popupContainerControlActionType.Size = pageTreeViewForType.Size;
			this.pageTreeViewForType.Parent = this.popupContainerControlActionType;
			this.pageTreeViewForType.Dock = DockStyle.Fill;

		}

		#endregion
		#region Methods

		/// <summary>
		/// Assigning through the PresentationModel property runs the setter, which calls the
		/// parameterless Initialize, so the event subscriptions happen as a side effect of this
		/// line.
		/// </summary>
		private void Initialize(PmodConfigManager model)
		{
			this.PresentationModel = new PmodMacroAction(model);
		}

		/// <summary>
		/// The model can be null when the property is set to null. In that case no events are
		/// wired, but the binding source is still registered with the base page.
		/// </summary>
		private void Initialize()
		{
			if (this.PresentationModel != null)
			{
				this.PresentationModel.SelectedObjectChanged += this.PresentationModel_SelectedObjectChanged;
				this.PresentationModel.EditableDataChanged += this.PresentationModel_EditableDataChanged;
				this.PresentationModel.ValidationError += this.PresentationModel_ValidationError;
				this.PresentationModel.SaveChangesFinished += this.PresentationModel_SaveChangesFinished;
				this.PresentationModel.CancelChangesFinished += this.PresentationModel_CancelChangesFinished;
				this.PresentationModel.MessageRaised += this.PresentationModel_MessageRaised;
			}
			this.AddBindingSourceInstance<ActionItem>(actionItemBindingSource);
		}

		/// <summary>
		/// Undoes every subscription made in Initialize and also disposes the model. Because the
		/// property setter calls this before storing a new value, a replaced model is always
		/// disposed.
		/// </summary>
		private void Uninitialize()
		{
			if (this.PresentationModel != null)
			{
				this.PresentationModel.SelectedObjectChanged -= this.PresentationModel_SelectedObjectChanged;
				this.PresentationModel.EditableDataChanged -= this.PresentationModel_EditableDataChanged;
				this.PresentationModel.ValidationError -= this.PresentationModel_ValidationError;
				this.PresentationModel.SaveChangesFinished -= this.PresentationModel_SaveChangesFinished;
				this.PresentationModel.CancelChangesFinished -= this.PresentationModel_CancelChangesFinished;
				this.PresentationModel.MessageRaised -= this.PresentationModel_MessageRaised;
				this.PresentationModel.Dispose();
			}
			this.RemoveBindingSourceInstance<ActionItem>();
		}

		/// <summary>
		/// Runs from the designer's Dispose before the components are disposed. Setting
		/// ControlDisposing first makes the popup handlers return early while the page is being
		/// torn down.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			this.ControlDisposing = disposing;
			Uninitialize();
		}

		/// <summary>
		/// Change status of save button and cancel button.
		/// </summary>
		private void ChangeButtonStatus(bool enableApply, bool enableCancel)
		{
			// Model events may arrive off the UI thread, so the call re-enters this same method on
			// the control's thread through Invoke with the same two flags.
			if (this.InvokeRequired)
			{
				ChangeButtonCallback f = new ChangeButtonCallback(ChangeButtonStatus);
				this.Invoke(f, new object[] { enableApply, enableCancel });
			}
			else
			{
				this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
				this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
			}
		}

		/// <summary>
		/// Shows the detail sub-page that matches the action type. When the current page already
		/// has the wanted type, the break keeps it and only its data is reloaded below. Otherwise
		/// the old page is disposed and a new one is created. Example: switching from PTZGotoPreset
		/// to PTZStartTour keeps the same PageActionPTZ, while switching to SendMail disposes it
		/// and creates a PageActionSendMail.
		/// </summary>
		private void LoadActionPage(ActionType actionType)
		{
			// A null type only hides the group box. curActionPage is left as it is, not disposed.
			if (actionType == null)
			{
				this.grpActionDetailSetup.Visible = false;
				return;
			}

			switch (actionType.ActionTypeEnum)
			{
				case ActionTypeEnum.PTZGotoPreset:
				case ActionTypeEnum.PTZStartTour:
				case ActionTypeEnum.PTZStopTour:
				case ActionTypeEnum.PTZAuxOn:
				case ActionTypeEnum.PTZAuxOff:
					this.grpActionDetailSetup.Visible = true;
					if (this.curActionPage != null)
					{
						if (this.curActionPage.GetType() != typeof(PageActionPTZ))
						{
							this.curActionPage.Dispose();
							this.curActionPage = null;
						}
						else
						{
							break;
						}
					}
					this.curActionPage = new PageActionPTZ();
					break;
				case ActionTypeEnum.SendMail:
					this.grpActionDetailSetup.Visible = true;
					if (this.curActionPage != null)
					{
						if (this.curActionPage.GetType() != typeof(PageActionSendMail))
						{
							this.curActionPage.Dispose();
							this.curActionPage = null;
						}
						else
						{
							break;
						}
					}
					this.curActionPage = new PageActionSendMail();
					break;
				case ActionTypeEnum.SendMessage:
					this.grpActionDetailSetup.Visible = true;
					if (this.curActionPage != null)
					{
						if (this.curActionPage.GetType() != typeof(PageActionSendMessage))
						{
							this.curActionPage.Dispose();
							this.curActionPage = null;
						}
						else
						{
							break;
						}
					}
					this.curActionPage = new PageActionSendMessage();
					break;
                case ActionTypeEnum.PlaySoundtoDevice:
                case ActionTypeEnum.PlaySoundtoServer:
                case ActionTypeEnum.PlaySoundtoUser:
					this.grpActionDetailSetup.Visible = true;
                    if (this.curActionPage != null)
                    {
                        if (this.curActionPage.GetType() != typeof(PageActionSound))
                        {
                            this.curActionPage.Dispose();
                            this.curActionPage = null;
                        }
                        else
                        {
                            break;
                        }
                    }
                    PageActionSound pageActionSound = new PageActionSound();
                    this.curActionPage = pageActionSound;
					break;
				case ActionTypeEnum.TriggerAlarm:
				case ActionTypeEnum.TriggerMacro:
					// The alarm or macro the action triggers is picked on PageActionMacros.
					this.grpActionDetailSetup.Visible = true;
					// Unlike the other cases, this one disposes and recreates the page even when
					// it already has the same type, so switching between TriggerAlarm and
					// TriggerMacro always gets a fresh page.
					if (this.curActionPage != null)
					{
						this.curActionPage.Dispose();
						this.curActionPage = null;
					}
					this.curActionPage = new PageActionMacros();
					break;
				// Types with no case above, such as RelayOn or PTZLightOn, drop the current page
				// and hide the box. curActionPage ends up null, so the hosting block below is
				// skipped.
				default:
					if (this.curActionPage != null)
					{
						this.curActionPage.Dispose();
						this.curActionPage = null;
					}
					this.grpActionDetailSetup.Visible = false;
					break;
			}
			// Runs for a reused page as well as a new one. The page is reloaded with the current
			// type and selected item, the box is emptied, and the page is placed back into it.
			// Example: a 400x300 box gives the page position (20,20) and size 360x260; the four
			// anchors then keep that 20-pixel margin when the box resizes.
			if (this.curActionPage != null)
			{
				this.curActionPage.LoadData(this.PresentationModel.ConfigManager,
									actionType, this.PresentationModel.SelectedActionItem);
				this.grpActionDetailSetup.Controls.Clear();
				this.curActionPage.Location = new Point(20, 20);
				this.curActionPage.Size = new Size(grpActionDetailSetup.Width - 40, 
                                                         grpActionDetailSetup.Height - 40);
				this.curActionPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				this.curActionPage.Parent = this.grpActionDetailSetup;
				this.curActionPage.BringToFront();

			}				
		}

		/// <summary>
		/// Caps the description at 80 characters. It is reapplied on every selected-object change.
		/// </summary>
		private void InitControlsRange()
		{
			this.txtActionDescription.Properties.MaxLength = 80;  
		}

		/// <summary>
		/// IsAddingNew decides between committing a new item and saving edits to an existing one.
		/// The follow-up UI work is done in PresentationModel_SaveChangesFinished.
		/// </summary>
		private void SaveChanges()
		{
			if (this.PresentationModel.IsAddingNew)
			{
				this.PresentationModel.EndNew();
			}
			else
			{
				this.PresentationModel.SaveChanges();
			}
		}

		/// <summary>
		/// Same split as SaveChanges; the follow-up UI work is done in
		/// PresentationModel_CancelChangesFinished.
		/// </summary>
		private void CancelChanges()
		{
			if (this.PresentationModel.IsAddingNew)
			{
				this.PresentationModel.CancelNew();
			}
			else
			{
				this.PresentationModel.CancelChanges();
			}
		}

		/// <summary>
		/// Edits an existing item. The model is created only on the first call; after that, the
		/// model argument is ignored and the existing model loads the item.
		/// </summary>
		public void LoadData(PmodConfigManager model, ActionItem actionItem)
		{
			if (this.PresentationModel == null)
			{
				Initialize(model);
			}

			this.PresentationModel.Load(actionItem);
		}

		/// <summary>
		/// Like LoadData, but asks the model to start a new item under objParent.
		/// </summary>
		public void LoadNewData(PmodConfigManager model, object objParent)
		{
			if (this.PresentationModel == null)
			{
				Initialize(model);
			}

			this.PresentationModel.AddNew(objParent);
		}

		/// <summary>
		/// Pending binding edits are committed before the sources are reset. For a new item, the
		/// saved item is handed to the hosting popup form with an OK result and the page disposes
		/// itself. For an existing item, both buttons are disabled and focus moves to the next
		/// control after pageButtons1.
		/// </summary>
		private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e); // Invoke with same args.
			}
			else
			{
				EndEditBindingSources();
				ResetEditBindingSources();
				if (this.PresentationModel.IsAddingNew)
				{
					IPopupForm popupForm = this.FindForm() as IPopupForm;
					if (popupForm != null)
					{
						popupForm.DialogResult = DialogResult.OK;
						popupForm.DialogValue = this.PresentationModel.SelectedActionItem;
					}
					this.Dispose();
				}
				else
				{
					ChangeButtonStatus(false, false);
					this.Focus(); // Give focus to this page.
					this.SelectNextControl(this.pageButtons1, true, true, true, true);
				}
			}
		}

		/// <summary>
		/// Reverts binding edits, then re-syncs both popup editors and the detail page with the
		/// model's type and actor, so the shown text matches the reverted values. For a new item,
		/// the hosting form gets a Cancel result and the page disposes itself.
		/// </summary>
		private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e); // Invoke with same args.
			}
			else
			{
				CancelEditBindingSources();
				ResetEditBindingSources();
				if (this.PresentationModel.IsAddingNew)
				{
					IPopupForm popupForm = this.FindForm() as IPopupForm;
					if (popupForm != null)
					{
						popupForm.DialogResult = DialogResult.Cancel;
					}
					SelectNodeAtTypeTreeView();
					SelectNodeAtActorTreeView();
					this.Dispose();
				}
				else
				{
					SelectNodeAtTypeTreeView();
					SelectNodeAtActorTreeView();
					ChangeButtonStatus(false, false);
					this.Focus(); // Give focus to this page.
					this.SelectNextControl(this.pageButtons1, true, true, true, true);
				}
			}
		}

		/// <summary>
		/// Only the first message in the list is shown.
		/// </summary>
		private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			e.Messages[0].ShowMessageBox(this);
		}

		/// <summary>
		/// Wraps the single selected item in a one-element list, so the description box edits that
		/// item.
		/// </summary>
		private void InitDataBindingSource()
		{
			this.SafeSetBindingListToBindingSource(actionItemBindingSource, 
                new BindingList<ActionItem> { this.PresentationModel.SelectedActionItem });
		}

		/// <summary>
		/// Fills the type tree from ActionTypeViewList, fully expanded and with the root hidden.
		/// The handler is removed before it is added, so repeated calls (one per selection change)
		/// never stack subscriptions.
		/// </summary>
		private void InitTreeViewPageForType()
		{
			//treeview init
			this.pageTreeViewForType.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
			this.pageTreeViewForType.TreeList.ForceInitialize();

			this.pageTreeViewForType.TreeList.TreeData = this.PresentationModel.ActionTypeViewList;
			this.pageTreeViewForType.TreeList.CustomRefreshDataSource(false);
			this.pageTreeViewForType.TreeList.ExpandAll();

			this.pageTreeViewForType.TreeList.TreeNodeClicked -= this.typeTreeList_TreeNodeClicked;
			this.pageTreeViewForType.TreeList.TreeNodeClicked += this.typeTreeList_TreeNodeClicked;
			this.pageTreeViewForType.TreeList.UseDefaultImage = false;
			this.pageTreeViewForType.TreeList.OptionsView.ShowRoot = false;
		}

		/// <summary>
		/// Pushes the model's selected type into the UI: the focused node, the editor text and the
		/// detail page. It returns quietly when there is no model yet, when the tree is not filled,
		/// or when no type is selected.
		/// </summary>
		private void SelectNodeAtTypeTreeView()
		{
			if (this.PresentationModel == null)
			{
				return;
			}
			if (this.pageTreeViewForType.TreeList.TreeData == null || this.PresentationModel.SelectedActionType == null)
			{
				return;
			}

			ActionType actionType = this.PresentationModel.SelectedActionType;
			pageTreeViewForType.TreeList.FocusNodeByData(actionType);
			this.popupContainerEditActionType.EditValue = actionType.DisplayText;
			LoadActionPage(actionType);
		}

		/// <summary>
		/// Uses the same remove-then-add pattern as the type tree, so a handler is never attached
		/// twice.
		/// </summary>
		private void InitTreeViewPageForActor()
		{
			//treeview init
			this.pageTreeViewForActor.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
			UpdateTreeViewPageForActor();

			this.pageTreeViewForActor.TreeList.TreeNodeClicked -= this.actorTreeList_TreeNodeClicked;
			this.pageTreeViewForActor.TreeList.TreeNodeClicked += this.actorTreeList_TreeNodeClicked;
		}

		private void ShowActorControls(bool show)
		{
			this.lblActionActor.Visible = show;
			this.popupContainerEditActionActor.Visible = show;
		}

		/// <summary>
		/// Clears the tree, the editor text and the model's related entity, so an action type that
		/// needs no actor does not keep a stale one.
		/// </summary>
		private void ResetTreeViewForActor()
		{
			this.pageTreeViewForActor.TreeList.TreeData = null;
			this.popupContainerEditActionActor.EditValue = "";

			this.PresentationModel.SetRelatedEntity(null);
		}

		/// <summary>
		/// Rebuilds the actor tree for the selected type. AllowedDisplayTypes lists the node kinds
		/// the tree shows, and AllowedFocusTypes lists the kinds that can be picked. Both lists are
		/// cleared first so kinds do not pile up across type changes; with no action group, the
		/// method returns with both lists empty.
		/// </summary>
		private void UpdateTreeViewPageForActor()
		{
			this.pageTreeViewForActor.TreeList.AllowedDisplayTypes.Clear();
			this.pageTreeViewForActor.TreeList.AllowedFocusTypes.Clear();

			if (this.PresentationModel.SelectedActionGroup == null)
			{
				return;
			}

			switch (this.PresentationModel.SelectedActionType.ActionTypeEnum)
			{
				// Undefined is shown but cannot be picked, so grouping nodes stay visible while
				// only cameras and video servers can be chosen. The light and wiper types get an
				// actor tree here, but LoadActionPage shows no detail page for them.
				case ActionTypeEnum.PTZGotoPreset:
				case ActionTypeEnum.PTZStartTour:
				case ActionTypeEnum.PTZStopTour:
				case ActionTypeEnum.PTZLightOn:
				case ActionTypeEnum.PTZLightOff:
				case ActionTypeEnum.PTZWiperOn:
				case ActionTypeEnum.PTZWiperOff:
				case ActionTypeEnum.PTZAuxOn:
				case ActionTypeEnum.PTZAuxOff:
					this.pageTreeViewForActor.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.Undefined,
						TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera,
						TeldaliaNodeType.VideoServer});
					this.pageTreeViewForActor.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera,
						TeldaliaNodeType.VideoServer});

					this.pageTreeViewForActor.TreeList.OptionsView.ShowRoot = true;
					this.pageTreeViewForActor.TreeList.ForceInitialize();
					this.pageTreeViewForActor.TreeList.TreeData = this.PresentationModel.DeviceViewList;
					this.pageTreeViewForActor.TreeList.CustomRefreshDataSource(false);
					this.pageTreeViewForActor.TreeList.ExpandAll();
					// For an action that belongs to an alarm, the alarm camera's device is focused
					// in advance.
					if (this.PresentationModel.RelatedParentEntity is Alarm)
					{
						pageTreeViewForActor.TreeList.FocusNodeByData((this.PresentationModel.RelatedParentEntity as Alarm).Camera.Device);
					}

					ShowActorControls(true);
					this.PresentationModel.IsNeedActorForSelectedAction = true;
					break;
				case ActionTypeEnum.RelayOn:
				case ActionTypeEnum.RelayOff:
					this.pageTreeViewForActor.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.Undefined,
						TeldaliaNodeType.Relay});
					this.pageTreeViewForActor.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.Relay});

					this.pageTreeViewForActor.TreeList.OptionsView.ShowRoot = true;
					this.pageTreeViewForActor.TreeList.ForceInitialize();
					this.pageTreeViewForActor.TreeList.TreeData = this.PresentationModel.DeviceViewList;
					this.pageTreeViewForActor.TreeList.CustomRefreshDataSource(false);
					this.pageTreeViewForActor.TreeList.ExpandAll();
					// RelatedRelay may be null, for example when the action does not belong to an
					// alarm.
					pageTreeViewForActor.TreeList.FocusNodeByData(RelatedRelay);
					ShowActorControls(true);
					this.PresentationModel.IsNeedActorForSelectedAction = true;
					break;
				case ActionTypeEnum.PlaySoundtoDevice:
					this.pageTreeViewForActor.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.Undefined,
						TeldaliaNodeType.AudioOut});
					this.pageTreeViewForActor.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.AudioOut});

					this.pageTreeViewForActor.TreeList.OptionsView.ShowRoot = true;
					this.pageTreeViewForActor.TreeList.ForceInitialize();
					this.pageTreeViewForActor.TreeList.TreeData = this.PresentationModel.DeviceViewList;
					this.pageTreeViewForActor.TreeList.CustomRefreshDataSource(false);
					this.pageTreeViewForActor.TreeList.ExpandAll();
					ShowActorControls(true);
					this.PresentationModel.IsNeedActorForSelectedAction = true;
					break;
                // No focus types are added here. With an empty focus list,
                // actorTreeList_TreeNodeClicked lets a click on any node close the popup.
                case ActionTypeEnum.PlaySoundtoServer:
					this.pageTreeViewForActor.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.Undefined,
						TeldaliaNodeType.StorageServer});
					this.pageTreeViewForActor.TreeList.OptionsView.ShowRoot = false;
					this.pageTreeViewForActor.TreeList.ForceInitialize();
					this.pageTreeViewForActor.TreeList.TreeData = this.PresentationModel.DeviceViewList;
					this.pageTreeViewForActor.TreeList.CustomRefreshDataSource(false);
					this.pageTreeViewForActor.TreeList.ExpandAll();
					ShowActorControls(true);
					this.PresentationModel.IsNeedActorForSelectedAction = true;
                    break;
                // The tree shows users, roles, user groups and user roles, but only users and
                // roles can be picked.
                case ActionTypeEnum.PlaySoundtoUser:
					this.pageTreeViewForActor.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.User,
						TeldaliaNodeType.Role,
                        TeldaliaNodeType.UserGroup,
                        TeldaliaNodeType.UserRole});
					this.pageTreeViewForActor.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>{
						TeldaliaNodeType.User,
						TeldaliaNodeType.Role});

					this.pageTreeViewForActor.TreeList.OptionsView.ShowRoot = true;
					this.pageTreeViewForActor.TreeList.ForceInitialize();
					this.pageTreeViewForActor.TreeList.TreeData = this.PresentationModel.UserViewList;
					this.pageTreeViewForActor.TreeList.CustomRefreshDataSource(false);
					this.pageTreeViewForActor.TreeList.ExpandAll();
					ShowActorControls(true);
					this.PresentationModel.IsNeedActorForSelectedAction = true;
					break;
				// Hides the actor controls and clears any actor, and tells the model that this
				// type needs none.
				default:
					ShowActorControls(false);
					ResetTreeViewForActor();
					this.PresentationModel.IsNeedActorForSelectedAction = false;
					break;
			}
		}

		/// <summary>
		/// Device nodes are shown by FullPath and all other nodes by DisplayText; the same rule is
		/// used in QueryResultValue and ButtonClick. The check is an exact type match, so a
		/// subclass of Device falls to DisplayText.
		/// </summary>
		private void SelectNodeAtActorTreeView()
		{
			if (this.PresentationModel == null)
			{
				return;
			}
			if (this.pageTreeViewForActor.TreeList.TreeData == null || this.PresentationModel.RelatedActor == null)
			{
				return;
			}

			ITeldaliaTreeNode node = this.PresentationModel.RelatedActor as ITeldaliaTreeNode;
			pageTreeViewForActor.TreeList.FocusNodeByData(node);

			if (node.GetType() == typeof(Device))
			{
				this.popupContainerEditActionActor.EditValue = (node as Device).FullPath;
			}
			else
			{
				this.popupContainerEditActionActor.EditValue = node.DisplayText;
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gives the base page the model's unsaved-changes flag.
		/// </summary>
		protected override bool RecurrenceTabStop
		{
			get
			{
				return PresentationModel.IsUnsavedChanges;
			}
		}

		/// <summary>
		/// The setter changes visibility only when the value actually changes. While the buttons
		/// are hidden, the Validating handler skips its save prompt.
		/// </summary>
		private bool showApplyCancelButton = true;
		public bool ShowApplyCancelButton
		{
			get { return showApplyCancelButton; }
			set 
			{ 
				if (this.showApplyCancelButton != value)
				{
					this.showApplyCancelButton = value;
					this.pageButtons1.Visible = this.showApplyCancelButton;
				}
			}
		}

		/// <summary>
		/// The property is hidden from the designer. Its setter detaches and disposes any previous
		/// model before the new one is stored and wired.
		/// </summary>
		private PmodMacroAction pmodMacroAction;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PmodMacroAction PresentationModel
		{
			get
			{
				return this.pmodMacroAction;
			}

			set
			{
				if (this.pmodMacroAction != null)
				{
					Uninitialize();
				}
				this.pmodMacroAction = value;
				Initialize();
			}
		}

		IConfigActionPage curActionPage;

        /// <summary>
        /// Finds the relay that belongs to the device behind an alarm's camera. Example: if the
        /// camera's device has a parent with ID 7, deviceId is 7, and the first Relay whose device
        /// has ParentDeviceID 7 and node type Relay is returned. Without a parent, the camera
        /// device's own ID is used. It returns null when nothing matches.
        /// </summary>
        Device RelatedRelay
        {
            get
            {
                if (!(PresentationModel.RelatedParentEntity is Alarm))
                {
                    return null;
                }
                int deviceId = -1;
                if ((PresentationModel.RelatedParentEntity as Alarm).Camera.Device.ParentDevice != null)
                {
                    deviceId = (PresentationModel.RelatedParentEntity as Alarm).Camera.Device.ParentDevice.ID;
                }
                else
                {
                    deviceId = (PresentationModel.RelatedParentEntity as Alarm).Camera.Device.ID;
                }
                foreach (Relay item in PresentationModel.DataModel.GetEntityList<Relay>())
                {
                    if (item.Device.ParentDeviceID == deviceId && item.Device.GetNodeType() == TeldaliaNodeType.Relay)
                    {
                        return item.Device;
                    }
                }
                return null;
            }
        }
#endregion
		#region Event Handling
		/// <summary>
		/// The order matters. The bindings and both trees are filled before the Select calls, which
		/// return early while TreeData is still null. A new item gets both buttons enabled so it
		/// can be applied at once; an existing item waits for an edit.
		/// </summary>
		private void PresentationModel_SelectedObjectChanged(object selObj)
		{
			InitControlsRange();
			InitDataBindingSource();
			InitTreeViewPageForType();
			InitTreeViewPageForActor();
            SelectNodeAtTypeTreeView();
            SelectNodeAtActorTreeView();
			if (!this.PresentationModel.IsAddingNew)
			{
				ChangeButtonStatus(false, false);
			}
			else
			{
				ChangeButtonStatus(true, true);
			}
		}

		/// <summary>
		/// This handler only ever enables the buttons. Disabling happens in the save and cancel
		/// finish handlers.
		/// </summary>
		private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
		{
			if (this.PresentationModel.IsUnsavedChanges)
			{
				ChangeButtonStatus(true, true);
			}
		}

		/// <summary>
		/// Only the first validation error is shown.
		/// </summary>
		private void PresentationModel_ValidationError(List<ValidationError> errorList)
		{
			CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// When focus types are set, clicks on other node kinds keep the popup open. Closing the
		/// popup leads to QueryResultValue, which reads the focused node.
		/// </summary>
		private void actorTreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
		{
			if (this.pageTreeViewForActor.TreeList.AllowedFocusTypes.Count > 0 && !this.pageTreeViewForActor.TreeList.AllowedFocusTypes.Contains(treeNode.GetNodeType()))
			{
				return;
			}
			this.popupContainerEditActionActor.ClosePopup();
		}

		/// <summary>
		/// Syncs the tree's focus with the model's actor before opening, and widens the popup to
		/// the editor's width while keeping its height.
		/// </summary>
		private void popupContainerEditActionActor_QueryPopUp(object sender, CancelEventArgs e)
		{
            if (this.ControlDisposing)
            {
                return;
            }
            SelectNodeAtActorTreeView();
				this.popupContainerControlActor.Size = 
					new Size(this.popupContainerEditActionActor.Size.Width, 
						this.popupContainerControlActor.Size.Height);
		}

		private void popupContainerEditActionActor_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
            if (this.ControlDisposing)
            {
                return;
            }
            // The value is written back only when the focused node is a TeldaliaBase, because
            // SetRelatedEntity takes that type.
            if (this.pageTreeViewForActor.TreeList.FocusedTeldaliaTreeNode != null &&
					this.pageTreeViewForActor.TreeList.FocusedTeldaliaTreeNode as TeldaliaBase != null)
			{

				// The model gets FocusedDataRecord, not the tree node whose type was checked
				// above.
				if (this.pageTreeViewForActor.TreeList.FocusedTeldaliaTreeNode.GetType() == typeof(Device))
				{
					e.Value = (this.pageTreeViewForActor.TreeList.FocusedTeldaliaTreeNode as Device).FullPath;
				}
				else
				{
					e.Value = this.pageTreeViewForActor.TreeList.FocusedTeldaliaTreeNode.DisplayText;
				}
				this.PresentationModel.SetRelatedEntity(this.pageTreeViewForActor.TreeList.FocusedDataRecord as TeldaliaBase);
			}
		}

        /// <summary>
        /// Only the Glyph button opens the find dialog. On OK, the editor text and the model's
        /// related entity are set from the chosen node using the Device/FullPath rule. The popup
        /// form is disposed whatever the result.
        /// </summary>
        private void popupContainerEditActionActor_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Glyph)
            {
                return;
            }
            if (this.PresentationModel.SelectedActionGroup == null)
            {
                return;
            }
            PopupForm popupForm = new PopupForm();
            PmodFindData pmodFindData = new PmodFindData(this.PresentationModel.ConfigManager.Connection);
            PageFindNode pageFindNode = new PageFindNode();
            pageFindNode.InitConfigPage(pmodFindData);
            popupForm.Text = Resources.FindNode;
            popupForm.LoadConfigPage(pageFindNode);
            if (popupForm.ShowDialog() == DialogResult.OK)
            {
                if (pmodFindData.SelectedNode.GetType() == typeof(Device))
                {
                    this.popupContainerEditActionActor.EditValue = (pmodFindData.SelectedNode as Device).FullPath;
                }
                else
                {
                    this.popupContainerEditActionActor.EditValue = pmodFindData.SelectedNode.DisplayText;
                }
                this.PresentationModel.SetRelatedEntity(pmodFindData.SelectedNode as TeldaliaBase);
            }
            popupForm.Dispose();
        }

		/// <summary>
		/// Any click closes the popup. Nodes that are not an ActionType are dealt with in
		/// QueryResultValue.
		/// </summary>
		private void typeTreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
		{
			this.popupContainerEditActionType.ClosePopup();
		}

		private void popupContainerEditActionType_QueryPopUp(object sender, CancelEventArgs e)
		{
            if (this.ControlDisposing)
            {
                return;
            }
            this.popupContainerControlActionType.Size =
					new Size(this.popupContainerEditActionType.Size.Width,
						this.popupContainerControlActionType.Size.Height);

		}

		/// <summary>
		/// Applies a newly picked type: it sets the type on the model, clears the actor text, loads
		/// the detail page and rebuilds the actor tree. Picking the same type again leaves e.Value
		/// untouched, so the text and the actor stay as they were. A node that is not an ActionType
		/// clears the type.
		/// </summary>
		private void popupContainerEditActionType_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
            if (this.ControlDisposing)
            {
                return;
            }
            if (this.pageTreeViewForType.TreeList.FocusedTeldaliaTreeNode != null &&
					this.pageTreeViewForType.TreeList.FocusedTeldaliaTreeNode as ActionType != null)
			{
				ActionType actionType = this.pageTreeViewForType.TreeList.FocusedTeldaliaTreeNode as ActionType;
				if (this.PresentationModel.SelectedActionType == null || this.PresentationModel.SelectedActionType.ID != actionType.ActionTypeID)
				{
					e.Value = this.pageTreeViewForType.TreeList.FocusedTeldaliaTreeNode.DisplayText;
					this.PresentationModel.SetActionType(actionType);
					this.popupContainerEditActionActor.EditValue = "";
					LoadActionPage(this.PresentationModel.SelectedActionType);
					UpdateTreeViewPageForActor();
				}
			}
			else
			{
				e.Value = "";
				this.PresentationModel.SetActionType(null);
			}
		}

		/// <summary>
		/// Asks what to do before the user leaves a page that has unsaved changes. The question is
		/// asked only for existing items. A new item keeps the default No, so leaving its page
		/// discards it through CancelChanges.
		/// </summary>
		private void PageMacroAction_Validating(object sender, CancelEventArgs e)
		{
			if (!this.ShowApplyCancelButton)
			{
				return;
			}
			if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
			{
				return;
			}

			CustomDialogResult result = CustomDialogResult.No;
			if (!this.PresentationModel.IsAddingNew)
			{
				result = Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
				   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}
			switch (result)
			{
				case CustomDialogResult.Yes:
					if (this.PresentationModel.IsSaveOK())
					{
						SaveChanges();
					}
					else
					{
						e.Cancel = true; // Cancel pending navigation if there is validation error.
					}
					break;
				case CustomDialogResult.No:
					CancelChanges();
					break;
				case CustomDialogResult.Cancel:
					e.Cancel = true;
					break;
			}
		}

		/// <summary>
		/// Apply saves only after the model's IsSaveOK check passes; Cancel always reverts.
		/// </summary>
		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.Apply:
					if (!this.PresentationModel.IsSaveOK())
					{
						return;
					}
					SaveChanges();
					break;
				case PageButton.Cancel:
					CancelChanges();
					break;
			}
		} 
		#endregion
	}
}

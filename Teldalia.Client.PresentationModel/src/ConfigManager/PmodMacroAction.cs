/*
 * Edits a single ActionItem that belongs to a Macro or an Alarm, as a page model behind a
 * configuration editor. AddNew or Load puts an item into SelectedActionItem and subscribes to its
 * PropertyChanged, so any later edit sets HasChanges and raises the editable-data notification.
 * SetActionType and SetRelatedEntity change the item's type, default behavior and actor. IsSaveOK
 * collects validation errors, and SaveChanges then writes through a transaction; when a container
 * was supplied, it only raises SaveChangesFinished and does not touch the data store. Action
 * items, types and groups come from the container when one exists, and otherwise from the shared
 * DataModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Actions;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Data;
using Teldalia.Client.PresentationModel.Interfaces;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodMacroAction : PmodPageBase, IEditableItem, IEditableNewItem
    {
        #region Events

        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;

            SaveChangesFinished(this, EventArgs.Empty);
        }
        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;

            CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion

        #region Attributes

        /// <summary>
        /// Backing field for HasChanges, which the editor reads through IsUnsavedChanges.
        /// </summary>
        bool hasChanges;
        /// <summary>
        /// Only consulted when the selected item has no related entity; see
        /// IsNeedActorForSelectedAction.
        /// </summary>
        bool isNeedActor;
        /// <summary>
        /// Null means standalone mode. When set, lists are read from the container and SaveChanges
        /// skips the database transaction.
        /// </summary>
        IMacroActionContainer macroActionContainer;
        #endregion

        #region Constructor
        public PmodMacroAction(PmodConfigManager model) :
            this(model, null)
        {
        }

        public PmodMacroAction(PmodConfigManager model, IMacroActionContainer container)
            : base(model)
        {
            macroActionContainer = container;
        }
        #endregion

        #region Properties
        #region Shared

        public ActionItem SelectedActionItem
        {
            // A direct cast, so a null entity passes through and any entity that is not an
            // ActionItem throws InvalidCastException.
            get { return (ActionItem)this.SelectedEntity; }
            set { this.SelectedEntity = value; }
        }

        public Object RelatedParentEntity
        {
            get { return SelectedActionItem.RelatedParentEntity; }
            set
            {
                // Reference comparison, so assigning the same parent object again leaves the item
                // untouched.
                if (SelectedActionItem.RelatedParentEntity == value)
                    return;

                SelectedActionItem.SetRelatedParentEntity(value);
            }
        }

        public ActionGroup SelectedActionGroup
        {
            get
            {
                // An ActionTypeID of zero or less means no type has been chosen, so there is no
                // group to look up.
                if (SelectedActionItem == null || SelectedActionItem.ActionTypeID <= 0)
                    return null;

                return GetActionGroupByActionType(SelectedActionItem.ActionTypeID);
            }
        }
        
        public ActionType SelectedActionType
        {
            get 
            {
                if (SelectedActionItem == null)
                    return null;

                return SelectedActionItem.ActionType;
            }
        }

        public ActionGroupEnum SelectedActionGroupEnum
        {
            get
            {
                // Falls back to Macro when there is no selected item, no chosen type, or no group
                // is found.
                if (SelectedActionGroup == null)
                    return ActionGroupEnum.Macro;

                return SelectedActionGroup.ActionGroupEnum;
            }
        }

        public object RelatedActor
        {
            get
            {
                if (SelectedActionItem == null)
                    return null;

                return SelectedActionItem.RelatedEntity;
            }
        }

        public bool IsNeedActorForSelectedAction
        {
            get
            {
                // Once an actor is set, this reports true whatever the stored flag holds.
                if (RelatedActor != null)
                    return true;

                return isNeedActor;
            }
            set { isNeedActor = value; }
        }

        public List<ITeldaliaTreeNode> DeviceViewList
        {
            get { return this.DataModel.SystemView; }
        }

        public List<ITeldaliaTreeNode> UserViewList
        {
            get { return this.DataModel.UserRoleView; }
        }
        
        /// <summary>
        /// MakeActionTypeViewList replaces this instance rather than refilling it, so the property
        /// must be read again after Load or AddNew.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> actionTypeViewList = new SortedBindingList<ITeldaliaTreeNode>();
        public SortedBindingList<ITeldaliaTreeNode> ActionTypeViewList
        {
            get { return actionTypeViewList; }
        }

        protected bool HaveContainer
        {
            get
            {
                // Every list property and the save/cancel paths branch on this check.
                if (macroActionContainer == null)
                    return false;

                return true;
            }
        }
        #endregion

        #region UI
        protected bool HasChanges
        {
            get { return hasChanges; }
            set
            {
                // Raises PropertyChanged only on an actual transition, so repeated edits notify
                // once.
                if (hasChanges == value)
                    return;

                hasChanges = value;

                OnPropertyChanged("HasChanges");
            }
        }

        public bool IsUnsavedChanges
        {
            get { return HasChanges; }
        }

        protected SortedBindingList<ActionItem> ActionItems
        {
            get 
            {
                // The container's lists take precedence over the DataModel ones.
                if (HaveContainer)
                    return macroActionContainer.ActionItems;
                return DataModel.ActionItems;
            }
        }

        protected SortedBindingList<ActionType> ActionTypes
        {
            get
            {
                if (HaveContainer)
                    return macroActionContainer.ActionTypes;
                return DataModel.ActionTypes;
            }
        }

        protected SortedBindingList<ActionGroup> ActionGroups
        {
            get
            {
                if (HaveContainer)
                    return macroActionContainer.ActionGroups;
                return DataModel.ActionGroups;
            }
        }
        #endregion
        #endregion
        #region Overrided methods
        protected override void InitPmod()
        {
        }

        #region Additied methods
        private ActionGroup GetActionGroupByActionType(int actionTypeID)
        {
            // Resolves in two steps: find the ActionType by its ID, then find the group whose ID
            // equals that type's ActionGroupID. For example, type 7 with ActionGroupID 2 yields
            // group 2.
            ActionType at = ActionTypes.Find(EntityField.ActionType_ActionTypeID, actionTypeID);
            ActionGroup ag = ActionGroups.Find(EntityField.ActionGroup_ActionGroupID, at.ActionGroupID) as ActionGroup;

            return ag;
        }

        private void MakeActionTypeViewList(ActionItem actionItem)
        {
            // An item attached to an alarm offers only types flagged IsAlarmAction. Any other
            // item, including a new macro action, offers only types flagged IsMacroAction.
            if(actionItem.ParentAlarm != null)
                actionTypeViewList = ActionTypes.Filter(EntityField.ActionType_IsAlarmAction, true).ConvertItemType<ITeldaliaTreeNode>();
            else 
                actionTypeViewList = ActionTypes.Filter(EntityField.ActionType_IsMacroAction, true).ConvertItemType<ITeldaliaTreeNode>();
        }

        void ResetAdditionalActionGroup(ActionType actionType)
        {
            // The item's extra group data is cleared first, so an old type's settings never carry
            // over.
            SelectedActionItem.ResetAdditionalActionGroup();

            if (actionType == null)
            {
                // With no type, the behavior XML is emptied so no stale behavior remains.
                SelectedActionItem.ActionBehaviorXml = "";
                return;
            }

            // Each known behavior type is serialized from a freshly constructed default object.
            // Any other behavior type gets an empty XML string.
            switch (actionType.ActionBehaviorType)
            {
                case ActionBehaviorType.ActionBeep:
                    SelectedActionItem.SerializeBehavior<ActionBeep>(new ActionBeep());
                    break;
                case ActionBehaviorType.ActionCamera:
                    SelectedActionItem.SerializeBehavior<ActionCamera>(new ActionCamera());
                    break;
                case ActionBehaviorType.ActionEmergency:
                    SelectedActionItem.SerializeBehavior<ActionEmergency>(new ActionEmergency());
                    break;
                case ActionBehaviorType.ActionSendMail:
                    SelectedActionItem.SerializeBehavior<ActionSendMail>(new ActionSendMail());
                    break;
                case ActionBehaviorType.ActionSendMessage:
                    SelectedActionItem.SerializeBehavior<ActionSendMessage>(new ActionSendMessage());
                    break;
                default:
                    SelectedActionItem.ActionBehaviorXml = "";
                    break;
            }
        }
        #endregion
        #endregion
        #region IEditableItem members
        public void SaveChanges()
        {
            try
            {
                // In container mode nothing is written here; the finished event is still raised
                // below.
                if (!HaveContainer)
                {
                    using (TransactionTask task = new TransactionTask(DataModel))
                    {
                        // An ID of zero or less marks an item that was never stored, so it is
                        // inserted; otherwise the existing row is updated.
                        if (SelectedActionItem.ID <= 0)
                            task.AddEntity<ActionItem>(SelectedActionItem);
                        else
                            task.UpdateEntity<ActionItem>(SelectedActionItem);

                        task.Commit();
                    }
                }

                OnSaveChangesFinished();

                // While adding a new item, HasChanges stays true even after a successful save.
                if (!IsAddingNew)
                    HasChanges = false;
            }
            catch (Exception ex)
            {
                // On failure, the error is logged and reported, SaveChangesFinished is not raised,
                // and HasChanges keeps its value.
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            if (HaveContainer)
            {
                // A new item in container mode has no stored state to return to, so it is not
                // reset.
                if(!IsAddingNew)
                    SelectedActionItem.Reset();
            }
            else
            {
                // Standalone mode always resets, which undoes edits made on the clone or the item
                // taken from Load.
                SelectedActionItem.Reset();
            }

            OnCancelChangesFinished();

            if (!IsAddingNew)
                HasChanges = false;
        }

        public void Load(object objEntity)
        {
            ActionItem actionItem = objEntity as ActionItem;

            if (actionItem == null)
                throw new Exception("Not selected entity");

            // Loading an existing item always leaves adding mode, so EndNew and CancelNew become
            // no-ops.
            isAddingNew = false;

            MakeActionTypeViewList(actionItem);

            // Detaches from the previous item first, so its later changes no longer mark this page
            // as changed.
            if (SelectedActionItem != null)
                SelectedActionItem.PropertyChanged -= newActionItem_PropertyChanged;

            // An item already in DataModel.ActionItems is edited through a clone, so the shared
            // object stays untouched until save. Any other item, such as one held only by a
            // container, is edited in place. This check reads DataModel even in container mode.
            if (DataModel.ActionItems.Contains(actionItem))
            {
                ActionItem newActionItem = actionItem.Clone();
                newActionItem.PropertyChanged += new PropertyChangedEventHandler(newActionItem_PropertyChanged);

                SelectedActionItem = newActionItem;
            }
            else
            {
                actionItem.PropertyChanged += new PropertyChangedEventHandler(newActionItem_PropertyChanged);
                SelectedActionItem = actionItem;
            }
        }

        private SortedBindingList<ActionItem> GetSiblingActionItems(object objParent)
        {
            SortedBindingList<ActionItem> relatedActions = null;

            // An exact type comparison: a Macro parent always yields an empty list. Any other
            // parent is treated as an Alarm.
            if (objParent.GetType() == typeof(Macro))
                relatedActions = new SortedBindingList<ActionItem>();
            else
            {
                Alarm alarm = objParent as Alarm;
                // The alarm's siblings are the action items whose AlarmID matches the alarm's ID.
                relatedActions = ActionItems.Filter(EntityField.ActionItem_AlarmID, alarm.ID);
            }

            return relatedActions;
        }

        public object AddNew(object objParam)
        {
            // Only objects whose runtime type is exactly Alarm or Macro are accepted as parents.
            if (objParam.GetType() != typeof(Alarm) && objParam.GetType() != typeof(Macro))
                throw new Exception("Parameter is invalid for add new entity");

            this.isAddingNew = true;
            // A new item counts as changed from the start, so the editor treats it as unsaved
            // before any edit.
            this.HasChanges = true;

            ActionItem newItem = new ActionItem();
            newItem.DataStore = this.DataModel;
            newItem.SetRelatedParentEntity(objParam);
            newItem.ActionEnabled = true;

            // 시퀀스는 설정이 안되어 있기 때문에 부모에 관련된 Action 수로 설정한다.
            newItem.Sequence = (GetSiblingActionItems(objParam).Count + 1);

            // The handler is attached only after the initial fields are set, so those assignments
            // do not fire it.
            newItem.PropertyChanged += new PropertyChangedEventHandler(newActionItem_PropertyChanged);
                        
            // Must run after SetRelatedParentEntity, because it branches on the item's
            // ParentAlarm.
            MakeActionTypeViewList(newItem);

            this.SelectedActionItem = newItem;
            return newItem;
        }

        public void EndNew()
        {
            // Only meaningful in adding mode; otherwise an ordinary save would go through
            // SaveChanges directly.
            if (!IsAddingNew)
                return;

            SaveChanges();
        }

        public void CancelNew()
        {
            // As with EndNew, this does nothing unless a new item is being added.
            if (!IsAddingNew)
                return;

            CancelChanges();
        }

        public bool IsSaveOK()
        {
            // Every failing check adds an entry, so the user sees all problems at once instead of
            // the first one only.
            List<Teldalia.Client.Shared.EventHandlers.ValidationError> errMsgs = new List<Client.Shared.EventHandlers.ValidationError>();

            if (SelectedActionItem.ActionTypeID <= 0)
                errMsgs.Add(new Client.Shared.EventHandlers.ValidationError("ActionTypeID", Client.PresentationModel.Properties.Resources.MsgNoActionType));

            // An actor is required when the flag is set or an actor is already present; in the
            // latter case this check passes.
            if (IsNeedActorForSelectedAction && SelectedActionItem.RelatedEntity == null)
                errMsgs.Add(new Client.Shared.EventHandlers.ValidationError("RelatedEntity", Client.PresentationModel.Properties.Resources.MsgNoActionActor));

            // 동작별 체크
            switch (SelectedActionType == null ? default(ActionTypeEnum) : SelectedActionType.ActionTypeEnum)
            {
                #region Camera
                case ActionTypeEnum.PTZGotoPreset:
                    ActionCamera moveToPresetCamera = SelectedActionItem.ActionBehavior as ActionCamera;
                    // Only negative preset numbers are rejected; zero is accepted.
                    if (moveToPresetCamera != null && moveToPresetCamera.Number < 0)
                        errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgInvalidPresetNumber));
                    break;

                case ActionTypeEnum.DoAutoScan:
                case ActionTypeEnum.PTZStartTour:
                    ActionCamera autoScanCamera = SelectedActionItem.ActionBehavior as ActionCamera;
                    // Auto scan and tour start share one check on the camera Number, reported as
                    // an invalid tour number.
                    if (autoScanCamera != null && autoScanCamera.Number < 0)
                        errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgInvalidTourNumber));
                    break;

                case ActionTypeEnum.PTZAuxOn:
                case ActionTypeEnum.PTZAuxOff:
                    ActionCamera auxCamera = SelectedActionItem.ActionBehavior as ActionCamera;
                    if (auxCamera != null && auxCamera.Number < 0)
                        errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgInvalidAuxNumber));
                    break;
                #endregion

                #region Messaging
                case ActionTypeEnum.SendMail:
                    ActionSendMail sendMail = SelectedActionItem.ActionBehavior as ActionSendMail;
                    if (sendMail != null)
                    {
                        // A mail recipient is satisfied either by a message send group or by a
                        // non-empty To address. Title and body are checked separately, so up to
                        // three errors can be added here.
                        if (SelectedActionItem.MessageSendGroupID <= 0 && string.IsNullOrEmpty(sendMail.To))
                            errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgEmptyRecipient));
                        if (string.IsNullOrEmpty(sendMail.Title.Trim()))
                            errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgEmptyTitle));
                        if (string.IsNullOrEmpty(sendMail.Body.Trim()))
                            errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgEmptyContents));
                    }
                    break;
                case ActionTypeEnum.SendMessage:
                    ActionSendMessage sendMessage = SelectedActionItem.ActionBehavior as ActionSendMessage;
                    if (sendMessage != null)
                    {
                        // Unlike mail, a message has no direct address, so a send group with an ID
                        // above zero is required.
                        if (SelectedActionItem.MessageSendGroupID <= 0)
                            errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgEmptyRecipient));
                        if (string.IsNullOrEmpty(sendMessage.Title.Trim()))
                            errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgEmptyTitle));
                        if (string.IsNullOrEmpty(sendMessage.Contents.Trim()))
                            errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgEmptyContents));
                    }
                    break;
                #endregion

                #region Sound
                case ActionTypeEnum.PlaySoundtoDevice:
                case ActionTypeEnum.PlaySoundtoServer:
                case ActionTypeEnum.PlaySoundtoUser:
                    // All three sound targets need a shared sound file with an ID above zero.
                    if (SelectedActionItem.SharedFileID <= 0)
                        errMsgs.Add(new Client.Shared.EventHandlers.ValidationError(EntityField.ActionItem_ActionBehaviorXml, Client.PresentationModel.Properties.Resources.MsgNotSelectedSoundFile));
                    break;
                #endregion

                #region Default
                default:
                    break;
                #endregion
            }

            if (errMsgs.Count > 0)
            {
                // Raises one validation notification with the whole list before reporting failure.
                OnValidationError(errMsgs);
                return false;
            }

            return true;
        }
        
        public override void Dispose()
        {
            // Empties the type list bound to the editor.
            ActionTypeViewList.Clear();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// 선택된 작업행위에 필요한 그룹을 변경한다.
        /// </summary>
        public void SetActionType(ActionType actionType)
        {
            // A reference comparison: selecting the same ActionType object again keeps the current
            // actor and behavior.
            if (SelectedActionItem == null ||
                actionType == SelectedActionType)
                return;

            if (actionType == null)
            {
                SelectedActionItem.ActionType = null;
                // An ActionTypeID of 0 makes IsSaveOK report a missing action type.
                SelectedActionItem.ActionTypeID = 0;
            }
            else
            {
                SelectedActionItem.ActionType = actionType;
                SelectedActionItem.ActionTypeID = actionType.ID;
            }

            // Changing the type always clears the actor and rebuilds the behavior XML with
            // defaults, because the old actor and settings may not suit the new type.
            SelectedActionItem.ResetRelatedEntity();
            ResetAdditionalActionGroup(actionType);

        }

        /// <summary>
        /// 선택된 작업행위에 필요한 액터를 변경한다.
        /// </summary>
        public void SetRelatedEntity(TeldaliaBase entity)
        {
            // Skips the call when there is no item or the same actor object is passed in again.
            if (SelectedActionItem == null || entity == SelectedActionItem.RelatedEntity)
                return;

            if (entity == null)
            {
                // Passing null clears the actor instead of storing a null reference.
                SelectedActionItem.ResetRelatedEntity();
                return;
            }

            SelectedActionItem.SetRelatedEntity(entity);
        }
        #endregion
        #region Event Handlings
        void newActionItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the selected item counts as an unsaved edit and informs the
            // editor.
            HasChanges = true;

            OnEditableDataChanged();
        }
        #endregion
    }
}

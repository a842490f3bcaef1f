/*
 * Lets the user choose an owner node from a find popup, then an event type allowed for that owner,
 * and on OK hands a new Event back to the hosting popup form. LoadData must run first: its first
 * call creates the find model and binds the event-type list, and every call resets which views and
 * node types the find page offers. Each opening of the popup builds a new find page. Closing the
 * popup reads that page's selected node, which becomes SelectedOwner; the owner-changed handler
 * clears the type choice and the bound list is rebuilt. OK checks both choices, builds the Event,
 * passes it to the containing form and disposes the page; Cancel passes only the result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageAddOtherTriggerEvent : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Bound as the lookup's data source in Initialize; MakeEventTypes clears and refills this
        /// same instance, so the lookup never needs rebinding.
        /// </summary>
        SortedBindingList<EventType> eventTypes = new SortedBindingList<EventType>(); 

        #region Local Definitions

        private PmodConfigManager pmodConfigManager;

        protected PmodConfigManager ConfigManager { get { return pmodConfigManager; } set { pmodConfigManager = value; } }
        /// <summary>
        /// Valid only after LoadData has run Initialize; until then ConfigManager is null.
        /// </summary>
        protected Client.Shared.DataModel DataModel { get { return ConfigManager.DataModel; } }

        /// <summary>
        /// Created once in Initialize from the manager's connection; each PageFindNode built in
        /// QueryPopUp is given this model, and QueryResultValue reads its SelectedNode.
        /// </summary>
        protected PmodFindData pmodFindData;

        ITeldaliaTreeNode selectedOwner;
        /// <summary>
        /// The setter does nothing for the same node, so reselecting the current owner does not
        /// raise SelectedOwnerChanged and does not clear the chosen event type by that route.
        /// </summary>
        protected ITeldaliaTreeNode SelectedOwner
        {
            get { return selectedOwner; }
            set
            {
                if (selectedOwner == value) return;
                selectedOwner = value;
                OnSelectedOwnerChanged();
            }
        }

        event System.EventHandler SelectedOwnerChanged;
        void OnSelectedOwnerChanged()
        {
            if (SelectedOwnerChanged != null)
                SelectedOwnerChanged(this, System.EventArgs.Empty);
        }

        #endregion

        public PageAddOtherTriggerEvent()
        {
            InitializeComponent();
            SelectedOwnerChanged += PageAddOtherTriggerEvent_SelectedOwnerChanged;
        }

        #region Initialize

        /// <summary>
        /// Called only from the first LoadData.
        /// </summary>
        void Initialize(PmodConfigManager model)
        {
            ConfigManager = model;
            pmodFindData = new PmodFindData(model.Connection);
            lookUpEventTypes.Properties.DataSource = eventTypes;
        }

        /// <summary>
        /// Called by the designer's Dispose before the child components are disposed, so
        /// ControlDisposing holds the flag while they go.
        /// </summary>
        void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
        }

        #endregion

        #region Find Data

        /// <summary>
        /// Runs on every LoadData, so these view and node-type filters are reapplied each time the
        /// page is loaded.
        /// </summary>
        void UpdateFindData() 
        {
            pmodFindData.SetViewTypes(new List<Client.Shared.Interfaces.PresentationModel.FindViewType>
                                      {
                                          Client.Shared.Interfaces.PresentationModel.FindViewType.System,
                                          Client.Shared.Interfaces.PresentationModel.FindViewType.CustomGroup,
                                          Client.Shared.Interfaces.PresentationModel.FindViewType.OnlyCustomGroup
                                      });

            pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType>
                                          {
                                              TeldaliaNodeType.NVR,
                                              TeldaliaNodeType.DVR,
                                              TeldaliaNodeType.VideoServer,
                                              TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera,
                                              TeldaliaNodeType.Relay,

                                              TeldaliaNodeType.StorageServerGroup,
                                              TeldaliaNodeType.StorageServer,
                                              TeldaliaNodeType.MediaControlServer,
                                              TeldaliaNodeType.CustomGroup,
                                              TeldaliaNodeType.TopCustomGroup,

                                              TeldaliaNodeType.External
                                          });
        }

        void AddStorageServerEvent(SortedBindingList<EventType> eventTypes) 
        {
        }

        /// <summary>
        /// Each helper adds entities looked up by fixed ID in the data model, in the order written,
        /// to the list it is given.
        /// </summary>
        void AddNetworkDeviceEvent(SortedBindingList<EventType> eventTypes)
        {
            eventTypes.Add(DataModel.FindEntityByID<EventType>(202));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(201));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(203));
        }

        void AddCameraEvent(SortedBindingList<EventType> eventTypes)
        {
            eventTypes.Add(DataModel.FindEntityByID<EventType>(101));

            eventTypes.Add(DataModel.FindEntityByID<EventType>(204));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(205));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(206));

            eventTypes.Add(DataModel.FindEntityByID<EventType>(105));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(106));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(107));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(108));
            
        }

        void AddRelayEvent(SortedBindingList<EventType> eventTypes)
        {
            eventTypes.Add(DataModel.FindEntityByID<EventType>(402));
            eventTypes.Add(DataModel.FindEntityByID<EventType>(401));
        }

        void AddSensorEvent(SortedBindingList<EventType> eventTypes)
        {
            eventTypes.Add(DataModel.FindEntityByID<EventType>(501));
        }

        /// <summary>
        /// For example, a DVR gets the network-device and camera sets (3 + 8 = 11 additions), an
        /// NVR or video server only the 3 network-device ones, either camera type the 8 camera
        /// ones, a relay 2, and External every event type whose group ID is 7. Node types with no
        /// case, such as CustomGroup or StorageServer, leave the list empty.
        /// </summary>
        void MakeEventTypes(ITeldaliaTreeNode node)
        {
            // Clearing first keeps a previous owner's types out of the list.
            eventTypes.Clear();

            switch (node.GetNodeType())
            {
                case TeldaliaNodeType.NVR:
                    AddNetworkDeviceEvent(eventTypes);
                    break;
                case TeldaliaNodeType.DVR:
                    AddNetworkDeviceEvent(eventTypes);
                    AddCameraEvent(eventTypes);
                    break;
                case TeldaliaNodeType.VideoServer:
                    AddNetworkDeviceEvent(eventTypes);
                    break;
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                    AddCameraEvent(eventTypes);
                    break;
                case TeldaliaNodeType.Relay:
                    AddRelayEvent(eventTypes);
                    break;
                case TeldaliaNodeType.External:
                    eventTypes.AddRange(DataModel.EventTypes.Filter(EntityField.EventType_EventGroupID, 7));
                    break;
            }
        }

        #endregion

        /// <summary>
        /// The owner is checked before the type, so only the first missing choice is reported; each
        /// failure shows an information box and returns false.
        /// </summary>
        bool IsSaveOK() 
        {
            bool result = true;
            if (SelectedOwner == null)
            {
                Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Client.ConfigManager.Properties.Resources.SelectEventOwner,
                                                                    Client.ConfigManager.Properties.Resources.Information,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Information);
                result = false;
            }
            else if (lookUpEventTypes.EditValue == null)
            {
                Teldalia.Client.Shared.Forms.CustomMessageBox.Show(Client.ConfigManager.Properties.Resources.SelectEventType,
                                                                    Client.ConfigManager.Properties.Resources.Information,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Information);
                result = false;
            }
            
            return result;
        }

        #region IConfigPage

        /// <summary>
        /// Initialize runs only while ConfigManager is null, so later calls keep the first model,
        /// find model and list, and their model argument is not used.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            if (ConfigManager == null)
                Initialize(model);
            
            UpdateFindData();
        }

        #endregion

        #region Events

        /// <summary>
        /// Fires when the popup closes to get the editor's text. A selected node becomes the owner
        /// and its display text the editor's text, and the type lookup is enabled; with no
        /// selection the text is blanked and the lookup disabled, while SelectedOwner keeps its
        /// previous value.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (pmodFindData.SelectedNode != null)
            {
                SelectedOwner = pmodFindData.SelectedNode;
                // Runs after the owner setter has already cleared the lookup's EditValue through
                // SelectedOwnerChanged.
                MakeEventTypes(SelectedOwner);
                e.Value = SelectedOwner.DisplayText;
                lookUpEventTypes.Enabled = true;
            }
            else 
            {
                e.Value = "";
                lookUpEventTypes.Enabled = false;
            }
        }

        /// <summary>
        /// A new single-select find page is built on every opening, sharing pmodFindData, and
        /// replaces whatever the container held; the container takes the page's size before the
        /// page is docked to fill it.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Client.Shared.Pages.PageFindNode pageFindNode = new Shared.Pages.PageFindNode();
            pageFindNode.InitConfigPage(pmodFindData);
            pageFindNode.AllowMultiSelection = false;
            pageFindNode.ShowCloseButtons = false;
            popupContainerControl1.Size = pageFindNode.Size;
            
            popupContainerControl1.Controls.Clear();
            popupContainerControl1.Controls.Add(pageFindNode);
            pageFindNode.Dock = DockStyle.Fill;
            // The handler is attached to each new page, so disposal of whichever page is shown
            // closes the popup.
            pageFindNode.Disposed += new System.EventHandler(pageFindNode_Disposed);
        }

        /// <summary>
        /// Closing the popup here in turn raises QueryResultValue, which reads the find model's
        /// selection.
        /// </summary>
        void pageFindNode_Disposed(object sender, System.EventArgs e)
        {
            popupContainerEdit1.ClosePopup();
        }

        /// <summary>
        /// IsSaveOK rules out a null EditValue before the cast to EventType. The dialog result and
        /// value are set only when the page sits inside an IPopupForm; the page disposes itself in
        /// both branches.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Client.Shared.Pages.ButtonEventArgs e)
        {
            IPopupForm popupForm;

            switch (e.ClickedButtonType)
            {
                case Shared.Pages.PageButton.OK:                    
                    if (!IsSaveOK()) return;
                    Event pEvent = new Event();
                    pEvent.SetRelatedEntity(SelectedOwner); 
                    pEvent.EventTypeID = ((EventType) lookUpEventTypes.EditValue).ID;
                    popupForm = FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.OK;
                        popupForm.DialogValue = pEvent;
                    }
                    Dispose();                    
                    break;
                case Shared.Pages.PageButton.Cancel:
                    popupForm = FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.Cancel;
                    }
                    Dispose();
                    break;
            }
        }

        /// <summary>
        /// Clears the chosen type so a type picked for an earlier owner is not kept for a new one.
        /// </summary>
        void PageAddOtherTriggerEvent_SelectedOwnerChanged(object sender, System.EventArgs e)
        {
            lookUpEventTypes.EditValue = null;
        }

        #endregion
    }
}

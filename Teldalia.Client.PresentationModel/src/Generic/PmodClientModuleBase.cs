using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.PresentationModel.SystemEventMonitor;

namespace Teldalia.Client.PresentationModel.Generic {
    /// <summary>
    /// This is client module presentation model base,provide some common function to child class.
    /// </summary>
    public abstract class PmodClientModuleBase
        : IPresentationModel, INotifyPropertyChanged, IClientModuleModelEx, IDisposable
    {
        protected int clientModuleCount;

        protected IMultiModuleAppModel pmodApp;

        protected string moduleTitle; //this title can be set by specified client module language file ,so it is a origin title.
        protected string realTitle;//this is a real title , it's changeable with module state and other thing.

        protected bool moduleActivation;
        protected IClientModuleEx clientModule;

        protected ICommandsModelEx commandModel;

        #region property changed event
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// help function to raise event for every property when call set.
        /// </summary>
        /// <param name="propName">property name</param>
        protected virtual void OnPropertyChanged(string propName) {
            if(PropertyChanged == null) {
                return;
            }

            PropertyChanged( this, new PropertyChangedEventArgs( propName ) );
        }
        #endregion

        #region command executed event
        public event EventHandler<CommandEventArgsEx> CommandExecuted;
        protected virtual void OnCommandExecuted(CommandEventArgsEx e) {
            if(CommandExecuted == null) {
                return;
            }

            CommandExecuted(this, e);
        }
        #endregion

        #region activation changed event
        public event EventHandler ActivationChanged;
        protected virtual void OnActivationChanged() {
            if(ActivationChanged == null) {
                return;
            }

            ActivationChanged(this, EventArgs.Empty);
        }
        #endregion

        #region AppModelChanged event
        public event EventHandler AppModelChanged;
        protected virtual void OnAppModelChanged() {
            if(AppModelChanged == null) {
                return;
            }

            AppModelChanged( this, EventArgs.Empty );
        }
        #endregion

        #region title changed event
        public event EventHandler TitleChanged;
        protected virtual void OnTitleChanged() {
            if(TitleChanged == null) {
                return;
            }

            TitleChanged( this, EventArgs.Empty );
        }
        #endregion

        #region MessageRaised event
        public event MessageRaisedEventHandler MessageRaised;

        protected virtual void OnMessageRaised(List<MessageInformation> msgList) {
            if(MessageRaised != null) {
                MessageRaised(this, new MessageRaisedEventArgs(msgList));
            }
        }

        protected virtual void OnMessageRaised(MessageInformation msg) {
            if(MessageRaised != null) {
                MessageRaised (this, new MessageRaisedEventArgs (msg));
            }
        }

        protected virtual void OnErrorMessageRaised(string contents, string title, Exception ex) {
            // Error messages always offer only an OK button and carry the exception for display.
            MessageInformation msg = new MessageInformation(MessageType.Error,
                title,
                contents,
                System.Windows.Forms.MessageBoxButtons.OK,
                ex);

            OnMessageRaised(msg);
        }

        #endregion

        #region construct and destruct
        public PmodClientModuleBase(int moduleCount, IMultiModuleAppModel model, string titleText,
            ICommandsModelEx command) {
            clientModuleCount = moduleCount;
            pmodApp = model;
            moduleTitle = titleText;

            commandModel = command;

            // No handler can be attached while the constructor runs, so the first title is
            // computed without raising TitleChanged.
            UpdateTitle(false);

            // Initialize is virtual and runs from this constructor, so an override runs before the
            // derived constructor body and must not rely on fields that body sets.
            Initialize();
        }
        #endregion

        #region IPresentationModel Members
        /// <summary>
        /// MultiModuleAppModel
        /// </summary>
        public IMultiModuleAppModel AppPresentationModel
        {
            get { return pmodApp; }
            set
            {
                // Unsubscribing from the old model and subscribing to the new one keeps exactly
                // one activation handler attached. Removal works with a new delegate because
                // delegates compare equal by target and method.
                if (pmodApp == value) return;

                //remove last one
                if (pmodApp != null)
                    pmodApp.ClientModuleActivated -= new EventHandler<ClientModuleEventArgs>(pmodApp_ClientModuleActivated);

                pmodApp = value;

                //requeried new event
                if (pmodApp != null)
                {
                    pmodApp.ClientModuleActivated += new EventHandler<ClientModuleEventArgs>(pmodApp_ClientModuleActivated);

                    // When the model is set to null, ModuleActivation keeps its last value,
                    // because it is only recomputed against a non-null model.
                    UpdateActivation();
                }

                OnAppModelChanged();
            }
        }

        /// <summary>
        /// passed from app model,client app model passed client connection to all client module.
        /// </summary>
        public BRANELORConnection Connection
        {
            get { return pmodApp.Connection; }
        }
        public VideoManager VideoManager
        {
            // The "as" cast yields null if the connection holds a different VideoManager type.
            get { return Connection.VideoManager as VideoManager; }
        }

        public DataModel DataModel
        {
            get { return Connection.Data as DataModel; }
        }

        public ICommandsModelEx CommandsModel
        {
            get { return commandModel; }
        }

        #endregion

        #region IClientModuleModelEx interface
        /// <summary>
        /// show title in real format
        /// </summary>
        public string Title
        {
            get { return realTitle; }
        }

        /// <summary>
        /// how many client module window current has. if 0,there is no module window currently.
        /// otherwise,first one. bit rarely ,but module can be opened twice at least in current design.
        /// </summary>
        public int Count
        {
            get { return clientModuleCount; }
        }

        /// <summary>
        /// client module as active tab in app dock or client module and ribbon currently actived tab.
        /// </summary>
        public bool ModuleActivation
        {
            get { return moduleActivation; }
            protected set
            {
                // ActivationChanged fires only on a real change, so repeated activation
                // notifications from the app model stay silent.
                if (moduleActivation == value) return;

                moduleActivation = value;

                OnActivationChanged();
            }
        }

        public IClientModuleEx ClientModule
        {
            get { return clientModule; }
            set
            {
                if (clientModule == value) return;

                clientModule = value;

                UpdateTitle(true);
            }
        }
        #endregion

        #region helper methods
        /// <summary>
        /// pick the status info for this module.
        /// </summary>
        protected RibbonStatus<RibbonItemEnum> RibbonStatus
        {
            //check if clientModule is loaded.
            get
            {
                // This returns null until a client module is attached, so callers must check for
                // null.
                if (ClientModule == null) return null;

                // ribbon status for this module creat or pick it from app's ribbonmanager.
                return AppPresentationModel.RibbonManager.GetRibbonStatus(ClientModule.ClientModuleType,
                        Count) as RibbonStatus<RibbonItemEnum>;
            }
        }

        //initialization function
        protected virtual void Initialize() {
            pmodApp.ClientModuleActivated += new EventHandler<ClientModuleEventArgs>(pmodApp_ClientModuleActivated);

            // Commands from the module's command model are passed on as this model's
            // CommandExecuted event.
            commandModel.CommandExecuted += new EventHandler<CommandEventArgsEx>(DefCommandProc);
        }

        protected virtual void Uninitialize() {
            if (pmodApp != null) pmodApp.ClientModuleActivated -= new EventHandler<ClientModuleEventArgs>(pmodApp_ClientModuleActivated);

            commandModel.CommandExecuted -= new EventHandler<CommandEventArgsEx>(DefCommandProc);
        }

        protected void UpdateActivation() {
            // This is a reference comparison, so a module counts as active only when the app's
            // active module holds this exact instance.
            ModuleActivation = ( pmodApp.ActiveModule != null &&
                pmodApp.ActiveModule.PresentationModel == this );
        }

        protected void UpdateTitle(bool fireEvent) {
            string modulename = string.Empty;

            // The suffix appears only for a second or later instance. For example, title "Monitor"
            // with count 2 gives "Monitor - 2", while count 0 or 1 gives "Monitor".
            string count = clientModuleCount > 1 ? " - " + clientModuleCount.ToString() : "";

            // The type display name is used only when no title was supplied and a client module is
            // attached. This is why assigning ClientModule recomputes the title.
            if(string.IsNullOrEmpty(moduleTitle) && ClientModule != null) {
                modulename = Global.GetClientModuleTypeDisplayName(ClientModule.ClientModuleType) + count;
            } else {
                modulename = moduleTitle + count;
            }

            // Returning here means TitleChanged fires only when the visible text actually changes.
            if(modulename == realTitle) {
                return;
            }

            realTitle = modulename;

            if(fireEvent) {
                OnTitleChanged();
            }
        }

        #endregion

        #region event handlers

        protected virtual void DefCommandProc(object sender, CommandEventArgsEx e) {
            //translate the command from view to parent
            OnCommandExecuted(e);
        }

        public virtual void Dispose() {
            // Detaching both handlers stops the app model and command model from calling into this
            // instance or keeping it reachable after disposal.
            Uninitialize();
        }


        #endregion

        private void pmodApp_ClientModuleActivated(object sender, ClientModuleEventArgs e) {
            UpdateActivation();
        }
    }
}

namespace Teldalia.Client.PresentationModel.RemoteClient
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Teldalia.Client.Shared;
	using Teldalia.Client.Shared.Interfaces;
	using Teldalia.Client.Shared.EventHandlers;

	using Teldalia.Common.Entities;

    /// <summary>
    /// Base class Client Module Presentation Models objects.
    /// </summary>
    /// <remarks>
    /// <example>
    /// 	<code>public abstract class ...PresentationModel: ClientModulePresentationBase {</code>
    /// </example>
    /// </remarks>
    public abstract class ClientModulePresentationBase : 
        IPresentationModel, 
        INotifyPropertyChanged, 
        IClientModulePM,
        IDisposable
    {
		
		
		protected ClientModuleType					clientModuleType;
		protected int								clientModuleCount;
		
        /// <summary>
        /// Type of the Protected Data Model.
        /// </summary>
        protected IClientMainPM   clientMainModel;

        /// <summary>
        /// Window Title of the Module.
        /// </summary>
        protected string							moduleTitle;
        /// <summary>
        /// Commands Model to provide commands.
        /// </summary>
        /// <remarks>
        /// Usually is the same model as View Controller.
        /// </remarks>
        protected ICommandsModel							commandModel;
        /// <summary>
        /// Indicates whether this module in active state and what to do with Global Commands.
        /// </summary>
        protected Boolean							moduleActivation;
		
		#region События, свойства, методы - Events, Properties, Methods
		
		/// <summary>
		/// Occurs, when Property Value has been changed.
		/// </summary>
		public event PropertyChangedEventHandler				PropertyChanged;
		/// <summary>
		/// Generates PropertyChangedEvent.
		/// </summary>
		/// <param name="propName"></param>
		protected virtual void OnPropertyChanged(string propName)
		{
			// An event with no subscribers is null, and this check keeps raising it from throwing.
			if (this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}
		
		/// <summary>
		/// Occures, when any command should be executed.
		/// </summary>
		public event CommandEventHandler						CommandExecuted;
		/// <summary>
		/// Generates CommandExecuted Event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnCommandExecuted(CommandEventArgs e)
		{
			if (this.CommandExecuted != null)
				CommandExecuted(this, e);
		}

		/// <summary>
		/// Occurs, when state of the 'ModuleActivation' property has been changed.
		/// </summary>
		public event EventHandler					ModuleActivationChanged;
		/// <summary>
		/// Generates ModuleActivationChanged Event.
		/// </summary>
		protected virtual void OnModuleActivationChanged()
		{
			if (this.ModuleActivationChanged != null)
				this.ModuleActivationChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs, when state of the 'RemoteClientModel' has been changed.
		/// </summary>
		public event EventHandler					RemoteClientModelChanged;
		/// <summary>
		/// Generates RemoteClientModelChanged Event.
		/// </summary>
		protected virtual void OnRemoteClientModelChanged()
		{
			if (this.RemoteClientModelChanged != null)
				this.RemoteClientModelChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Occurs, when any message should be showing.
		/// </summary>
		public event MessageRaisedEventHandler				MessageRaised;
		/// <summary>
		/// Generates MessageRaised Event with list of messages.
		/// </summary>
		/// <param name="msgList"></param>
		protected virtual void OnMessageRaised(List<MessageInformation> msgList)
		{
			if (this.MessageRaised != null)
				this.MessageRaised(this, new MessageRaisedEventArgs(msgList));
		}
		/// <summary>
		/// Generates MessageRaised Event with single message.
		/// </summary>
		/// <param name="msg"></param>
		protected virtual void OnMessageRaised(MessageInformation msg)
		{
			if (this.MessageRaised != null)
				this.MessageRaised(this, new MessageRaisedEventArgs(msg));
		}
		/// <summary>
		/// Generates MessageRaised Event with error message.
		/// </summary>
		protected virtual void OnErrorMessageRaised(String contents, String title, Exception ex)
		{
			MessageInformation msg = new MessageInformation(
				MessageType.Error,
				title,
				contents,
				MessageBoxButtons.OK,
				ex);
			// Errors go through the single-message overload, so an override of it also sees error
			// messages.
			OnMessageRaised(msg);
		}
		
		#endregion // Events

        #region Конструктор, свойства ModelType и Title - Constructor, Title and Type Properties

        /// <summary>
        /// Allocate a new instance of Presentation Model.
        /// </summary>
        /// <param name="model">Data model of the client module.</param>
        /// <param name="titleText">Window Title text of the Module.</param>
        /// <param name="command">Command model to provide command requests.</param>
        public ClientModulePresentationBase(ClientModuleType type, int moduleCount, IRemoteClientPM model, String titleText, ICommandsModel command)
        {
			clientModuleType = type;
			clientModuleCount  = moduleCount;
            // The field is set directly, not through ClientMainModel, so no
            // RemoteClientModelChanged is raised and ModuleActivation stays false until the first
            // ClientModuleActivated event.
            clientMainModel = model;
			// Only counts above 1 get a suffix, so a second "Chat" module with count 2 is titled
			// "Chat - 2", while counts 0 and 1 leave the title bare.
			String postfix = (moduleCount > 1 ? " - " + moduleCount.ToString() : "");
			if (String.IsNullOrEmpty(titleText))
	            this.moduleTitle = Global.GetClientModuleTypeDisplayName(type) + postfix;
			else
	            this.moduleTitle = titleText + postfix;
            this.commandModel = command;
            // Initialize is virtual and runs inside this constructor, so an override runs before
            // the derived constructor body and must not rely on fields that body sets. Both
            // command and model must be non-null here.
            this.Initialize();
        }


        /// <summary>
        /// Gets or sets the RemoteClientModel - data model of the Client Module.
        /// </summary>
        /// <remarks>
        /// Uses for assigning remote client model.
        /// Updates ModuleActivation property, when module list or client module model was 
        /// changed, since data model is a package of presentation models.
        /// The package of presentation models is instantiating already in Remote Client with one 
        /// connection.
        /// </remarks>
        public IClientMainPM ClientMainModel
        {
            get { return this.clientMainModel; }
            set
            {
            	// Assigning the same model again returns early, which avoids a second subscription
            	// and a spurious change event.
            	if (this.clientMainModel == value)
            		return;
            	
            	// The old model is detached first so that its activations no longer change this
            	// module's state.
            	if (this.clientMainModel != null)
            		this.clientMainModel.ClientModuleActivated -= new EventHandler(remoteClientModel_ClientModuleActivated);
            	
            	this.clientMainModel = value;
            	
            	if (this.clientMainModel != null)
            	{
            		this.clientMainModel.ClientModuleActivated += new EventHandler(remoteClientModel_ClientModuleActivated);
            		// Activation is recomputed at once, because the new model may already have an
            		// active module. Assigning null keeps the previous ModuleActivation value.
            		this.ModuleActivation = (clientMainModel.ActiveModule != null)
	            		&& (clientMainModel.ActiveModule.ModulePresentationModel == this);
            	}
            	
            	// This is raised for any real change, including a change to null.
            	this.OnRemoteClientModelChanged();
            }
        }
        
        public BRANELORConnection Connection
        {
            // This and the properties below go through ClientMainModel, so they throw while it is
            // null.
            get { return clientMainModel.Connection; }
        }
        public VideoManager VideoManager
        {
            // The "as" cast yields null when the connection holds a different video manager type.
            get { return Connection.VideoManager as VideoManager; }
        }
        public DataModel DataModel
        {
            get { return Connection.Data as DataModel; }
        }
        public User CurrentUser
        {
            get { return Connection.User; }
        }

        /// <summary>
        /// Gets window title of the Module
        /// </summary>
        public string							Title { get { return this.moduleTitle; } }
		
        /// <summary>
        /// Gets count of the Client Module
        /// </summary>
        public int							Count { get { return this.clientModuleCount; } }

        /// <summary>
        /// Indicates whether this module in active state and what to do with Global Commands.
        /// </summary>
        public Boolean							ModuleActivation
        {
            get { return moduleActivation; }
            protected set
            {
                // ModuleActivationChanged fires only on an actual transition.
                if (this.moduleActivation == value)
                    return;
                this.moduleActivation = value;
                OnModuleActivationChanged();
            }
        }

        /// <summary>
        /// Gets link to Command Model. 
        /// </summary>
        public ICommandsModel							CommandsModel { get { return commandModel; } }

        #endregion

        #region Инициализация и деинициализация переопределяемая - Initialize and Uninitialize virtual Methods

        /// <summary>
        /// Performs own initializing:
        /// - assign event handler for CommandsModel
        /// - subscribes to events
        /// </summary>
        protected virtual void Initialize()
        {
            this.commandModel.CommandExecuted += new CommandEventHandler(DefCommandProc);
            this.clientMainModel.ClientModuleActivated += new EventHandler(remoteClientModel_ClientModuleActivated);
        }

        /// <summary>
        /// Reverse override of initialized data.
        /// </summary>
        protected virtual void Uninitialize()
        {
            // Removing a new delegate works because delegates compare equal by target and method.
            // This unhooks from the current ClientMainModel, if any.
            this.commandModel.CommandExecuted -= new CommandEventHandler(DefCommandProc);
            if (this.clientMainModel != null)
                this.clientMainModel.ClientModuleActivated -= new EventHandler(remoteClientModel_ClientModuleActivated);
        }
		
		/// <summary>
		/// Performes unassigment of event handling and releases all resources.
		/// </summary>
		public void Dispose()
		{
			Uninitialize();
		}

        #endregion

        #region Обработчики событий - Event Handlers

        /// <summary>
        /// Overrided in successor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void DefCommandProc(object sender, CommandEventArgs e)
        {
            // By default a command from the commands model is re-raised to this module's own
            // subscribers.
            OnCommandExecuted(e);
        }

        /// <summary>
        /// Handles RemoteClientPM.ClientModuleActivated event.
        /// Updates ModuleActivation property.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void remoteClientModel_ClientModuleActivated(object sender, EventArgs e)
        {
        	// A module is active only when the active module's presentation model is this
        	// instance, so every other module turns inactive on the same event.
        	this.ModuleActivation = (clientMainModel.ActiveModule != null)
        	&& (clientMainModel.ActiveModule.ModulePresentationModel == this);
        }
        #endregion
	}
}

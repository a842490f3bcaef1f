/*
 * Serves as an abstract base for main-window presentation models that host several client modules
 * and can pass modules between windows. Each instance keeps its own module models, the active one
 * and a ribbon status manager. Counts and limits are computed across every main window of the
 * context whose model derives from this class. Opening checks the per-type limit, asks the derived
 * class to build the model through OpenNewClientModuleCore and announces it, while closing removes
 * the model and can dispose it. Exporting closes a module here without disposal after the context
 * undocks it, and importing re-parents a module into this window along with its ribbon status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common.Entities;

using Teldalia.Client.PresentationModel.CommandModel;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;

using CLIENT_SHARED = Teldalia.Client.Shared;

using Teldalia.Client.Shared.Controls;

using Teldalia.Client.PresentationModel.Properties;

using System.Windows.Forms;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.PresentationModel.GISClient;
using GISSHARED = Teldalia.Client.PresentationModel.GISModule;

namespace Teldalia.Client.PresentationModel.Generic
{
    public abstract class PmodExportableModuleBase : IExportableAppModel
    {
        public event EventHandler<ClientModuleEventArgs> ClientModuleOpened;
        protected void OnClientModuleOpened(ClientModuleEventArgs e)
        {
            if (ClientModuleOpened != null)
                ClientModuleOpened(this, e);
        }

        public event EventHandler<ClientModuleEventArgs> ClientModuleActivated;
        protected void OnClientModuleActivated(ClientModuleEventArgs e)
        {
            if (ClientModuleActivated != null)
                ClientModuleActivated(this, e);
        }

        public event EventHandler<CancelEventArgs> ClosingCurrentModule;
        protected void OnClosingCurrentModule(CancelEventArgs e)
        {
            if (ClosingCurrentModule != null)
                ClosingCurrentModule(this, e);
        }

        public event EventHandler<ClientModuleEventArgs> ClientModuleClosed;
        protected void OnClientModuleClosed(ClientModuleEventArgs e)
        {
            if (ClientModuleClosed != null)
                ClientModuleClosed(this, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;	
        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public event MessageRaisedEventHandler MessageRaised;
        /// <summary>
        /// With no MessageRaised handler attached, both overloads drop the message.
        /// </summary>
        protected virtual void OnMessageRaised(List<MessageInformation> msgList)
        {
            if (MessageRaised != null)
            {
                MessageRaised(this, new MessageRaisedEventArgs(msgList));
            }
        }

        protected virtual void OnMessageRaised(MessageInformation msg)
        {
            if (MessageRaised != null)
            {
                MessageRaised(this, new MessageRaisedEventArgs(msg));
            }
        }

        protected virtual void OnErrorMessageRaised(String contents, String title, Exception ex)
        {
            // Always builds an OK-only error message carrying the exception and routes it through
            // the virtual OnMessageRaised, so a derived override also sees it.
            MessageInformation msg = new MessageInformation(MessageType.Error, title, contents, MessageBoxButtons.OK, ex);
            
            OnMessageRaised(msg);
        }

        //----------------------------------------------------------------------------//

        private IExportableClientContext clientContext;
        /// <summary>
        /// Modules owned by this window; changed only by OpenNewClientModule, CloseClientModule and
        /// ImportClientModule.
        /// </summary>
        private List<IClientModuleModelEx> clientModels = new List<IClientModuleModelEx>();
        private RibbonStatusManager<ClientModuleType> ribbonManager = new RibbonStatusManager<ClientModuleType>();

        public PmodExportableModuleBase(IExportableClientContext context)
        {
            clientContext = context;
            // Initialize is virtual and called from the constructor, so a derived override runs
            // before the derived constructor body has run.
            Initialize();
        }

        public IClientContextBase Context
        {
            get { return clientContext; }
        }

        public BRANELORConnection Connection
        {
            get { return clientContext.Connection as BRANELORConnection; }
        }

        public DataModel DataModel
        {
            get { return clientContext.Connection.Data as DataModel; }
        }

        public VideoManager VideoManager
        {
            get { return clientContext.Connection.VideoManager as VideoManager; }
        }

        public User CurrentUser
        {
            get
            {
                // Throws when the connection is not a BRANELORConnection, because Connection is
                // then null.
                return Connection.User;
            }
        }

        private IClientModuleModelEx activeModule;
        public IClientModuleModelEx ActiveModuleModel
        {
            get { return activeModule; }
            set
            {
                // Assigning the same reference returns early, so ClientModuleActivated fires only
                // on a change; assigning null raises it with a null module.
                if (activeModule == value)
                    return;
                activeModule = value;

                OnClientModuleActivated(new ClientModuleEventArgs(activeModule));
            }
        }

        public IClientModuleEx ActiveModule
        {
            get
            {
                if (activeModule == null)
                    return null;

                return activeModule.ClientModule;
            }
        }

        public bool IsModuleExportable
        {
            get
            {
                // Exporting needs at least two modules here; with zero or one modules this is
                // false.
                if (clientModels.Count <= 1)
                    return false;

                return true;
            }
        }

        public IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get { return ribbonManager; }
            set { ribbonManager = value as RibbonStatusManager<ClientModuleType>; }
        }

        [ReadOnly(true)]
        public List<IClientModuleModelEx> ClientModels
        {
            // Returns a new list on each call, so callers can iterate while this window opens or
            // closes modules, and changes to the returned list do not reach clientModels.
            get { return new List<IClientModuleModelEx>(clientModels); }
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void Uninitialize()
        {
        }



        protected abstract IClientModuleModelEx OpenNewClientModuleCore(ClientModuleType clientType, object objParam);

        protected int GetNextCountByClientType(ClientModuleType clientType)
        {
            // Returns one more than the highest Count among modules of this type in all windows.
            // With existing counts 1 and 3 it returns 4, and with none it returns 1.
            int nCount = 0;
            foreach (IMainForm mainWnd in Context.MainWindows)
            {
                // Main windows whose model does not derive from this class are skipped rather than
                // cast.
                if (mainWnd.MainFormModel is PmodExportableModuleBase)
                {
                    PmodExportableModuleBase mainForm = (PmodExportableModuleBase)mainWnd.MainFormModel;

                    foreach (IClientModuleModelEx clientModel in mainForm.ClientModels)
                    {
                        if (clientModel.ClientModule.ClientModuleType == clientType && clientModel.Count >= nCount)
                            nCount = clientModel.Count;
                    }
                }
            }

            return nCount + 1;
        }

        public List<IClientModuleEx> FindAllClientModules(ClientModuleType type)
        {
            List<IClientModuleEx> moduleList = new List<IClientModuleEx>();
            foreach (IMainForm mainWnd in Context.MainWindows)
            {
                if (mainWnd.MainFormModel is PmodExportableModuleBase)
                {
                    PmodExportableModuleBase mainForm = (PmodExportableModuleBase)mainWnd.MainFormModel;

                    foreach (IClientModuleModelEx clientModel in mainForm.ClientModels)
                    {
                        if (clientModel.ClientModule.ClientModuleType == type)
                            moduleList.Add(clientModel.ClientModule);
                    }
                }
            }

            return moduleList;
        }

        public int GetModuleCount(ClientModuleType clientType)
        {
            return FindAllClientModules(clientType).Count;
        }

        public bool IsOpenableNewModule(ClientModuleType clientType)
        {
            // The limit is per type and counted across all windows. With a maximum of 2 and two
            // modules of that type open anywhere, this returns false.
            if (GetModuleCount(clientType) >= clientContext.GetMaxModuleCount(clientType))
                return false;

            return true;
        }

        public IClientModuleModelEx OpenNewClientModule(ClientModuleType clientType)
        {
            return OpenNewClientModule(clientType, null);
        }

        public virtual IClientModuleModelEx OpenNewClientModule(ClientModuleType clientType, Object objParam)
        {
            IClientModuleModelEx model = null;

            // Returns null when the limit is reached, when OpenNewClientModuleCore returns null,
            // or when it throws. In the last case the error is raised through MessageRaised and
            // logged, and the exception does not propagate.
            if (!IsOpenableNewModule(clientType)) return null;

            try
            {
                model = OpenNewClientModuleCore(clientType, objParam);
                if (model != null)
                {
                    // A model is added and announced only when one was built, so handlers of
                    // ClientModuleOpened receive a non-null model.
                    clientModels.Add(model);
                    OnClientModuleOpened(new ClientModuleEventArgs(clientType, model));
                }
            }
            catch (Exception ex)
            {
                OnErrorMessageRaised(Resources.MsgOperationFail, Resources.OpenNewModule, ex);
                
                Common.Generic.LogWriter.WriteLogEntry(ex);
            }

            return model;
        }

        public void CloseClientModule(bool dispose)
        {
            // Closes the active module; if no module is active, the overload returns without
            // effect.
            CloseClientModule(ActiveModuleModel, dispose);
        }

        public void CloseClientModule(IClientModuleModelEx clientModel, bool dispose)
        {
            // Null models and models not owned by this window are ignored, so a second close of
            // the same model does nothing.
            if ( clientModel == null || (!clientModels.Contains(clientModel)))
                return;

            clientModels.Remove(clientModel);

            // Raised after removal and before disposal, so handlers still see an undisposed
            // module.
            OnClientModuleClosed(new ClientModuleEventArgs(clientModel));

            if (dispose)
            {
                // The client module is disposed before its model. With dispose false both stay
                // usable, which ExportClientModule depends on.
                clientModel.ClientModule.Dispose();
                clientModel.Dispose();

                clientModel = null;

                System.GC.Collect();
            }
        }

        public void ImportClientModule(IClientModuleEx clientModule)
        {
            if (clientModule == null) return;

            // The previous owner's ribbon status is read before AppPresentationModel is
            // reassigned, because afterwards the module points at this window. orgPModel is null
            // if the previous owner does not derive from this class, and the lookup then throws.
            PmodExportableModuleBase orgPModel = clientModule.PresentationModel.AppPresentationModel as PmodExportableModuleBase;
            IRibbonStatus orgRibbon = orgPModel.RibbonManager.GetRibbonStatus(clientModule.ClientModuleType, clientModule.PresentationModel.Count);

            // Throws InvalidCastException if the derived class does not implement
            // IMultiModuleAppModel.
            clientModule.PresentationModel.AppPresentationModel = (IMultiModuleAppModel)this;

            RibbonManager.AddClient(clientModule.ClientModuleType, orgRibbon);
            // Unlike OpenNewClientModule, no per-type limit check applies here.
            clientModels.Add(clientModule.PresentationModel);

            OnClientModuleOpened(new ClientModuleEventArgs(clientModule));
        }

        public void ExportClientModule(IClientModuleEx clientModule, bool newForm)
        {
            if (newForm)
            {
                // With newForm set, the module moves only when this window holds two or more;
                // otherwise the method returns and the module stays here.
                if (!IsModuleExportable)
                    return;

                clientContext.UndockClientModule(clientModule);
            }

            // Removed without disposal so the module survives in the window that takes it; with
            // newForm false it is only removed from this window.
            CloseClientModule(clientModule.PresentationModel, false);
        }
        
        
        public virtual void Dispose()
        {
            // Runs the derived teardown hook; modules still in clientModels are not closed here.
            Uninitialize();
        }
    }
}

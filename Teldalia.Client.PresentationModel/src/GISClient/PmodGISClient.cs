/*
 * Serves as the main-window presentation model for the map client. It wraps an IGISClientContext
 * and passes connection, configuration, program launch, exit and log-off calls through to it. It
 * keeps this window's module list and the active module, raising ClientModuleListChanged when the
 * list changes and ClientModuleActivated when the active module changes. Commands go either to the
 * active module's command model or to every listed module. Opening a module builds a new GIS
 * module presentation model and announces it through ClientModuleOpened, while the list changes
 * only through AddClientModule and RemoveClientModule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Commands;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.CommandModel;

using Teldalia.Common.Client;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.RemoteClient;

namespace Teldalia.Client.PresentationModel.GISClient
{
    public class PmodGISClient : IClientMainPM
    {
        /// <summary>
        /// Set once by the constructor; every connection, configuration, launch, exit and log-off
        /// call goes through it.
        /// </summary>
        IGISClientContext context;

        public event VoidDelegate ClientModuleListChanged;
        protected void OnClientModuleListChanged()
        {
            if (ClientModuleListChanged != null)
                ClientModuleListChanged();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected  void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event ClientModuleOpenedHandler ClientModuleOpened;
        protected void OnClientModuleOpened(IClientModulePM model, ClientModuleType clientType)
        {
            if (ClientModuleOpened != null)
                ClientModuleOpened(model, clientType);
        }

        public event EventHandler ClientModuleActivated;
        protected void OnClientModuleActivated()
        {
            if (ClientModuleActivated != null)
                ClientModuleActivated(this, EventArgs.Empty);
        }

        //--------------------------------------------------//

        #region Common Properties
        
        public BRANELORConnection Connection
        {
            // Null when the context's connection is not a BRANELORConnection; the
            // BRANELORConnection property below returns the same value.
            get { return context.Connection as BRANELORConnection; }
        }

        public Client.Shared.DataModel DataModel
        {
            get { return context.Connection.Data as DataModel; }
        }

        public VideoManager VideoManager
        {
            get { return context.Connection.VideoManager as VideoManager; }
        }

        /// <summary>
        /// Modules shown in this window; each change goes through AddClientModule or
        /// RemoveClientModule, both of which raise ClientModuleListChanged.
        /// </summary>
        private SortedBindingList<IClientModule> clientModules = new SortedBindingList<IClientModule>();

        /// <summary>
        /// Held apart from the list, and the public setter does not check membership, so it can
        /// name a module that clientModules does not contain.
        /// </summary>
        private IClientModule activeModule;

        /// <summary>
        /// One instance is passed to every GIS module presentation model that OpenNewClientModule
        /// creates.
        /// </summary>
        private GISClientCommands commandModel = new GISClientCommands();

        private RibbonStatusManager<ClientModuleType> ribbonManager = new RibbonStatusManager<ClientModuleType>();

        #endregion
        
        //--------------------------------------------------//

        public PmodGISClient(IClientContextBase clientContext)
        {
            // Throws InvalidCastException when the supplied context does not implement
            // IGISClientContext.
            context = (IGISClientContext)clientContext;
        }
        
        #region IClientMainPM 멤버

        public IClientContextBase Context
        {
            get { return context; }
        }

        public GISClientCommands CommandModel
        {
            get { return commandModel; }
        }

        public RibbonStatus<RibbonItemEnum> ActiveRibbonStatus
        {
            get
            {
                if (ActiveModule == null)
                    return null;

                // The ribbon status is looked up by module type and by the presentation model's
                // Count; the as cast gives null when the stored status is not a
                // RibbonStatus<RibbonItemEnum>.
                return RibbonManager.GetRibbonStatus(ActiveModule.ClientModuleType, ActiveModule.ModulePresentationModel.Count) as RibbonStatus<RibbonItemEnum>;
            }
        }

        /// <summary>
        /// 연동형 시스템의 환경설정
        /// </summary>
        public Common.Client.GISClientConfiguration GISConfiguration
        {
            get
            {
                return context.GISConfiguration;
            }
        }

        public void ExecuteClient(String programPath)
        {
            context.ExecuteClient(programPath);
        }

        public void ExitApplication()
        {
            context.ExitApplication();
        }

        public bool CheckModuleCount(ClientModuleType clientType)
        {
            // Returns true for every module type, so no per-type limit applies in this client.
            return true;
        }

        public void LogOff()
        {
            // When the active model is a GIS module, its schedule is stopped and its IMSPClient,
            // if set, is disposed before the context logs off.
            if (ActivePresentationModel != null && ActivePresentationModel is GISModule.PmodGISModule)
            {
                (ActivePresentationModel as GISModule.PmodGISModule).StopScheudle();

                if ((ActivePresentationModel as GISModule.PmodGISModule).IMSPClient != null)
                    (ActivePresentationModel as GISModule.PmodGISModule).IMSPClient.Dispose();
            }


            context.LogOff();
        }
        #endregion

        #region IDisposable 멤버

        public void Dispose()
        {
        }

        #endregion

        #region 모듈 관리

        public SortedBindingList<IClientModule> GetClientModules()
        {
            return clientModules;
        }

        public List<IClientModule> FindAllClientModules(ClientModuleType type)
        {
            List<IClientModule> moduleList = new List<IClientModule>();
            // Searches every main window of the context, not just this one. Each window's
            // MainFormModel is cast to PmodRemoteClient, which throws InvalidCastException for any
            // other model type.
            foreach (IMainForm mainWnd in this.Context.MainWindows)
            {
                foreach (IClientModule clientModule in ((PmodRemoteClient)mainWnd.MainFormModel).GetClientModules())
                {
                    if (clientModule.ClientModuleType == type)
                        moduleList.Add(clientModule);
                }
            }

            return moduleList;
        }

        public int FindAllClientModulesCount(ClientModuleType type)
        {
            // Builds the full cross-window list only to count it.
            return FindAllClientModules(type).Count;
        }

        public void AddClientModule(IClientModule module)
        {
            clientModules.Add(module);
            OnClientModuleListChanged();
        }

        public void RemoveClientModule(IClientModule module)
        {
            clientModules.Remove(module);
            OnClientModuleListChanged();
        }
        #endregion

        public BRANELORConnection BRANELORConnection
        {
            get { return context.Connection as BRANELORConnection; }
        }

        public IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get { return ribbonManager; }
            // The as cast stores null when the assigned manager is not a
            // RibbonStatusManager<ClientModuleType>; ActiveRibbonStatus then throws once a module
            // is active.
            set { ribbonManager = value as RibbonStatusManager<ClientModuleType>; }
        }

        public IClientModulePM ActivePresentationModel
        {
            get
            {
                // Null when no module is active; the command-routing methods below dereference
                // this result.
                if (activeModule == null)
                    return null;

                return activeModule.ModulePresentationModel;
            }
        }

        public IClientModule ActiveModule
        {
            get
            {
                return activeModule;
            }
            set
            {
                // Reassigning the same module returns early, so ClientModuleActivated fires only
                // on an actual change.
                if (activeModule == value)
                    return;

                activeModule = value;
                OnClientModuleActivated();
            }
        }

        public bool LockTiles
        {
            get;
            set;
        }

        public bool CanUndock
        {
            get
            {
                // True only when this window lists two or more modules.
                if (clientModules.Count <= 1)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// The map client's context opens no undocked windows, so its modules stay in the main
        /// window.
        /// </summary>
        public void UndockClientModule()
        {
        }

        public void ChangeActiveModule(IClientModulePM clientModulePM)
        {
            // Matches by reference and takes the first hit. If no listed module owns the given
            // presentation model, the active module stays as it is.
            foreach (IClientModule module in clientModules)
            {
                if (module.ModulePresentationModel == clientModulePM)
                {
                    ActiveModule = module;
                    break;
                }
            }
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType)
        {
            return OpenNewClientModule(clientType, null);
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType, object objParam)
        {
            // Whatever clientType is requested, the model is a PmodGISModule built with count 1,
            // this client, the shared command model, the GIS configuration and the context's local
            // data, and it is reported as ClientModuleType.GIS. It is not added to clientModules
            // here.
            IClientModulePM model = new GISModule.PmodGISModule(1,this, commandModel, context.GISConfiguration, context.SmartCenterLocalData);
            OnClientModuleOpened(model, ClientModuleType.GIS);
            return model;
        }

        public void ExecuteCommandForAllModule(object sender, CommandEnum command, object param)
        {
            // Modules without a presentation model are skipped; the others run the command in list
            // order.
            foreach (IClientModule module in clientModules)
            {
                if (module.ModulePresentationModel != null)
                    module.ModulePresentationModel.CommandsModel.ExecuteCommand(sender, command, param);
            }
        }

        public object ExecuteCommandForActiveModule(object sender, CommandEnum command)
        {
            return ExecuteCommandForActiveModule(sender, command, null);
        }

        public object ExecuteCommandForActiveModule(object sender, CommandEnum command, object param)
        {
            // Requires an active module: with none, ActivePresentationModel is null and this
            // throws NullReferenceException. Otherwise it returns whatever the command model's
            // ExecuteCommand returns.
            return ActivePresentationModel.CommandsModel.ExecuteCommand(sender, command, param);
        }


        public void ExecuteAsyncCommandForActiveModule(object sender, CommandEnum command)
        {
            ExecuteAsyncCommandForActiveModule(sender, command, null);
        }


        public void ExecuteAsyncCommandForActiveModule(object sender, CommandEnum command, object param)
        {
            // Has the same active-module precondition as the synchronous form, hands the call to
            // ExecuteAsyncCommand and returns nothing.
            ActivePresentationModel.CommandsModel.ExecuteAsyncCommand(sender, command, param);
        }
    }
}

/*
 * Abstract base for alarm-page presentation models that keeps one client main model plus a
 * remote-client view of it. Connection, DataModel and VideoManager are read through the main model
 * on each access, while the maximum alarm-detail count comes from the remote client's context.
 * Subclasses supply Dispose and raise change notices through OnPropertyChanged.
 */
using System;
using System.ComponentModel;

using Teldalia.Common.EventSystem;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
    public abstract class PmodAlarmPageBase : Teldalia.Client.PresentationModel.IPresentationModel, INotifyPropertyChanged, IDisposable
    {
        private IClientMainPM clientMainPM;
        private PmodRemoteClient remoteClientModel;
        private ClientModuleType _clientType = ClientModuleType.AlarmPage;

        /// <summary>
        /// The model must also be a PmodRemoteClient, or the cast throws InvalidCastException; the
        /// module type stays AlarmPage.
        /// </summary>
        public PmodAlarmPageBase(IClientMainPM model)
        {
            clientMainPM = model;
            remoteClientModel = (PmodRemoteClient)model;
        }

        /// <summary>
        /// One object fills both roles here, and the caller picks the module type.
        /// </summary>
        public PmodAlarmPageBase(PmodRemoteClient model, ClientModuleType clientType)
        {
            clientMainPM = model;
            remoteClientModel = model;
            _clientType = clientType;
        }

        ~PmodAlarmPageBase()
        {
        }


        #region Public
        /// <summary>
        /// Setting this redirects Connection, DataModel and VideoManager, but RemoteClientMainModel
        /// and AlarmDetailMaxCount keep using the constructor's remote client.
        /// </summary>
        public virtual IClientMainPM ClientMainModel
        {
            get { return clientMainPM; }
            set { clientMainPM = value; }
        }
        public virtual BRANELORConnection Connection
        {
            get { return clientMainPM.Connection; }
        }
        public virtual DataModel DataModel
        {
            get { return clientMainPM.DataModel; }
        }
        public virtual VideoManager VideoManager
        {
            get { return this.clientMainPM.VideoManager; }
        }
        public bool IsReadOnlyMode
        {
            // DataModel must be a TeldaliaDataStore, or reading this property throws
            // InvalidCastException.
            get { return ((TeldaliaDataStore)DataModel).IsReadOnly; }
        }
        
        
        /// <summary>
        /// Asks the remote client's context for the limit on AlarmDetails modules, not on this
        /// page's own module type.
        /// </summary>
        public int AlarmDetailMaxCount
        {
            get { return remoteClientModel.Context.GetMaxModuleCount(ClientModuleType.AlarmDetails); }
        }


        #endregion

        #region Public
        public PmodRemoteClient RemoteClientMainModel
        {
            get { return remoteClientModel; }
        }

        public ClientModuleType ClientModuleType
        {
            get { return _clientType; }
        }

        #endregion
        
        #region INotifyPropertyChanged 인터페이스
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers the event is null and nothing is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        private void Connection_EventFired(object sender, EventFiredArgs e)
        {
        }

        #region IDisposable 인터페이스
        public abstract void Dispose();        //abstract
        #endregion
    }
}

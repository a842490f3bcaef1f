/*
 * Gives access to the parent admin tool model and, through it, to the connection, data model,
 * current user, video manager, system settings and configuration. It keeps no state besides the
 * parent and does no work beyond property change notification.
 */
using System;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.HelperClass;

namespace Teldalia.Client.PresentationModel.RecognitionAdminToolModel
{
    public class PmodRecognitionRemotePowerController : IPresentationModel, INotifyPropertyChanged
    {
        #region Properties
        public BRANELORConnection Connection { get { return adminToolModel.Connection; } }
        /// <summary>
        /// These getters return null when the connection or data model is absent. DataModel is also
        /// null when Connection.Data is not a DataModel, because it uses as. Connection and
        /// Configuration still dereference the parent without a check.
        /// </summary>
        public DataModel DataModel { get { if (Connection == null) { return null; } return Connection.Data as DataModel; } }
        public User CurrentUser { get { if (Connection == null) { return null; } return Connection.User; } }
        public VideoManager VideoManager { get { if (Connection == null) { return null; } return Connection.VideoManager as VideoManager; } }
        /// <summary>
        /// SystemSettings goes through DataModel, so it is null whenever either the connection or
        /// its data is missing.
        /// </summary>
        public SystemSettingsManager SystemSettings { get { if (DataModel == null) { return null; } return DataModel.SystemSettings; } }
        public RecognitionAdminToolConfiguration Configuration { get { return adminToolModel.Configuration; } }

        private PmodRecognitionAdminTool adminToolModel = null;
        public PmodRecognitionAdminTool RecognitionAdminToolModel { get { return adminToolModel; } }
        #endregion Properties

        public PmodRecognitionRemotePowerController(PmodRecognitionAdminTool pmod)
        {
            // Only the reference is stored, so each property reflects the parent's current state
            // when read.
            adminToolModel = pmod;
        }

        #region INotifyPropertyChanged Members

        //! Event handler used for property changes
        public event PropertyChangedEventHandler PropertyChanged;

        /*! Method that invokes the PropertyChanged event handle.
		*	\param sender The PMOD sending the event
		*   \param e The EventArgs telling which property has been changed
		*/
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, e);
            }
        }
        #endregion
    }
}

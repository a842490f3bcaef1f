/*
 * Holds the parent admin tool model and exposes its connection, data model, current user, video
 * manager, system settings and configuration. It has no state or behaviour of its own beyond
 * property change notification.
 */
using System;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Client.PresentationModel.RecognitionAdminToolModel
{
    public class PmodRecognitionAdminToolStatistics : IPresentationModel, INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// None of these getters checks for null, so a missing parent, connection or data model
        /// makes them throw.
        /// </summary>
        public BRANELORConnection Connection { get { return adminToolModel.Connection; } }
        public DataModel DataModel { get { return Connection.Data as DataModel; } }
        public User CurrentUser { get { return Connection.User; } }
        public VideoManager VideoManager { get { return Connection.VideoManager as VideoManager; } }
        public SystemSettingsManager SystemSettings { get { return DataModel.SystemSettings; } }
        public RecognitionAdminToolConfiguration Configuration { get { return adminToolModel.Configuration; } }

        private PmodRecognitionAdminTool adminToolModel = null;

        #endregion Properties

        public PmodRecognitionAdminToolStatistics(PmodRecognitionAdminTool pmod)
        {
            // Only the parent reference is stored. Every property reads through it when accessed,
            // so later changes to the parent's connection are seen.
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

/*
 * Builds, once at construction, a list of the devices in the connection's data model whose type is
 * DigitalBoard. It also offers shortcuts to the connection and its managers that return null
 * instead of throwing. Nothing here adds to or removes from the list afterwards, so devices added
 * later appear only in a new instance.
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
    public class PmodRecognitionAdminToolDigitalBoard : IPresentationModel, INotifyPropertyChanged
    {
        #region Properties
        public BRANELORConnection Connection { get { return adminToolModel.Connection; } }
        /// <summary>
        /// These getters return null when the connection or data model is missing. DataModel is
        /// also null when Connection.Data is not a DataModel, since it uses as. Connection itself
        /// still needs a non-null parent.
        /// </summary>
        public DataModel DataModel { get { if (Connection == null) { return null; } return Connection.Data as DataModel; } }
        public User CurrentUser { get { if (Connection == null) { return null; } return Connection.User; } }
        public VideoManager VideoManager { get { if (Connection == null) { return null; } return Connection.VideoManager as VideoManager; } }
        public SystemSettingsManager SystemSettings { get { if (DataModel == null) { return null; } return DataModel.SystemSettings; } }

        private SortedBindingList<DeviceModel> _deviceModels = new SortedBindingList<DeviceModel>();
        public SortedBindingList<DeviceModel> DeviceModels { get { return _deviceModels; } }

        public RecognitionAdminToolConfiguration Configuration { get { return adminToolModel.Configuration; } }
        private PmodRecognitionAdminTool adminToolModel = null;
        #endregion Properties

        public PmodRecognitionAdminToolDigitalBoard(PmodRecognitionAdminTool pmod)
        {
            adminToolModel = pmod;
            // Without a data model the constructor stops here, and DeviceModels stays an empty
            // list rather than null.
            if (DataModel == null)
            {
                return;
            }
            foreach (DeviceModel device in DataModel.GetEntityList<DeviceModel>())
            {
                // Only devices of the DigitalBoard type are kept; every other entity in the list
                // is skipped.
                if (device.DeviceTypeEnum == DeviceTypeEnum.DigitalBoard)
                {
                    _deviceModels.Add(device);
                }
            }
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

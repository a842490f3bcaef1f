/*
 * Edits one user's three problem-notification settings (video loss, device connection lost, SS
 * connection lost), each with an enable flag and a period. Load must run first: it creates a
 * UserSettingsManager for the user and DataModel, builds the three notification objects and fills
 * them from that user's settings. Until then the fields are null, so the property accessors throw.
 * Setters that change a value set hasChanges and raise PropertyChanged. SaveChanges writes all
 * three objects back and CancelChanges reloads them; each clears the flag and then raises its own
 * finished event.
 */
using System;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodProblemNotification : PmodPageBase, IEditableItem   
    {
        #region Event
        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Raises SaveChangesFinished with empty arguments, or does nothing when no handler is
        /// attached.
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
        /// <summary>
        /// These objects hold the live edited values, and the properties write into them directly.
        /// No copy of the loaded values is kept, so CancelChanges restores by reloading through
        /// userSettingManager.
        /// </summary>
        private VideoLossNotification videoLossNotification;
        private DeviceConnectionLostNotification deviceConnectionLostNotification;
        private SSConnectionLostNotification ssConnectionLostNotification;
        private UserSettingsManager userSettingManager;
        /// <summary>
        /// Set by any setter that actually changes a value. Cleared by Load, SaveChanges and
        /// CancelChanges, and exposed as IsUnsavedChanges.
        /// </summary>
        private bool hasChanges = false;

        #region Constructor

        public PmodProblemNotification(PmodConfigManager model)
            : base(model)
        {
        }
  

        #endregion 

        #region Properties

        public bool EnableVideoLoss
        {
            get 
            {
               return videoLossNotification.Enable;
            }
            set
            {
               // Assigning the value already held, for example true when Enable is already true,
               // returns early. It leaves hasChanges untouched and raises no notification, so
               // redisplaying a value does not mark the page as changed.
               if (videoLossNotification.Enable == value)
                   return;
               videoLossNotification.Enable = value;
               hasChanges = true;
               OnPropertyChanged("EnableVideoLoss");
            }
        }

        public int  VideoLossPeriod
        {
            get
            {
                return videoLossNotification.Period;
            }
            set
            {
                // Any int is accepted here, including zero or negative values, and it is stored as
                // is on save.
                if (videoLossNotification.Period == value)
                    return;
                videoLossNotification.Period = value;
                hasChanges = true;
                OnPropertyChanged("VideoLossPeriod");
            }
        }

        public bool EnableDeviceConnectionLost
        {
            get
            {
                return deviceConnectionLostNotification.Enable;
            }
            set
            {
                if (deviceConnectionLostNotification.Enable == value)
                    return;
                deviceConnectionLostNotification.Enable = value;
                hasChanges = true;
                OnPropertyChanged("EnableDeviceConnectionLost");
            }
        }

        public int DeviceConnectionLostPeriod
        {
            get
            {
                return deviceConnectionLostNotification.Period;
            }
            set
            {
                if (deviceConnectionLostNotification.Period == value)
                    return;
                deviceConnectionLostNotification.Period = value;
                hasChanges = true;
                OnPropertyChanged("DeviceConnectionLostPeriod");
            }
        }

        public bool EnableSSConnectionLost
        {
            get
            {
                return ssConnectionLostNotification.Enable;
            }
            set
            {
                if (ssConnectionLostNotification.Enable == value)
                    return;
                ssConnectionLostNotification.Enable = value;
                hasChanges = true;
                OnPropertyChanged("EnableSSConnectionLost");
            }
        }

        public int SSConnectionLostPeriod
        {
            get
            {
                return ssConnectionLostNotification.Period;
            }
            set
            {
                if (ssConnectionLostNotification.Period == value)
                    return;
                ssConnectionLostNotification.Period = value;
                hasChanges = true;
                OnPropertyChanged("SSConnectionLostPeriod");
            }
        }

        /// <summary>
        /// A typed view over the base SelectedEntity. The cast throws if SelectedEntity holds
        /// something other than a User.
        /// </summary>
        public User SelectedUser
        {
            get 
            {
                return  (User)SelectedEntity;
            }
            set
            {
                SelectedEntity = value;
            }
        }

        public bool IsUnsavedChanges
        {
            get { return hasChanges; }
        }
      #endregion
        

        #region Override methods

        /// <summary>
        /// Empty, because all setup needs a user and therefore happens in Load.
        /// </summary>
        protected override void InitPmod()
        {

        }
        #endregion

        #region IEditableItem
        public void SaveChanges()
        {
            // The three objects are saved one after another through the same manager. hasChanges
            // is cleared only after all three calls return, so an exception partway through leaves
            // the page marked as changed.
            userSettingManager.SaveObjectToSettings(videoLossNotification);
            userSettingManager.SaveObjectToSettings(deviceConnectionLostNotification);
            userSettingManager.SaveObjectToSettings(ssConnectionLostNotification);
            hasChanges = false; 
            OnSaveChangesFinished();
        }

        public void CancelChanges()
        {
            userSettingManager.LoadSettingsToObject(videoLossNotification);
            userSettingManager.LoadSettingsToObject(deviceConnectionLostNotification);
            userSettingManager.LoadSettingsToObject(ssConnectionLostNotification);
            hasChanges = false;
            // The reload bypasses the setters, which are what normally raise PropertyChanged, so
            // all six properties are announced here.
            OnPropertyChanged("EnableVideoLoss");
            OnPropertyChanged("VideoLossPeriod");
            OnPropertyChanged("EnableDeviceConnectionLost");
            OnPropertyChanged("DeviceConnectionLostPeriod");
            OnPropertyChanged("EnableSSConnectionLost");
            OnPropertyChanged("SSConnectionLostPeriod");
            OnCancelChangesFinished();
        }



        public void Load(object objEntity)
        {
            // A null or non-User argument throws before any field is touched, so existing state
            // survives a bad call.
            User user = objEntity as User;
            if (user == null)
                throw new Exception("Not selected entity");
            
            hasChanges = false;
            // Replaces the manager and all three objects, which discards any unsaved edits from a
            // previous user. SelectedUser is assigned last, after the objects exist.
            userSettingManager = new UserSettingsManager(user, DataModel);
            videoLossNotification = new VideoLossNotification();
            userSettingManager.LoadSettingsToObject(videoLossNotification);
            
            deviceConnectionLostNotification = new DeviceConnectionLostNotification();
            userSettingManager.LoadSettingsToObject(deviceConnectionLostNotification);

            ssConnectionLostNotification = new SSConnectionLostNotification();
            userSettingManager.LoadSettingsToObject(ssConnectionLostNotification);

            SelectedUser = user;
        }

        /// <summary>
        /// Typed entry point that forwards to Load.
        /// </summary>
        public void LoadData(User user)
        {
            Load(user);
        }

        public bool IsSaveOK()
        {
            // Always true: the periods are not checked before SaveChanges.
            return true;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// The body is empty, so disposing this page runs no cleanup of its own and does not call
        /// the base Dispose.
        /// </summary>
        public override void Dispose()
        {
            
        }
        #endregion
    }
}

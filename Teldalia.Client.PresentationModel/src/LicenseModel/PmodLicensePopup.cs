/*
 * Presentation model behind a license registration popup for one server. Load takes a Server
 * (AddNew first switches on adding mode), copies its system keys, rebuilds the displayed license
 * list and creates a fresh License bound to the first key. The UI then edits that License through
 * SelectedLicense and SelectedSystemKeyItem. IsSaveOK validates the keys and SaveChanges registers
 * the license through the data model. A data-change subscription taken in the constructor and
 * dropped in Dispose signals completion when the added license arrives. GetLicenseCapacities
 * reports usage figures for a license, partly from live session counts.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using License = Teldalia.Common.Entities.License;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Security;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Client;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Client.PresentationModel.Properties;
using System.Windows.Forms;

namespace Teldalia.Client.PresentationModel.LicenseModel
{
    #region PmodLicensePopup

    public class PmodLicensePopup : IPmodLicensePopup
    {
        #region Variables
        /// <summary>
        /// Holds clones of the loaded server's system keys. MakeCustomLicenses filters against this
        /// list, so MakeSystemKeyItems must fill it first.
        /// </summary>
        List<SystemKeyItem> systemKeyItems = new List<SystemKeyItem>();
        /// <summary>
        /// Backing list exposed as Licenses. It is cleared and refilled in place, so bindings to it
        /// keep seeing the same instance.
        /// </summary>
        SortedBindingList<License> customLicenses = new SortedBindingList<License>();
        private BRANELORConnection branelorConnection = null;
        private SystemKeyItem selectedSystemKeyItem = null;       
        private object selectedEntity = null;
        /// <summary>
        /// Set true by AddNew, and nothing in this class sets it back to false. While it is true,
        /// SaveChanges leaves completion to the DataChanged handler, EndNew and CancelNew act, and
        /// IsUnsavedChanges reports true whenever a license is selected.
        /// </summary>
        private bool isAddingNew = false;
        #endregion

        #region Events

        public event EventHandler           SaveChangesFinished ;
        /// <summary>
        /// Raises SaveChangesFinished only when it has subscribers, as the other event raisers here
        /// do.
        /// </summary>
        private void OnSaveChangesFinished()
        {            
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler           CancelChangesFinished ;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event ObjectEventHandler     SelectedObjectChanged;
        protected virtual void OnSelectedObjectChanged(object selectedObject)
        {
            if (SelectedObjectChanged != null)
                SelectedObjectChanged(selectedObject);
        }

        public event MessageRaisedEventHandler MessageRaised;
        protected virtual void OnMessageRaised(List<MessageInformation> msgList)
        {
            if (MessageRaised != null)
                MessageRaised(this, new MessageRaisedEventArgs(msgList));
        }
        protected virtual void OnMessageRaised(MessageInformation msg)
        {
            if (MessageRaised != null)
                MessageRaised(this, new MessageRaisedEventArgs(msg));

        }
        /// <summary>
        /// Builds an error-type MessageInformation with an OK button around the exception and
        /// routes it through OnMessageRaised.
        /// </summary>
        protected virtual void OnErrorMessageRaised(string contents, string title, Exception ex)
        {
            MessageInformation msg = new MessageInformation(MessageType.Error, title, contents, MessageBoxButtons.OK, ex);
            OnMessageRaised(msg);
        }

        public event ValidationErrorHandler ValidationError;
        protected virtual void OnValidationError(List<ValidationError> errors)
        {
            if (ValidationError != null)
                ValidationError(errors);
        }

        // The data has been modified
        public event EventHandler EditableDataChanged;
        protected virtual void OnEditableDataChanged()
        {
            if (EditableDataChanged != null)
                EditableDataChanged(this, EventArgs.Empty);
        } 
        #endregion

        #region Constructors
        /// <summary>
        /// Subscribes to license data changes through InitPmod, so the connection's Data must
        /// already be a DataModel. Otherwise DataModel is null and the subscription throws.
        /// </summary>
        public PmodLicensePopup(BRANELORConnection _branelorConnection)
        {
            this.branelorConnection = _branelorConnection;

            InitPmod();
        }         
        #endregion

        #region Public Properties

        [System.ComponentModel.Browsable(false)]		
        public object SelectedEntity
        {
            get { return this.selectedEntity; }
            // Every assignment, even of the same object, raises SelectedObjectChanged.
            // SelectedLicense writes through here.
            set
            {
                this.selectedEntity = value;
                OnSelectedObjectChanged(selectedEntity);
            }
        }

        public License SelectedLicense
        {
            // Hard cast: reading this while SelectedEntity holds something other than a License
            // throws. A null value passes through.
            get { return (License)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        public SystemKeyItem SelectedSystemKeyItem
        {
            get { return selectedSystemKeyItem; }
            // Setting the same item again does nothing. Otherwise the selected license's SystemKey
            // follows the item, or becomes empty for null, so a license must already be selected.
            // Load assigns the field directly, bypassing this setter and its notification.
            set
            {
                if (selectedSystemKeyItem == value) return;
                selectedSystemKeyItem = value;

                if (selectedSystemKeyItem != null)
                    SelectedLicense.SystemKey = selectedSystemKeyItem.SystemKey;
                else
                    SelectedLicense.SystemKey = string.Empty;

                OnPropertyChanged("SelectedSystemKeyItem");
            }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // Counts as unsaved whenever adding, even with no edits, or when the license
                // reports changes since its last ResetChangeFlags.
                if (SelectedLicense != null)
                {
                    if (isAddingNew || SelectedLicense.HasChanged())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public List<SystemKeyItem> SystemKeyItems    
        {
            get { return systemKeyItems; }
        }

        public SortedBindingList<License> Licenses
        {
            get { return customLicenses; }
        }

        public DataModel DataModel
        {
            // Null when there is no connection or its Data is not a DataModel. The members below
            // dereference it directly.
            get
            {
                if (branelorConnection == null) return null;
                return branelorConnection.Data as DataModel;
            }
        }

        public bool IsAddingNew
        {
            get { return isAddingNew; }
        }

        public BRANELORConnection Connection
        {
            get { return branelorConnection; }
        }
    

        #endregion

        #region Public Methods

        /// <summary>
        ///표시할(화면의 no4_grid) UI Data를 만듦
        /// </summary>
        private void MakeCustomLicenses()
        {
            // Clears the bound list first, so a rebuild replaces the earlier rows instead of
            // appending to them.
            Licenses.Clear();
            // Lists only TRIUMi licenses that are not bundles and whose system key is one of the
            // server's keys. Example: server keys {A, B} and licenses on A and C list only the one
            // on A.
            SortedBindingList<License> licenses = DataModel.GetEntityList<License>().Filter(EntityField.License_LicenseType, LicenseType.TRIUMi);

            licenses = licenses.FilterByMethod(delegate(License license)
            {
                // Assumes every BLK license's capacity implements IPelneliaLicenseCapacity;
                // otherwise the cast throws.
                if (((IPelneliaLicenseCapacity)license.Capacity).IsBundle == true)
                    return false;     // 번들은 체크목록에서 제외

                foreach (SystemKeyItem sysKey in systemKeyItems)
                {
                    if (sysKey.SystemKey == license.SystemKey)
                        return true;
                }
                return false;
            });

            customLicenses.AddRange(licenses);
        }

        /// <summary>
        /// 시스템 생성 키 리스트 
        /// </summary>
        /// <param name="server"></param>
        private void MakeSystemKeyItems(Server server)
        {
            // Drops the selection before refilling, so no item from a previous server stays
            // selected; Load then picks a new one.
            selectedSystemKeyItem = null;
            systemKeyItems.Clear();

            foreach (SystemKeyItem item in server.SystemKeys)
            {
                // Adds what each item's Clone returns, cast with as; a Clone that returns another
                // type would add null.
                systemKeyItems.Add(item.Clone() as SystemKeyItem);
            }
        }

        #endregion

        #region Private Methods
        private void InitPmod()
        {
            // The matching unsubscribe in Dispose builds a new delegate for the same method and
            // target, which removes this one.
            DataModel.GetDataChangeByEntity<License>().DataChanged += new EntityListChangeHandler(PmodLicensePopup_DataChanged);
        }
        
        #endregion

        #region IPmodController Methods
        /// <summary>
        /// Registers the selected license's server ID, system key and license key through the data
        /// model. When not adding, it then clears the typed key, signals completion, resets change
        /// flags and rebuilds the list here. When adding, completion comes later from the
        /// DataChanged handler, once a license with the same key is added. Any failure is logged
        /// and shown as an add-failed error.
        /// </summary>
        public void SaveChanges()
        {
            // 추가만 가능 (업데이트, 삭제 불??
            try
            {
                DataModel.RegisterLicense(SelectedLicense.ServerID, SelectedLicense.SystemKey, SelectedLicense.LicenseKey);
                //뉴 인 경우에는 SaveChangesFinished 호출 처리하지 않음 
                //라이선스 키 수정시 OnSaveChangesFinished() 호출하여 이전 화면상태와 관계없이 바인딩 초기화 
                if (!isAddingNew)
                {
                    // Clearing the key before signalling lets listeners that rebind on
                    // SaveChangesFinished see an empty key. Resetting flags afterwards makes that
                    // cleared state the unchanged baseline.
                    SelectedLicense.LicenseKey = string.Empty;
                    OnSaveChangesFinished();
                    SelectedLicense.ResetChangeFlags();
                    MakeCustomLicenses();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnMessageRaised(new MessageInformation(MessageType.Error, Resources.LicenseRegistration, string.Format(Resources.AddFailedWithError, Resources.License), MessageBoxButtons.OK, ex));
            }
        }

        public void CancelChanges()
        {
            // Signals listeners first, then resets the selected license's change flags. Throws if
            // no license has been loaded.
            OnCancelChangesFinished();
            SelectedLicense.ResetChangeFlags();
        }

        public void Load(object objEntity)
        {
            Server server = objEntity as Server;
            if (server == null)
                throw new Exception("Parameter is invalid for add new entity");

            // Builds an unsaved License tied to the given server and to this data model's store.
            License newEntity = new License();
            newEntity.DataStore = DataModel;
            newEntity.ServerID = server.ID;
            newEntity.Server = server;
            MakeSystemKeyItems(server);         // 기존 라이센스키(서버내 기록) 리스트 생성
            // Must run after MakeSystemKeyItems, because its filter matches against the freshly
            // loaded keys.
            MakeCustomLicenses();

            if (systemKeyItems.Count > 0)
            {
                selectedSystemKeyItem = systemKeyItems[0];
                newEntity.SystemKey = selectedSystemKeyItem.SystemKey;  // 시스템 키는 첫번째 값으로
            }
            else
                selectedSystemKeyItem = null;

            // Resets flags after the defaults are set, so the preset ServerID and SystemKey do not
            // count as user edits. The handler attached next reports later edits through
            // EditableDataChanged.
            newEntity.ResetChangeFlags();
            newEntity.PropertyChanged += new PropertyChangedEventHandler(SelectedLicense_PropertyChanged);

            // Assigned last, so SelectedObjectChanged listeners receive a fully prepared license.
            this.SelectedLicense = newEntity;
        }
        #endregion
        #region IEditableNewItem Members

        public object AddNew(object objParam)
        {
            // Sets the flag before Load, so adding mode is already on when the new license is
            // published.
            isAddingNew = true;
            Load(objParam);
            return SelectedLicense;
        }

        public void EndNew()
        {
            // EndNew and CancelNew act only in adding mode; otherwise they return without effect.
            if (!IsAddingNew) return;
            SaveChanges();
        }

        public void CancelNew()
        {
            if (!IsAddingNew) return;
            CancelChanges();
        }

        #endregion

        #region IPmodController Members

        /// <summary>
        /// Trims both keys in place on the selected license, then collects each failing rule before
        /// raising a single ValidationError event. An empty license key, or one whose length
        /// differs from SecurityLibrary.LicenseKeyLength, skips the remaining checks. Only a key of
        /// correct length with a system key is compared against the current license and checked
        /// with IsValidLicense, and both of those checks may add errors. Throws if either key is
        /// null.
        /// </summary>
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            SelectedLicense.SystemKey = SelectedLicense.SystemKey.Trim();
            if (string.IsNullOrEmpty(SelectedLicense.SystemKey))
            {
                errors.Add(new ValidationError(Resources.MsgTitleSystemKey, Resources.SelectNetworkCard));
            }

            SelectedLicense.LicenseKey = SelectedLicense.LicenseKey.Trim();
            if (string.IsNullOrEmpty(SelectedLicense.LicenseKey))
            {
                errors.Add(new ValidationError(Resources.MsgTitleLicenseKey, Resources.EnterLicenseKey));
            }
            else if (SelectedLicense.LicenseKey.Length != SecurityLibrary.LicenseKeyLength)
            {
                errors.Add(new ValidationError(Resources.MsgTitleLicenseKey, Resources.InvalidLicenseKey));
            }
            // 라이센스 검증 ... 
            else if (!string.IsNullOrEmpty(SelectedLicense.SystemKey))
            {
                // already exist in system..
                if (DataModel.LicenseManager.HaveLicense && DataModel.LicenseManager.CurrentLicense.LicenseKey == SelectedLicense.LicenseKey)
                {
                    errors.Add(new ValidationError(Resources.MsgTitleLicenseKey, Resources.AlreadyRegisteredLicense));    // 이미 등록된 라이센

                }
                if (!SecurityLibrary.IsValidLicense(SelectedLicense.SystemKey, SelectedLicense.LicenseKey))
                {
                    errors.Add(new ValidationError(Resources.MsgTitleLicenseKey, Resources.InvalidLicenseKey));  // 유효하지 않은 라이센스키 
                }
            }

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Drops the subscription taken in the constructor. Until this runs, the data model's
        /// handler keeps this instance reachable.
        /// </summary>
        public void Dispose()
        {
            DataModel.GetDataChangeByEntity<License>().DataChanged -= new EntityListChangeHandler(this.PmodLicensePopup_DataChanged);
        }
        #endregion

        /// <summary>
        /// host별로 인스턴스 개수를 구해서 리턴
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int> GetSessions()
        {
            // Each key is the ToString of a session's client application type or server type. A
            // session of neither kind reuses the key of the previous session, or the empty key if
            // it comes first. Example: two AdminTool clients and one server session of type X give
            // {AdminTool: 2, X: 1}.
            Dictionary<string, int> results = new Dictionary<string, int>();

            string appType = string.Empty;
            foreach (Session session in Connection.GetSessions())
            {
                if (session is ClientSession)
                {
                    appType = (((ClientSession)session).ClientApplicationType).ToString();
                }
                else if (session is ServerSession)
                {
                    appType = (((ServerSession)session).Server.ServerType).ToString();
                }


                if (results.ContainsKey(appType) == true)
                {
                    results[appType]++;
                }
                else
                {
                    results[appType] = 1;
                }
            }
            return results;
        }

        public List<LicenseCapacity> GetLicenseCapacities(License license)
        {
            IPelneliaLicenseCapacity licenseCapacity = license.Capacity as IPelneliaLicenseCapacity;

            // A capacity without IPelneliaLicenseCapacity yields an empty list, not null.
            if (licenseCapacity == null) return new List<LicenseCapacity>();

            // 라이선스 사용 정보 설정
            LicenseCapacity t = new LicenseCapacity(licenseCapacity);

            // Each kind casts Capacity to its concrete class with as and then dereferences it, so
            // a capacity whose class does not match its Kind throws. Used fields a case does not
            // set keep whatever LicenseCapacity's constructor gave them, and unlisted kinds get no
            // usage figures.
            switch (licenseCapacity.Kind)
            {
                case LicenseKinds.Core:
                case LicenseKinds.RASS:
                    GeneralLicenseCapacity generalLicense = license.Capacity as GeneralLicenseCapacity;
                    t.UsedBBField = generalLicense.GetAssignedServerCount();
                    t.UsedCCCCField = generalLicense.GetAssignedCameraCount();

                    // Core and RASS count AdminTool client sessions across the connection, or zero
                    // when there are none.
                    Dictionary<string, int> dicSessions = GetSessions();
                    t.UsedDDField = dicSessions.ContainsKey(ClientApplicationType.AdminTool.ToString()) ? dicSessions[ClientApplicationType.AdminTool.ToString()] : 0;
                    break;
                case LicenseKinds.DRASS:
                    NVRALicenseCapacity nVRALicense = license.Capacity as NVRALicenseCapacity;
                    t.UsedCCCCField = nVRALicense.GetAssignedCameraCount();
                    break;
                case LicenseKinds.Failover:
                    FailoverLicenseCapacity failoverLicense = license.Capacity as FailoverLicenseCapacity;

                    t.UsedBBField = failoverLicense.GetAssignedServerCount();
                    t.UsedCCCCField = failoverLicense.GetAssignedCameraCount();
                    break;
                case LicenseKinds.GIS:
                    GISLicenseCapacity gISLicense = license.Capacity as GISLicenseCapacity;
                    Dictionary<string, int> dicSessionsGIS = GetSessions();
                    // GIS server usage adds live Gis client sessions to the assigned servers.
                    // Example: 3 Gis clients and 2 assigned servers give 5.
                    t.UsedBBField = (dicSessionsGIS.ContainsKey(ClientApplicationType.Gis.ToString()) ? dicSessionsGIS[ClientApplicationType.Gis.ToString()] : 0) + gISLicense.GetAssignedServerCount();
                    t.UsedCCCCField = gISLicense.GetAssignedCameraCount();
                    break;
                case LicenseKinds.IMS:
                    IMSLicenseCapacity iMSLicense = license.Capacity as IMSLicenseCapacity;
                    t.UsedBBField = iMSLicense.GetAssignedServerCount();
                    t.UsedCCCCField = iMSLicense.GetAssignedHealthCheckCount();
                    t.UsedDDField = iMSLicense.GetAssignedMobileCount();
                    t.UsedEEEEField = iMSLicense.GetAssignedRtspCount();
                    break;
                case LicenseKinds.LPR:
                    LPRLicenseCapacity lPRLicense = license.Capacity as LPRLicenseCapacity;
                    t.UsedBBField = lPRLicense.GetAssignedServerCount();
                    t.UsedCCCCField = lPRLicense.GetAssignedCameraCount();
                    break;
                case LicenseKinds.Recognition:
                    RecognitionLicenseCapacity recognitionLicense = license.Capacity as RecognitionLicenseCapacity;
                    t.UsedCCCCField = recognitionLicense.GetAssignedSemiAutoCameraCount();
                    t.UsedDDField = recognitionLicense.GetAssignedAutoCameraCount();
                    break;

                default:
                    break;
            }

            // Past the early return, the result always holds exactly one item.
            return new List<LicenseCapacity>{t};
        }


        #region EventHandlers

        /// <summary>
        /// Forwards any property edit on a loaded license as EditableDataChanged.
        /// </summary>
        private void SelectedLicense_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        private void PmodLicensePopup_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            // Acts only in adding mode with a license selected, and only for additions that carry
            // at least one entity.
            if (SelectedLicense == null || isAddingNew == false) return;

            if (e.DataChangeType != TypeOfDataChange.DataAdded || e.ChangedEntities.Count <= 0) return;

            foreach (TeldaliaBase item in e.ChangedEntities)
            {
                // Matches on license key alone. An added entity that is not a License makes the
                // cast yield null, and the key read then throws. The break means only the first
                // match signals.
                License license = item as License;
                if (license.LicenseKey == SelectedLicense.LicenseKey)
                {
                    // PostManagementForm 의 SaveChangesFinished 이벤트 핸들러 호출
                    OnSaveChangesFinished();
                    SelectedLicense.ResetChangeFlags();
                    break;
                }
            }
        }
        #endregion
    }
    #endregion  
}

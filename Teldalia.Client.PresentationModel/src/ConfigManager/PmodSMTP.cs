/*
 * Edit model for the single SMTP settings object kept in the system settings. LoadData creates an
 * instance from SystemSettings, and Load makes it the only item in smtpInfos and the selected
 * entity. Changes to that list raise EditableDataChanged only while the object reports unsaved
 * changes. SaveChanges writes the object back to the settings and clears its change state.
 * CancelChanges discards pending settings and reloads the object from them.
 */
using System;
using System.ComponentModel;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;

using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.ConfigManager;
#pragma warning disable 219
namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodSMTP : PmodPageBase, IEditableItem
    {
        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
                
        /// <summary>
        /// Holds at most the one SmtpInfo placed by MakeSmtpInfos, so views can bind to it as a
        /// list.
        /// </summary>
        SortedBindingList<SmtpInfo> smtpInfos = new SortedBindingList<SmtpInfo>();

        public PmodSMTP(PmodConfigManager model) : base(model)
        {
        }
        

        public SmtpInfo SelectedSmtpInfo
        {
            get { return (SmtpInfo)this.SelectedEntity; }
            set { this.SelectedEntity = value; }
        }

        public int SelectedSmtpInfoIndex
        {
            // Returns 0 after a Load and -1 if the selected object is not in the list.
            get { return this.smtpInfos.IndexOf(SelectedSmtpInfo); }
        }

        /// <summary>
        /// SMTP 정보 목록
        /// </summary>
        public SortedBindingList<SmtpInfo> SmtpInfos
        {
            get { return smtpInfos; }
        }

        
        /// <summary>
        /// 편집내용 저장 완료 이벤트
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (this.SaveChangesFinished != null)
                SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished != null)
                CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// 편집데이터 유효성
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (SelectedSmtpInfo != null && SelectedSmtpInfo.HasChanged())
                    return true;

                return false;
            }
        }


        #region System Setting
        /// <summary>
        /// 시스템 규격 관리자를 가져옴
        /// </summary>
        public SystemSettingsManager SystemSettings
        {
            get { return this.DataModel.SystemSettings; }
        }
        #endregion


        /// <summary>
        /// PmodConfigPage가 생성된 후 호출
        /// </summary>
        protected override void InitPmod()
        {
        }

        /// <summary>
        /// SMTP 정보를 변경
        /// </summary>
        /// <param name="smtpInfo"></param>
        private void MakeSmtpInfos(SmtpInfo smtpInfo)
        {
            smtpInfos.EnableChangeNotification(false);
            smtpInfos.EnableListChangeTracking(false);

            //BindingList를 clear하면 발생하는 이벤트 처리 정지
            smtpInfos.ListChanged -= new ListChangedEventHandler(smtpInfos_ListChanged);

            // Notifications, change tracking and the ListChanged handler are all off here, so
            // clearing and refilling the list does not report an edit.
            smtpInfos.Clear();
            smtpInfos.Add(smtpInfo);

            smtpInfos.EnableChangeNotification(true);
            smtpInfos.EnableListChangeTracking(true);
            // The handler was removed before being added again, so repeated loads never stack
            // subscriptions.
            smtpInfos.ListChanged += new ListChangedEventHandler(smtpInfos_ListChanged);
        }

        #region IEditableItem
        public void SaveChanges()
        {
            // The flags are reset only after the settings are written, so IsUnsavedChanges turns
            // false and the next list change does not report an edit.
            SystemSettings.SaveObjectToSettings(SelectedSmtpInfo);
            SelectedSmtpInfo.ResetChangeFlags();
            smtpInfos.ClearChangeTrackingLists();
            OnSaveChangesFinished();
        }

        public void CancelChanges()
        {
            // Pending settings changes are discarded first, then the object is refilled from the
            // settings, so the edited object matches the stored values.
            SystemSettings.CancelChanges();
            SystemSettings.LoadSettingsToObject(SelectedSmtpInfo);
            smtpInfos.ClearChangeTrackingLists();
            OnCancelChangesFinished();
        }
        #endregion

        #region IEditableItems
        public void Load(object objEntity)
        {
            SmtpInfo SmtpEntity = objEntity as SmtpInfo;

            this.isAddingNew = false;

            // The list is rebuilt before the entity is selected, so SelectedSmtpInfoIndex is 0
            // once Load returns.
            MakeSmtpInfos(SmtpEntity);

            SelectedSmtpInfo = SmtpEntity;
            
        }

        public void LoadData()
        {
            // Each call creates a fresh instance from the settings, replacing any object loaded
            // earlier.
            Load(SystemSettings.CreateSettingInstance<SmtpInfo>());
        }

        #endregion
        /// <summary>
        /// 저장 전 유효성 검사
        /// </summary>
        public bool IsSaveOK()
        {
            
            // No validation is done, so any SMTP values can be saved.
            return true;
        }
        /// <summary>
        /// 일반적인 Pmod를 해제를 위한 메서드. IEditableItem 구현
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// smtpInfos의 Listchanged이벤트가 발생했을 때 처리부
        /// 변경사항이 있으면 EditableData 변경 이벤트를 발생시킨다.
        /// </summary>
        private void smtpInfos_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Edits that leave the object unchanged raise nothing, so the page is not marked
            // dirty.
            if (IsUnsavedChanges == false)
                return;

            OnEditableDataChanged();
        }
    }
}
#pragma warning restore 219

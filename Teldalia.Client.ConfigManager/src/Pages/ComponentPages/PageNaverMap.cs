/*
 * Edits one map entity inside the config manager and keeps a hosted web map in step with it. A
 * public LoadData or LoadNewData call creates the PmodNaverMap presentation model the first time,
 * hooks its events and the map controller's events, and then loads or adds the map. The map is
 * moved to its centre only later, when the controller raises MapCompleted. Model events rebuild
 * the one-item binding list, toggle the Apply and Cancel buttons, and finish a save or cancel; in
 * add mode they close the hosting popup and dispose the page. Marker add, remove and click events
 * from the controller are forwarded to the model, and Dispose detaches every handler through
 * Uninitialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Controls.Maps.GISWebMap;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Common.Client;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// 네이버 맵을 컨트롤하는 페이지.
    /// </summary>
    public partial class PageNaverMap : ConfigPageBase, IConfigPage
    {
        #region [Fields]

        /// <summary>
        /// Backing field for PresentationModel; it stays null until the first LoadData or
        /// LoadNewData call, and that null check is what makes Initialize run only once per page.
        /// </summary>
        private Client.PresentationModel.ConfigManager.PmodNaverMap pmodNaverMap;
        /// <summary>
        /// Undefined means no node type has been taken yet; LoadNewData sets it directly, otherwise
        /// LoadMap copies SelectedNodeType from the model on the first load.
        /// </summary>
        private TeldaliaNodeType CurrentNodeType = TeldaliaNodeType.Undefined;

        /// <summary>
        /// 새로운 Map 로드인지에 대한 체크.
        /// </summary>
        bool isNewLoadMap = false;

        /// <summary>
        /// 로드 시 이동할 센터 좌표.
        /// </summary>
        private double loadCenterLat, loadCenterLon;

        #endregion


        #region [생성자]

        /// <summary>
        /// 생성자
        /// </summary>
        public PageNaverMap()
        {
            // Only builds the controls and bindings; the presentation model does not exist yet, so
            // nothing here reads map data.
            InitializeComponent();
        }

        #endregion


        #region [Properties]

        /// <summary>
        /// 프리젠테이션 모델
        /// </summary>
        protected PmodNaverMap PresentationModel
        {
            get { return pmodNaverMap; }
            set { pmodNaverMap = value; }
        }

        #endregion
        

        #region [유효성 체크 - ApplyCheck]

        /// <summary>
        /// Shows its own message box before returning false, so reading it has a visible side
        /// effect; Apply reads it once per click.
        /// </summary>
        private bool ApplyCheck
        {
            get
            {
                // Only a truly empty string fails; a name of spaces passes this check.
                if (txtMapName.Text == string.Empty)
                {
                    CustomMessageBox.Show(Resources.Map_YahooMapNameCheck);
                    return false;
                }
                // Duplicate names are checked only while adding a new map; renaming an existing
                // map is not checked here.
                if (PresentationModel.IsAddingNew)
                {
                    // Linear scan over every map in the data model; for example, adding "Seoul"
                    // while a map named "Seoul" exists shows the warning, while "seoul" passes,
                    // because string == is an ordinal, case-sensitive comparison.
                    foreach (Teldalia.Common.Entities.Map item in PresentationModel.DataModel.Maps)
                    {
                        if (item.MapName == txtMapName.Text)
                        {
                            CustomMessageBox.Show(Resources.DuplicateNameExists,
                                                   Resources.CaptionNotification,
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                // Reached when the name is non-empty and, in add mode, unique.
                return true;
            }
        }

        #endregion
        

        #region [페이지 초기화 Initialize] - 프리젠테이션 모델 생성, Init PageBase I/F

        /// <summary>
        /// 프리젠테이션 모델을 생성하고 이벤트를 연결한다.
        /// </summary>
        /// <param name="model"></param>
        private void Initialize(PmodConfigManager model)
        {
            // #1. 프리젠테이션 모델 생성
            PresentationModel = new PmodNaverMap(model);

            // #2. 이벤트 핸들러 추가
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            // Model events drive the binding refresh, the button states and the post-save and
            // post-cancel cleanup; each one must also be removed in Uninitialize, or the disposed
            // page would keep receiving them.
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);

            // #4. Binding Source 추가
            AddBindingSourceInstance<Teldalia.Common.Entities.Map>(this.mapBindingSource);

            // #5. Init Control
            naverMapController1.LoadData(model.Connection, GISCommonUtility.MapMode.ConfigManager, GISClientMapType.NaverMap);

            //Event
            naverMapController1.MarkerClickEvent += new EventHandler(naverMapController1_MarkerClickEvent);
            // Marker edits made on the map flow into the model through these handlers;
            // MapCompleted is where the stored centre is finally applied, and MapMouseUp refreshes
            // the coordinate labels after a drag.
            naverMapController1.AddedMarkerEvent += new EventHandler(naverMapController1_AddedMarkerEvent);
            naverMapController1.RemoveMarkerEvent += new EventHandler(naverMapController1_RemoveMarkerEvent);
            naverMapController1.MapCompleted += new EventHandler(naverMapController1_MapCompleted);
            naverMapController1.MapMouseUp += new EventHandler(naverMapController1_MapMouseUp);
        }

        #endregion


        #region [페이지 초기화 -  Init Data Binding]

        /// <summary>
        /// [DateBindingSource 초기화] DateBindingSource와 PresentationModel을 Binding한다.
        /// </summary>
        private void InitDataBindingSource()
        {
            // A fresh single-item list is built on every selection change, so the designer
            // bindings for MapName, MapDescription and CenterLatLon always point at the model's
            // current SelectedMap.
            BindingList<Teldalia.Common.Entities.Map> list = new BindingList<Teldalia.Common.Entities.Map>();
            list.Add(this.PresentationModel.SelectedMap);
            SafeSetBindingListToBindingSource(this.mapBindingSource, list);
        }
        #endregion


        #region [페이지 종료 UnInitialize] - MapControl, PresentationModel Event Remove, Binding Source 제거
        /// <summary>
        /// Mirrors Initialize in reverse and is reached from Dispose through
        /// BeforeDisposeComponents.
        /// </summary>
        private void Uninitialize()
        {
            #region [Dispose PresentationModel]
            if (this.PresentationModel != null)
            {
                // remove event handlers
                this.PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                this.PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                this.PresentationModel.ValidationError -= PresentationModel_ValidationError;
                this.PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                this.PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method are the same.
                this.PresentationModel.MessageRaised -= new Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                // dispose model
                this.PresentationModel.Dispose();
            }
            #endregion

            #region [Dispose Map Control]
            // Detaches the same five controller handlers that Initialize attached.
            if (naverMapController1 != null) {

                naverMapController1.MarkerClickEvent -= new EventHandler(naverMapController1_MarkerClickEvent);
                naverMapController1.AddedMarkerEvent -= new EventHandler(naverMapController1_AddedMarkerEvent);
                naverMapController1.RemoveMarkerEvent -= new EventHandler(naverMapController1_RemoveMarkerEvent);
                naverMapController1.MapCompleted -= new EventHandler(naverMapController1_MapCompleted);
                naverMapController1.MapMouseUp -= new EventHandler(naverMapController1_MapMouseUp);
            }
            #endregion
            // Drops the Map binding-source registration that Initialize added.
            RemoveBindingSourceInstance<Teldalia.Common.Entities.Map>();
        }
        #endregion
        

        #region [페이지 버튼 활성화 체크 - 적용 / 취소]

        /// <summary>
        /// 적용 / 취소 할 버튼을 활성화 시킬때.
        /// </summary>
        /// <param name="enableApply"></param>
        /// <param name="enableCancel"></param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // When called from a thread other than the one that created the page, the call is
            // re-sent through Invoke, which blocks until the UI thread has applied the button
            // states.
            if (this.InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {                
                // Apply and Cancel are switched independently, although every caller in this page
                // passes the same value for both.
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        #endregion


        #region [인터페이스 IConfigPage 구현 - 데이터 저장, 취소]

        /// <summary>
        /// Save 버튼 클릭 이벤트
        /// </summary>
        private void SaveChanges()
        {
            // A new map is finished with EndNew and an existing one is saved; the page reacts to
            // completion in the SaveChangesFinished handler, not here.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
                return;
            }
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancel 버튼 클릭 이벤트
        /// </summary>
        private void CancelChanges()
        {
            // Mirrors SaveChanges: CancelNew discards an unsaved new map, and CancelChanges
            // reverts an existing one.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
                return;
            }
            PresentationModel.CancelChanges();
        }

        #endregion

        /// <summary>
        /// 페이지의 보일려는 컨트롤을 보이도록한다.
        /// </summary>
        private void   EnableControlInit()
        {
            // Called after each load, cancel and map completion, so these coordinate labels are
            // shown again whatever state they were left in.
            this.labelControl12.Show();
            this.labelControl9.Show();
            this.lblLatitude.Show();
            this.lblLongitude.Show();
        }

        /// <summary>
        /// Map Load 함수.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="map"></param>
        /// <param name="centerLat"></param>
        /// <param name="centerLon"></param>
        private void LoadData(PmodConfigManager model, 
                              Teldalia.Common.Entities.Map map, 
                              double centerLat, double centerLon)
        {
            // The centre is only stored here; the map is actually moved later in MapCompleted,
            // once the controller has finished loading.
            loadCenterLat = centerLat;
            loadCenterLon = centerLon;
            // The first call on a page creates the model and hooks all events; later calls reuse
            // them.
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }
            
            // Reference comparison: a different Map instance reloads even if it holds the same
            // data, and isNewLoadMap tells MapCompleted whether to run LoadMap or only refresh
            // markers and move.
            if ((PresentationModel.SelectedMap == null) ||  (PresentationModel.SelectedMap != map))
            {
                isNewLoadMap = true;
                // 새로 Map 불러오기
                PresentationModel.LoadData(map);
            }
            else{
                // Same map object as before, so MapCompleted only reloads markers and moves to the
                // new centre.
                isNewLoadMap = false;
            }
        }

        /// <summary>
        /// Map을 로드한다. (Map의 센터 기준)
        /// </summary>
        /// <param name="model"></param>
        /// <param name="map"></param>
        public void LoadData(PmodConfigManager model, Teldalia.Common.Entities.Map map)
        {
            // Both public overloads pass a centre, which the private LoadData stores; the map is
            // positioned there in MapCompleted.
            LoadData(model, map, map.CenterLat, map.CenterLong);
        }

        /// <summary>
        /// Map을 로드한다. (Marker 위치 기준)
        /// </summary>
        /// <param name="model"></param>
        /// <param name="map"></param>
        /// <param name="marker"></param>
        public void LoadData(PmodConfigManager model, Teldalia.Common.Entities.Map map, Teldalia.Common.Entities.Marker marker)
        {
            // Centres on the marker instead of the map centre; a marker at latitude 37.5 and
            // longitude 127.0 makes MapCompleted move to that point.
            LoadData(model, map, marker.Latitude, marker.Longitude);
        }

        /// <summary>
        /// 새로운 Map을 추가하기 위한 로드.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="nodeType"></param>
        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType)
        {
            // Set before anything else so that LoadMap's Undefined check does not later overwrite
            // it with the model's node type.
            CurrentNodeType = nodeType;
            EnableControlInit();
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }
            // Puts the model in add mode for this node type; IsAddingNew then changes how save,
            // cancel, validation and the finished events behave.
            PresentationModel.AddNew(nodeType);
            // A new map starts out unsaved, so both buttons are enabled at once.
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Map의 정보를 로드한다.
        /// </summary>
        private void   LoadMap(double centerLat, double centerLon)
        {
            //맵이 처음 로딩시 실행
            if (this.CurrentNodeType.Equals(TeldaliaNodeType.Undefined))
            {
                // Only on the first load, when no node type has been set yet.
                CurrentNodeType = this.PresentationModel.SelectedNodeType;
                EnableControlInit();
            }
            
            Teldalia.Common.Entities.Map map = this.PresentationModel.SelectedMap;
            
            //Map -> Marker Load
            naverMapController1.LoadMarkers(this.PresentationModel.Markers);

            //이동하는 부분
            naverMapController1.MoveToPoint(centerLat, centerLon);
        }

        /// <summary>
        /// 버튼이나 이벤트가 발생할 때 Map의 정보를 Update하기 위한 함수.
        /// </summary>
        private void UpdateMapInformation()
        {
            // Index 0 is used as latitude and index 1 as longitude throughout this page.
            List<double> centerPoint = naverMapController1.CenterPoint;

            // "F4" keeps four decimals, so 37.566535 is shown as "37.5665".
            this.lblLatitude.Text  = centerPoint[0].ToString("F4");
            this.lblLongitude.Text = centerPoint[1].ToString("F4");
            this.lblZoom.Text = naverMapController1.MapZoomLevel.ToString();
            // The controller's current zoom is pushed into the model on every call, including
            // after each mouse-up.
            this.PresentationModel.SetZoomLevel(naverMapController1.MapZoomLevel);
        }

        #region [마커 조작 -Marker Click ~ Marker Remove Event]

        /// <summary>
        /// 맵의 마커를 클릭하는 경우에 실행되는 함수.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void naverMapController1_MarkerClickEvent(object sender, EventArgs e)
        {
                // The controller passes the clicked Marker as the sender rather than in the event
                // arguments.
                Teldalia.Common.Entities.Marker markerInfo = sender as Teldalia.Common.Entities.Marker;
                if (markerInfo.DataStore == null)
                {
                    // Lazily attaches the page's data model to markers that do not have one yet.
                    markerInfo.DataStore = this.PresentationModel.DataModel;
                }

                // Only markers with a device open a live-play window; it is modeless and topmost,
                // so each click opens another window.
                if (markerInfo.Device != null) {

                    PopUpLivePlay popUpTemp = new PopUpLivePlay(this.PresentationModel.Connection, markerInfo.Device);
                    popUpTemp.TopMost = true;
                    popUpTemp.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    popUpTemp.Show();
                }
        }

         /// <summary>
         /// 맵에 마커를 추가하는 경우 Marker 정보를 수정하는 이벤트.
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        void naverMapController1_AddedMarkerEvent(object sender, EventArgs e) {
            // The controller passes the new marker as the sender; the model records it as part of
            // the map.
            this.PresentationModel.AddMarker(sender as Teldalia.Common.Entities.Marker);
        }

        /// <summary>
        /// 맵의 마커를 제거하는 경우에 실행되는 이벤트.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void naverMapController1_RemoveMarkerEvent(object sender, EventArgs e)
        {
            // Forwards the removed marker to the model in the same way as additions.
            this.PresentationModel.DeleteMarker(sender as Teldalia.Common.Entities.Marker);
        } 
        #endregion

        #region [PresentationModel Event Handler]

        /// <summary>
        /// Browser Event, PresentationModel Event Selected(트리에서 노드가 선택되었을 때)
        /// </summary>
        /// <param name="selObj"></param>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            // Node 다시 보여주고
            InitDataBindingSource();

            // An existing map starts with nothing to save, so both buttons are disabled until an
            // edit raises EditableDataChanged.
            if (!(this.PresentationModel.IsAddingNew))
            {
                this.ChangeButtonStatus(false, false);
            }
            else
            {
                // In add mode the buttons stay enabled after the rebinding.
                this.ChangeButtonStatus(true, true);
            }
        }


        /// <summary>
        /// 이벤트, 변경된 데이터가 발생했을 때 저장, 취소 버튼 활성화.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
                // Any edit reported by the model enables both buttons, and they stay enabled until
                // a save or cancel finishes.
                ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Save event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Re-enters itself on the UI thread, because the handler touches controls and binding
            // sources.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                // Labels and zoom are refreshed first, then pending binding edits are committed
                // and the bindings are reset to show the saved values.
                this.UpdateMapInformation();
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                // In add mode the hosting popup receives OK and the new map as DialogValue, then
                // the page disposes itself; the return keeps code from touching the disposed
                // controls.
                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm popup = FindForm() as IPopupForm;
                    if (popup != null)
                    {
                        popup.DialogResult = DialogResult.OK;
                        popup.DialogValue = PresentationModel.SelectedMap;
                    }
                    Dispose();
                    return;
                }
                // An existing map stays open with nothing pending, so both buttons are disabled.
                this.ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Cancel event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // Same structure as the save handler, but binding edits are cancelled instead of
            // committed, and a popup gets Cancel with no DialogValue.
            IPopupForm popup;
            
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            { 
                this.UpdateMapInformation();
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();
                // A cancelled new map closes the popup and disposes the page instead of redrawing
                // the map.
                if (PresentationModel.IsAddingNew)
                {
                    popup = FindForm() as IPopupForm;
                    if (popup != null)
                    {
                        popup.DialogResult = DialogResult.Cancel;
                    }
                    Dispose();
                    return;
                }
                // For an existing map the view is rebuilt from the model: markers are reloaded and
                // the map moves to the map's saved centre, not to loadCenterLat and loadCenterLon.
                ChangeButtonStatus(false, false);
                EnableControlInit();

                //Map -> Marker Load
                naverMapController1.LoadMarkers(this.PresentationModel.Markers);

                //이동하는 부분
                naverMapController1.MoveToPoint(this.PresentationModel.SelectedMap.CenterLat, this.PresentationModel.SelectedMap.CenterLong);

                //마커 모두 보이게 하는 옵션.
                this.checkVisibleMarkerInfo.Checked = true;
            }
        }

        /// <summary>
        /// Message 발생
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown; any others are ignored.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// 맵이 완성된 경우에 맵로드 이벤트.
        /// 맵내부에서 에러가 발생할 경우 자동으로 일어나지 않으므로 설정값을 변경하고 수동로드가 되도록 설정되었음.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void naverMapController1_MapCompleted(object sender, EventArgs e)
        {
            //GPS 정보 표시
            UpdateMapInformation();

            #region [Load or re-Load]
            List<double> centerPoint = naverMapController1.CenterPoint;
            //초기페이지는 아무것도 없는 곳이므로.. 이벤트가 실행되지 않는다.
            //DB에 입력된 Map정보를 불러와 연결되었으나 맵의 센터가 없으므로 초기로드해준다.
            if (isNewLoadMap)
            {
                // A newly loaded map goes through LoadMap, which also sets the node type on the
                // first load, then loads markers and moves to the stored centre.
                this.LoadMap(loadCenterLat, loadCenterLon);
            }
            //완성된 맵에서 사용하는 Move
            else
            {
                // Same map as before: the labels are shown again, markers are reloaded and the map
                // moves to the stored centre, which may be a marker position given through the
                // marker overload.
                EnableControlInit();
                naverMapController1.LoadMarkers(this.PresentationModel.Markers);
                naverMapController1.MoveToPoint(loadCenterLat, loadCenterLon);
            }
            #endregion
        }

        /// <summary>
        /// 맵에서 마우스를 누르고 움직인 후 업데이트 해야함으로 센터가 변경되었으므로 수정사항에 대한 이벤트.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void naverMapController1_MapMouseUp(object sender, EventArgs e)
        {
            // A drag changes the centre, so the labels and the model's zoom are refreshed after
            // mouse-up.
            UpdateMapInformation();
        }


        /// <summary>
        /// 완성된 맵으로부터 센터를 이동할 때 또는 PresentationModel을 활용할 경우.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditLatLon_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The edit box is read-only, so pressing its glyph button is the only way this page
            // changes CenterLatLon: the map's current view centre is copied into the model.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                List<double> centerPoint = naverMapController1.CenterPoint;
                this.PresentationModel.SetCenterLatLon(centerPoint[0], centerPoint[1]);
            }
        }


        /// <summary>
        /// Only the first validation error is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                                   Resources.MsgTitleInformation,
                                   MessageBoxButtons.OK, 
                                   MessageBoxIcon.Information);
        }


        /// <summary>
        /// Runs when focus leaves the page and decides whether pending edits are saved, discarded
        /// or block the move.
        /// </summary>
        private void PageNaverMap_Validating(object sender, CancelEventArgs e)
        {
            // No model means nothing was ever loaded, so there is nothing to check.
            if (this.PresentationModel == null)
            {
                return;
            }
            if (!PresentationModel.IsUnsavedChanges)
            {
                return;
            }
            CustomDialogResult result = CustomDialogResult.No;
            // A new map is never prompted for: result stays No, so leaving the page discards it
            // through CancelNew.
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            switch (result)
            {
                case CustomDialogResult.Yes:
                    // Unlike the Apply button, this path does not run ApplyCheck; only the model's
                    // IsSaveOK can stop the save, and when it fails focus stays on the page.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    // The user chose to stay, so focus remains on the page with the edits kept.
                    e.Cancel = true;
                    break;

            }
        } 
        #endregion
        

        #region [BaseConfigPage 오버라이딩 - BeforeDisposeComponents]

        /// <summary>
        /// 리소스를 해제한다.
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Records the disposing flag on the base page, then detaches model and map handlers
            // before any controls are disposed.
            ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        #region [Page Button 클릭시 Event - 적용, 취소]

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
           // Apply runs ApplyCheck first, then the model's IsSaveOK; if either fails the edits
           // stay in place and the buttons are unchanged.
           switch (e.ClickedButtonType)
            {
                case PageButton.Apply:                    
                        if (!ApplyCheck)
                            return;
                    if (!PresentationModel.IsSaveOK())
                        return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    // Cancel needs no checks and goes straight to CancelChanges.
                    CancelChanges();
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void checkVisibleMarkerInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Sends 1 when checked and 0 when unchecked, together with each marker's display text,
            // one call per marker; the cancel handler's forced re-check also lands here.
            foreach (Teldalia.Common.Entities.Marker marker in this.PresentationModel.Markers)
            {
                //있는 그대로 출력한다. 명칭만.
                naverMapController1.VisibleMarkerInfo((checkVisibleMarkerInfo.Checked == true) ? 1 : 0, marker.DisplayText);
            }
        }

        /// <summary>
        /// Also reached when the save or cancel handler disposes the page in add mode.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs first so the handlers are removed while the controls and the model still exist,
            // before components and the base class are disposed.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

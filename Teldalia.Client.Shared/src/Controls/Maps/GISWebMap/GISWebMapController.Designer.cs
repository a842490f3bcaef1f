using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Emgu.CV;

using Teldalia.Common;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap
{
    public partial class GISWebMapController : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param Name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GISWebMapController));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddFacility = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveFacility = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveAllMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximitySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoProximitySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.miAllAutoProximitySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllProximityCamerasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoRadarSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowProximitySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowProximityOn = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowProximityOff = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityVisibleType = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityAllCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityNormalCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityRecognitionCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityTrackingCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityWasteCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityChildrenCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityFireCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityForestFireCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityLoadCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityParkCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityMultiPurposeCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuShowItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miShowVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowProximityCameras = new System.Windows.Forms.ToolStripMenuItem();
            this.miSharedVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowCameraRange = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.miAssignSmartPolice = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendSmartPolice = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDoubleClickAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.distanceSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDaumLoadView = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuRightClickAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miShowFacilityProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.administrativeDistrictsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowAdministrativeDistricts = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHideAdministrativeDistricts = new System.Windows.Forms.ToolStripMenuItem();
            this.miAllSendSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu.SuspendLayout();
            this.contextMenuShowItem.SuspendLayout();
            this.contextMenuDoubleClickAction.SuspendLayout();
            this.contextMenuRightClickAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.AccessibleDescription = null;
            this.contextMenu.AccessibleName = null;
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.BackgroundImage = null;
            this.contextMenu.Font = null;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddMarker,
            this.miRemoveMarker,
            this.miAddFacility,
            this.miRemoveFacility,
            this.miRemoveAllMarker,
            this.toolStripMenuItem1,
            this.miProximitySetting,
            this.miAutoProximitySetting,
            this.miAllAutoProximitySetting,
            this.removeAllProximityCamerasToolStripMenuItem,
            this.toolStripMenuItem2,
            this.miAutoRadarSetting,
            this.miShowProximitySetting});
            this.contextMenu.Name = "contextMenu";
            // 
            // miAddMarker
            // 
            this.miAddMarker.AccessibleDescription = null;
            this.miAddMarker.AccessibleName = null;
            resources.ApplyResources(this.miAddMarker, "miAddMarker");
            this.miAddMarker.BackgroundImage = null;
            this.miAddMarker.Name = "miAddMarker";
            this.miAddMarker.ShortcutKeyDisplayString = null;
            this.miAddMarker.Click += new System.EventHandler(this.miAddMarker_Click);
            // 
            // miRemoveMarker
            // 
            this.miRemoveMarker.AccessibleDescription = null;
            this.miRemoveMarker.AccessibleName = null;
            resources.ApplyResources(this.miRemoveMarker, "miRemoveMarker");
            this.miRemoveMarker.BackgroundImage = null;
            this.miRemoveMarker.Name = "miRemoveMarker";
            this.miRemoveMarker.ShortcutKeyDisplayString = null;
            this.miRemoveMarker.Click += new System.EventHandler(this.miRemoveMarker_Click);
            // 
            // miAddFacility
            // 
            resources.ApplyResources(this.miAddFacility, "miAddFacility");
            this.miAddFacility.AccessibleName = null;
            this.miAddFacility.BackgroundImage = null;
            this.miAddFacility.Name = "miAddFacility";
            this.miAddFacility.ShortcutKeyDisplayString = null;
            this.miAddFacility.Click += new System.EventHandler(this.miAddFacility_Click);
            // 
            // miRemoveFacility
            // 
            this.miRemoveFacility.AccessibleDescription = null;
            this.miRemoveFacility.AccessibleName = null;
            resources.ApplyResources(this.miRemoveFacility, "miRemoveFacility");
            this.miRemoveFacility.BackgroundImage = null;
            this.miRemoveFacility.Name = "miRemoveFacility";
            this.miRemoveFacility.ShortcutKeyDisplayString = null;
            this.miRemoveFacility.Click += new System.EventHandler(this.miRemoveFacility_Click);
            // 
            // miRemoveAllMarker
            // 
            this.miRemoveAllMarker.AccessibleDescription = null;
            this.miRemoveAllMarker.AccessibleName = null;
            resources.ApplyResources(this.miRemoveAllMarker, "miRemoveAllMarker");
            this.miRemoveAllMarker.BackgroundImage = null;
            this.miRemoveAllMarker.Name = "miRemoveAllMarker";
            this.miRemoveAllMarker.ShortcutKeyDisplayString = null;
            this.miRemoveAllMarker.Click += new System.EventHandler(this.miRemoveAllMarker_Click);
            // 
            // miProximitySetting
            // 
            this.miProximitySetting.AccessibleDescription = null;
            this.miProximitySetting.AccessibleName = null;
            resources.ApplyResources(this.miProximitySetting, "miProximitySetting");
            this.miProximitySetting.BackgroundImage = null;
            this.miProximitySetting.Name = "miProximitySetting";
            this.miProximitySetting.ShortcutKeyDisplayString = null;
            this.miProximitySetting.Click += new System.EventHandler(this.miProximitySetting_Click);
            // 
            // miAutoProximitySetting
            // 
            this.miAutoProximitySetting.AccessibleDescription = null;
            this.miAutoProximitySetting.AccessibleName = null;
            resources.ApplyResources(this.miAutoProximitySetting, "miAutoProximitySetting");
            this.miAutoProximitySetting.BackgroundImage = null;
            this.miAutoProximitySetting.Name = "miAutoProximitySetting";
            this.miAutoProximitySetting.ShortcutKeyDisplayString = null;
            this.miAutoProximitySetting.Click += new System.EventHandler(this.miAutoProximitySetting_Click);
            // 
            // miAllAutoProximitySetting
            // 
            this.miAllAutoProximitySetting.AccessibleDescription = null;
            this.miAllAutoProximitySetting.AccessibleName = null;
            resources.ApplyResources(this.miAllAutoProximitySetting, "miAllAutoProximitySetting");
            this.miAllAutoProximitySetting.BackgroundImage = null;
            this.miAllAutoProximitySetting.Name = "miAllAutoProximitySetting";
            this.miAllAutoProximitySetting.ShortcutKeyDisplayString = null;
            this.miAllAutoProximitySetting.Click += new System.EventHandler(this.miAllAutoProximitySetting_Click);
            // 
            // removeAllProximityCamerasToolStripMenuItem
            // 
            this.removeAllProximityCamerasToolStripMenuItem.AccessibleDescription = null;
            this.removeAllProximityCamerasToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.removeAllProximityCamerasToolStripMenuItem, "removeAllProximityCamerasToolStripMenuItem");
            this.removeAllProximityCamerasToolStripMenuItem.BackgroundImage = null;
            this.removeAllProximityCamerasToolStripMenuItem.Name = "removeAllProximityCamerasToolStripMenuItem";
            this.removeAllProximityCamerasToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.removeAllProximityCamerasToolStripMenuItem.Click += new System.EventHandler(this.removeAllProximityCamerasToolStripMenuItem_Click);
            // 
            // miAutoRadarSetting
            // 
            this.miAutoRadarSetting.AccessibleDescription = null;
            this.miAutoRadarSetting.AccessibleName = null;
            resources.ApplyResources(this.miAutoRadarSetting, "miAutoRadarSetting");
            this.miAutoRadarSetting.BackgroundImage = null;
            this.miAutoRadarSetting.Name = "miAutoRadarSetting";
            this.miAutoRadarSetting.ShortcutKeyDisplayString = null;
            this.miAutoRadarSetting.Click += new System.EventHandler(this.miAutoRadarSetting_Click);
            // 
            // miShowProximitySetting
            // 
            this.miShowProximitySetting.AccessibleDescription = null;
            this.miShowProximitySetting.AccessibleName = null;
            resources.ApplyResources(this.miShowProximitySetting, "miShowProximitySetting");
            this.miShowProximitySetting.BackgroundImage = null;
            this.miShowProximitySetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowProximityOn,
            this.miShowProximityOff,
            this.miProximityVisibleType});
            this.miShowProximitySetting.Name = "miShowProximitySetting";
            this.miShowProximitySetting.ShortcutKeyDisplayString = null;
            // 
            // miShowProximityOn
            // 
            this.miShowProximityOn.AccessibleDescription = null;
            this.miShowProximityOn.AccessibleName = null;
            resources.ApplyResources(this.miShowProximityOn, "miShowProximityOn");
            this.miShowProximityOn.BackgroundImage = null;
            this.miShowProximityOn.Name = "miShowProximityOn";
            this.miShowProximityOn.ShortcutKeyDisplayString = null;
            this.miShowProximityOn.Click += new System.EventHandler(this.miShowProximityOn_Click);
            // 
            // miShowProximityOff
            // 
            this.miShowProximityOff.AccessibleDescription = null;
            this.miShowProximityOff.AccessibleName = null;
            resources.ApplyResources(this.miShowProximityOff, "miShowProximityOff");
            this.miShowProximityOff.BackgroundImage = null;
            this.miShowProximityOff.Checked = true;
            this.miShowProximityOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowProximityOff.Name = "miShowProximityOff";
            this.miShowProximityOff.ShortcutKeyDisplayString = null;
            this.miShowProximityOff.Click += new System.EventHandler(this.miShowProximityOff_Click);
            // 
            // miProximityVisibleType
            // 
            this.miProximityVisibleType.AccessibleDescription = null;
            this.miProximityVisibleType.AccessibleName = null;
            resources.ApplyResources(this.miProximityVisibleType, "miProximityVisibleType");
            this.miProximityVisibleType.BackgroundImage = null;
            this.miProximityVisibleType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miProximityAllCamera,
            this.miProximityNormalCamera,
            this.miProximityRecognitionCamera,
            this.miProximityTrackingCamera,
            this.miProximityWasteCamera,
            this.miProximityChildrenCamera,
            this.miProximityFireCamera,
            this.miProximityForestFireCamera,
            this.miProximityLoadCamera,
            this.miProximityParkCamera,
            this.miProximityMultiPurposeCamera});
            this.miProximityVisibleType.Name = "miProximityVisibleType";
            this.miProximityVisibleType.ShortcutKeyDisplayString = null;
            // 
            // miProximityAllCamera
            // 
            this.miProximityAllCamera.AccessibleDescription = null;
            this.miProximityAllCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityAllCamera, "miProximityAllCamera");
            this.miProximityAllCamera.BackgroundImage = null;
            this.miProximityAllCamera.Checked = true;
            this.miProximityAllCamera.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miProximityAllCamera.Name = "miProximityAllCamera";
            this.miProximityAllCamera.ShortcutKeyDisplayString = null;
            this.miProximityAllCamera.Click += new System.EventHandler(this.miProximityAllCamera_Click);
            // 
            // miProximityNormalCamera
            // 
            this.miProximityNormalCamera.AccessibleDescription = null;
            this.miProximityNormalCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityNormalCamera, "miProximityNormalCamera");
            this.miProximityNormalCamera.BackgroundImage = null;
            this.miProximityNormalCamera.Name = "miProximityNormalCamera";
            this.miProximityNormalCamera.ShortcutKeyDisplayString = null;
            this.miProximityNormalCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityRecognitionCamera
            // 
            this.miProximityRecognitionCamera.AccessibleDescription = null;
            this.miProximityRecognitionCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityRecognitionCamera, "miProximityRecognitionCamera");
            this.miProximityRecognitionCamera.BackgroundImage = null;
            this.miProximityRecognitionCamera.Name = "miProximityRecognitionCamera";
            this.miProximityRecognitionCamera.ShortcutKeyDisplayString = null;
            this.miProximityRecognitionCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityTrackingCamera
            // 
            this.miProximityTrackingCamera.AccessibleDescription = null;
            this.miProximityTrackingCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityTrackingCamera, "miProximityTrackingCamera");
            this.miProximityTrackingCamera.BackgroundImage = null;
            this.miProximityTrackingCamera.Name = "miProximityTrackingCamera";
            this.miProximityTrackingCamera.ShortcutKeyDisplayString = null;
            this.miProximityTrackingCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityWasteCamera
            // 
            this.miProximityWasteCamera.AccessibleDescription = null;
            this.miProximityWasteCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityWasteCamera, "miProximityWasteCamera");
            this.miProximityWasteCamera.BackgroundImage = null;
            this.miProximityWasteCamera.Name = "miProximityWasteCamera";
            this.miProximityWasteCamera.ShortcutKeyDisplayString = null;
            this.miProximityWasteCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityChildrenCamera
            // 
            this.miProximityChildrenCamera.AccessibleDescription = null;
            this.miProximityChildrenCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityChildrenCamera, "miProximityChildrenCamera");
            this.miProximityChildrenCamera.BackgroundImage = null;
            this.miProximityChildrenCamera.Name = "miProximityChildrenCamera";
            this.miProximityChildrenCamera.ShortcutKeyDisplayString = null;
            this.miProximityChildrenCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityFireCamera
            // 
            this.miProximityFireCamera.AccessibleDescription = null;
            this.miProximityFireCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityFireCamera, "miProximityFireCamera");
            this.miProximityFireCamera.BackgroundImage = null;
            this.miProximityFireCamera.Name = "miProximityFireCamera";
            this.miProximityFireCamera.ShortcutKeyDisplayString = null;
            this.miProximityFireCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityForestFireCamera
            // 
            this.miProximityForestFireCamera.AccessibleDescription = null;
            this.miProximityForestFireCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityForestFireCamera, "miProximityForestFireCamera");
            this.miProximityForestFireCamera.BackgroundImage = null;
            this.miProximityForestFireCamera.Name = "miProximityForestFireCamera";
            this.miProximityForestFireCamera.ShortcutKeyDisplayString = null;
            this.miProximityForestFireCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityLoadCamera
            // 
            this.miProximityLoadCamera.AccessibleDescription = null;
            this.miProximityLoadCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityLoadCamera, "miProximityLoadCamera");
            this.miProximityLoadCamera.BackgroundImage = null;
            this.miProximityLoadCamera.Name = "miProximityLoadCamera";
            this.miProximityLoadCamera.ShortcutKeyDisplayString = null;
            this.miProximityLoadCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityParkCamera
            // 
            this.miProximityParkCamera.AccessibleDescription = null;
            this.miProximityParkCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityParkCamera, "miProximityParkCamera");
            this.miProximityParkCamera.BackgroundImage = null;
            this.miProximityParkCamera.Name = "miProximityParkCamera";
            this.miProximityParkCamera.ShortcutKeyDisplayString = null;
            this.miProximityParkCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // miProximityMultiPurposeCamera
            // 
            this.miProximityMultiPurposeCamera.AccessibleDescription = null;
            this.miProximityMultiPurposeCamera.AccessibleName = null;
            resources.ApplyResources(this.miProximityMultiPurposeCamera, "miProximityMultiPurposeCamera");
            this.miProximityMultiPurposeCamera.BackgroundImage = null;
            this.miProximityMultiPurposeCamera.Name = "miProximityMultiPurposeCamera";
            this.miProximityMultiPurposeCamera.ShortcutKeyDisplayString = null;
            this.miProximityMultiPurposeCamera.Click += new System.EventHandler(this.miProximityCamera_Click);
            // 
            // contextMenuShowItem
            // 
            this.contextMenuShowItem.AccessibleDescription = null;
            this.contextMenuShowItem.AccessibleName = null;
            resources.ApplyResources(this.contextMenuShowItem, "contextMenuShowItem");
            this.contextMenuShowItem.BackgroundImage = null;
            this.contextMenuShowItem.Font = null;
            this.contextMenuShowItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowVideo,
            this.miShowProperties,
            this.miShowProximityCameras,
            this.miSharedVideo,
            this.miShowCameraRange,
            this.miSendSMS,
            this.miAssignSmartPolice,
            this.miSendSmartPolice});
            this.contextMenuShowItem.Name = "contextMenu";
            // 
            // miShowVideo
            // 
            this.miShowVideo.AccessibleDescription = null;
            this.miShowVideo.AccessibleName = null;
            resources.ApplyResources(this.miShowVideo, "miShowVideo");
            this.miShowVideo.BackgroundImage = null;
            this.miShowVideo.Name = "miShowVideo";
            this.miShowVideo.ShortcutKeyDisplayString = null;
            this.miShowVideo.Click += new System.EventHandler(this.miShowVideo_Click);
            // 
            // miShowProperties
            // 
            this.miShowProperties.AccessibleDescription = null;
            this.miShowProperties.AccessibleName = null;
            resources.ApplyResources(this.miShowProperties, "miShowProperties");
            this.miShowProperties.BackgroundImage = null;
            this.miShowProperties.Name = "miShowProperties";
            this.miShowProperties.ShortcutKeyDisplayString = null;
            this.miShowProperties.Click += new System.EventHandler(this.miShowProperties_Click);
            // 
            // miShowProximityCameras
            // 
            this.miShowProximityCameras.AccessibleDescription = null;
            this.miShowProximityCameras.AccessibleName = null;
            resources.ApplyResources(this.miShowProximityCameras, "miShowProximityCameras");
            this.miShowProximityCameras.BackgroundImage = null;
            this.miShowProximityCameras.Name = "miShowProximityCameras";
            this.miShowProximityCameras.ShortcutKeyDisplayString = null;
            this.miShowProximityCameras.Click += new System.EventHandler(this.miShowProximityCameras_Click);
            // 
            // miSharedVideo
            // 
            this.miSharedVideo.AccessibleDescription = null;
            this.miSharedVideo.AccessibleName = null;
            resources.ApplyResources(this.miSharedVideo, "miSharedVideo");
            this.miSharedVideo.BackgroundImage = null;
            this.miSharedVideo.Name = "miSharedVideo";
            this.miSharedVideo.ShortcutKeyDisplayString = null;
            this.miSharedVideo.Click += new System.EventHandler(this.miSharedVideo_Click);
            // 
            // miShowCameraRange
            // 
            this.miShowCameraRange.AccessibleDescription = null;
            this.miShowCameraRange.AccessibleName = null;
            resources.ApplyResources(this.miShowCameraRange, "miShowCameraRange");
            this.miShowCameraRange.BackgroundImage = null;
            this.miShowCameraRange.Name = "miShowCameraRange";
            this.miShowCameraRange.ShortcutKeyDisplayString = null;
            this.miShowCameraRange.Click += new System.EventHandler(this.miShowCameraRange_Click);
            // 
            // miSendSMS
            // 
            this.miSendSMS.AccessibleDescription = null;
            this.miSendSMS.AccessibleName = null;
            resources.ApplyResources(this.miSendSMS, "miSendSMS");
            this.miSendSMS.BackgroundImage = null;
            this.miSendSMS.Name = "miSendSMS";
            this.miSendSMS.ShortcutKeyDisplayString = null;
            this.miSendSMS.Click += new System.EventHandler(this.miSendSMS_Click);
            // 
            // miAssignSmartPolice
            // 
            this.miAssignSmartPolice.AccessibleDescription = null;
            this.miAssignSmartPolice.AccessibleName = null;
            resources.ApplyResources(this.miAssignSmartPolice, "miAssignSmartPolice");
            this.miAssignSmartPolice.BackgroundImage = null;
            this.miAssignSmartPolice.Name = "miAssignSmartPolice";
            this.miAssignSmartPolice.ShortcutKeyDisplayString = null;
            this.miAssignSmartPolice.Click += new System.EventHandler(this.miAssignSmartPolice_Click);
            // 
            // miSendSmartPolice
            // 
            this.miSendSmartPolice.AccessibleDescription = null;
            this.miSendSmartPolice.AccessibleName = null;
            resources.ApplyResources(this.miSendSmartPolice, "miSendSmartPolice");
            this.miSendSmartPolice.BackgroundImage = null;
            this.miSendSmartPolice.Name = "miSendSmartPolice";
            this.miSendSmartPolice.ShortcutKeyDisplayString = null;
            this.miSendSmartPolice.Click += new System.EventHandler(this.miSendSmartPolice_Click);
            // 
            // contextMenuDoubleClickAction
            // 
            this.contextMenuDoubleClickAction.AccessibleDescription = null;
            this.contextMenuDoubleClickAction.AccessibleName = null;
            resources.ApplyResources(this.contextMenuDoubleClickAction, "contextMenuDoubleClickAction");
            this.contextMenuDoubleClickAction.BackgroundImage = null;
            this.contextMenuDoubleClickAction.Font = null;
            this.contextMenuDoubleClickAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.distanceSearchToolStripMenuItem,
            this.toolStripMenuItemDaumLoadView});
            this.contextMenuDoubleClickAction.Name = "contextMenu";
            // 
            // distanceSearchToolStripMenuItem
            // 
            this.distanceSearchToolStripMenuItem.AccessibleDescription = null;
            this.distanceSearchToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.distanceSearchToolStripMenuItem, "distanceSearchToolStripMenuItem");
            this.distanceSearchToolStripMenuItem.BackgroundImage = null;
            this.distanceSearchToolStripMenuItem.Name = "distanceSearchToolStripMenuItem";
            this.distanceSearchToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.distanceSearchToolStripMenuItem.Click += new System.EventHandler(this.distanceSearchToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDaumLoadView
            // 
            this.toolStripMenuItemDaumLoadView.AccessibleDescription = null;
            this.toolStripMenuItemDaumLoadView.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItemDaumLoadView, "toolStripMenuItemDaumLoadView");
            this.toolStripMenuItemDaumLoadView.BackgroundImage = null;
            this.toolStripMenuItemDaumLoadView.Name = "toolStripMenuItemDaumLoadView";
            this.toolStripMenuItemDaumLoadView.ShortcutKeyDisplayString = null;
            this.toolStripMenuItemDaumLoadView.Click += new System.EventHandler(this.toolStripMenuItemDaumLoadView_Click);
            // 
            // contextMenuRightClickAction
            // 
            this.contextMenuRightClickAction.AccessibleDescription = null;
            this.contextMenuRightClickAction.AccessibleName = null;
            resources.ApplyResources(this.contextMenuRightClickAction, "contextMenuRightClickAction");
            this.contextMenuRightClickAction.BackgroundImage = null;
            this.contextMenuRightClickAction.Font = null;
            this.contextMenuRightClickAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowFacilityProperty,
            this.administrativeDistrictsToolStripMenuItem,
            this.miAllSendSMS});
            this.contextMenuRightClickAction.Name = "contextMenu";
            // 
            // miShowFacilityProperty
            // 
            this.miShowFacilityProperty.AccessibleDescription = null;
            this.miShowFacilityProperty.AccessibleName = null;
            resources.ApplyResources(this.miShowFacilityProperty, "miShowFacilityProperty");
            this.miShowFacilityProperty.BackgroundImage = null;
            this.miShowFacilityProperty.Name = "miShowFacilityProperty";
            this.miShowFacilityProperty.ShortcutKeyDisplayString = null;
            this.miShowFacilityProperty.Click += new System.EventHandler(this.showFacilityPropertiesToolStripMenuItem_Click);
            // 
            // administrativeDistrictsToolStripMenuItem
            // 
            this.administrativeDistrictsToolStripMenuItem.AccessibleDescription = null;
            this.administrativeDistrictsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.administrativeDistrictsToolStripMenuItem, "administrativeDistrictsToolStripMenuItem");
            this.administrativeDistrictsToolStripMenuItem.BackgroundImage = null;
            this.administrativeDistrictsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShowAdministrativeDistricts,
            this.menuHideAdministrativeDistricts});
            this.administrativeDistrictsToolStripMenuItem.Name = "administrativeDistrictsToolStripMenuItem";
            this.administrativeDistrictsToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // menuShowAdministrativeDistricts
            // 
            this.menuShowAdministrativeDistricts.AccessibleDescription = null;
            this.menuShowAdministrativeDistricts.AccessibleName = null;
            resources.ApplyResources(this.menuShowAdministrativeDistricts, "menuShowAdministrativeDistricts");
            this.menuShowAdministrativeDistricts.BackgroundImage = null;
            this.menuShowAdministrativeDistricts.Name = "menuShowAdministrativeDistricts";
            this.menuShowAdministrativeDistricts.ShortcutKeyDisplayString = null;
            this.menuShowAdministrativeDistricts.Click += new System.EventHandler(this.menuShowAdministrativeDistricts_Click);
            // 
            // menuHideAdministrativeDistricts
            // 
            this.menuHideAdministrativeDistricts.AccessibleDescription = null;
            this.menuHideAdministrativeDistricts.AccessibleName = null;
            resources.ApplyResources(this.menuHideAdministrativeDistricts, "menuHideAdministrativeDistricts");
            this.menuHideAdministrativeDistricts.BackgroundImage = null;
            this.menuHideAdministrativeDistricts.Checked = true;
            this.menuHideAdministrativeDistricts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuHideAdministrativeDistricts.Name = "menuHideAdministrativeDistricts";
            this.menuHideAdministrativeDistricts.ShortcutKeyDisplayString = null;
            this.menuHideAdministrativeDistricts.Click += new System.EventHandler(this.menuHideAdministrativeDistricts_Click);
            // 
            // miAllSendSMS
            // 
            this.miAllSendSMS.AccessibleDescription = null;
            this.miAllSendSMS.AccessibleName = null;
            resources.ApplyResources(this.miAllSendSMS, "miAllSendSMS");
            this.miAllSendSMS.BackgroundImage = null;
            this.miAllSendSMS.Name = "miAllSendSMS";
            this.miAllSendSMS.ShortcutKeyDisplayString = null;
            this.miAllSendSMS.Click += new System.EventHandler(this.miAllSendSMS_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AccessibleDescription = null;
            this.webBrowser1.AccessibleName = null;
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(23, 18);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // GISWebMapController
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.webBrowser1);
            this.Font = null;
            this.Name = "GISWebMapController";
            this.Resize += new System.EventHandler(this.GISWebMapController_Resize);
            this.contextMenu.ResumeLayout(false);
            this.contextMenuShowItem.ResumeLayout(false);
            this.contextMenuDoubleClickAction.ResumeLayout(false);
            this.contextMenuRightClickAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

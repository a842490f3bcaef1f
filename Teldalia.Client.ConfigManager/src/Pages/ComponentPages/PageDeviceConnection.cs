/*
 * Edits one device's connection settings: site, custom group, storage and interop servers,
 * manufacturer, model, mobile, address, ports, login and configuration URL. Everything goes
 * through a PmodDeviceConnection presentation model, which LoadData or LoadNewData creates on
 * first use and whose events this page subscribes. When the model raises SelectedObjectChanged,
 * the device and camera are bound to the designer binding sources and the visibility of each row
 * is set. Editor events push manufacturer, model and mobile choices back through
 * UpdateManufacturer, UpdateDeviceModel and UpdateMobiles. Apply, Cancel and the page's Validating
 * event call SaveChanges or CancelChanges; their completion events either reset the buttons or
 * close the hosting popup when a new device is being added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.ConfigManager.Forms;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;
using Teldalia.SharedResources;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Page for Device Connection
    /// </summary>
    public partial class PageDeviceConnection : ConfigPageBase
    {
        #region private fields

        /// <summary>
        /// Device Connection Presentation Model
        /// </summary>
        PmodDeviceConnection pmodConnection;

        /// <summary>
        /// Value indicating that the Controls are being initialized.
        /// </summary>
        bool initializingControls = false;

        /// <summary>
        /// List of available device models for the selected manufacturer.
        /// </summary>
        SortedBindingList<DeviceModel> deviceModels;
        #endregion
        #region public associations

        #endregion
        #region constructors

        /// <summary>
        /// Initializes a new instance of the PageDeviceConnection class.
        /// </summary>
        public PageDeviceConnection()
        {
            // InitializeComponent has to run first, because the lines below read texts and buttons
            // that the designer creates.
            InitializeComponent();

            // Each caption is replaced by the OEM resource string for its key, and the current
            // designer text is passed in as the second argument.
            lblSite.Text = OEMResourcesEx.GetString("Site", lblSite.Text);
            lblName.Text = OEMResourcesEx.GetString("DeviceName", lblName.Text);
            labelControl3.Text = OEMResourcesEx.GetString("WebSite", labelControl3.Text);
            txtConfigURL.Properties.Buttons[0].Caption = OEMResourcesEx.GetString("Launch", txtConfigURL.Properties.Buttons[0].Caption);

            // These two handlers are wired here rather than in the designer.
            // pageButtons_ButtonClick routes Apply and Cancel; txtConfigURL_EditValueChanged
            // enables the launch button and keeps the web port in step with the URL.
            pageButtons.ButtonClick += new ButtonEventHandler(pageButtons_ButtonClick);
            txtConfigURL.EditValueChanged += new EventHandler(txtConfigURL_EditValueChanged);

            // The web port row is shown only when the UseWebPort setting is on. Otherwise
            // spinWebPort gets no handler, and URL edits never touch it.
            if (Properties.Settings.Default.UseWebPort)
            {
                teldaliaTableLayoutPanel7.Visible = true;
                // The text is set before the handler is attached, so this initial value never
                // reaches UpdateURLPort.
                spinWebPort.Text = "0";
                spinWebPort.EditValueChanged += new EventHandler(spinWebPort_EditValueChanged);
            }
        }
        #endregion
        #region public properties
        /// <summary>
        /// Indicates whether IsUnsavedChanges only during the capability is support to sub-node.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            // Requires PresentationModel to exist. It stays null until LoadData or LoadNewData
            // calls Initialize, so reading this earlier dereferences null.
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }
        #endregion
        #region private properties

        /// <summary>
        /// Gets or sets the Presentation Model.
        /// </summary>
        protected PmodDeviceConnection PresentationModel
        {
            // Plain wrapper over pmodConnection; labelControl10_DoubleClick reads the field
            // directly rather than through this property.
            get
            {
                return pmodConnection;
            }
            set
            {
                pmodConnection = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the selected manufacturer offers mobile devices.
        /// </summary>
        bool IsDisplayMobileList
        {
            get
            {
                // Returns false when the manufacturer editor is null or empty, or when the model
                // has no manufacturer. Otherwise it returns true at the first model of that
                // manufacturer whose type is MovableDevice. Example: models [fixed, movable,
                // fixed] give true on the second item.
                if (string.IsNullOrEmpty((string)mruManufacturer.EditValue) || PresentationModel.Manufacturer == null) return false;

                foreach (DeviceModel deviceModel in PresentationModel.Manufacturer.DeviceModels)
                {
                    if (deviceModel.DeviceTypeEnum == DeviceTypeEnum.MovableDevice)
                        return true;
                }
                return false;
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Initializes the binding sources
        /// </summary>
        private void InitDataBindingSource()
        {
            // The device binding source gets a one-item list holding the selected device. Every
            // designer binding to deviceBindingSource therefore reads and writes that single
            // entity.
            SafeSetBindingListToBindingSource(deviceBindingSource,
                 new BindingList<Device>() { PresentationModel.SelectedDevice });

            // Only IPCamera nodes give the camera source a list. DeviceTypeEntity is cast with
            // "as", so an entity that is not a Camera gives a list that holds null.
            if (PresentationModel.SelectedNodeType == TeldaliaNodeType.IPCamera)
                SafeSetBindingListToBindingSource(cameraBindingSource,
                    new BindingList<Camera>() { PresentationModel.DeviceTypeEntity as Camera });

            // The lookup data sources are reassigned on every call, so the combos show the model's
            // current site and server lists.
            cboSite.Properties.DataSource = PresentationModel.CustomSites;
            cboStorageServer.Properties.DataSource = PresentationModel.CustomStorageServers;
            cboInteropServer.Properties.DataSource = PresentationModel.CustomInteropServers;

            // The handler cancels every MRU addition. It is detached only while the list is
            // rebuilt and reattached right after.
            mruManufacturer.AddingMRUItem -= new AddingMRUItemEventHandler(mruManufacturer_AddingMRUItem);
            mruManufacturer.Properties.Items.Clear();
            // The loop runs from last to first, so items are added in the reverse of the
            // CustomManufacturers order.
            for (int i = PresentationModel.CustomManufacturers.Count - 1; i >= 0; i--)
            {
                mruManufacturer.Properties.Items.Add(PresentationModel.CustomManufacturers[i].Name);
            }
            mruManufacturer.AddingMRUItem += new AddingMRUItemEventHandler(mruManufacturer_AddingMRUItem);
        }

        /// <summary>
        /// Initialize the tree view control
        /// </summary>
        private void InitTreeViewPage()
        {
            // When filtering, matching nodes are shown without their children and without keeping
            // their parent chain.
            pageTreeView.TreeList.FilterSettings.ShowMatchChildren = false;
            pageTreeView.TreeList.FilterSettings.PreserveTreeStructure = false;

            // Only CustomGroup and Undefined nodes can be focused or shown.
            // popupEditCustomGroup_QueryResultValue turns any non-group node into an empty name
            // and group ID 0.
            pageTreeView.TreeList.AllowedFocusTypes.Clear();
            pageTreeView.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>() {
                TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Undefined });

            pageTreeView.TreeList.AllowedDisplayTypes.Clear();
            pageTreeView.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() {
                TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Undefined });

            // Double-click does not expand nodes, and the root is hidden. Together these keep the
            // popup a flat pick list of groups.
            pageTreeView.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            pageTreeView.TreeList.OptionsView.ShowRoot = false;
        }

        /// <summary>
        /// Runs once per page instance, because LoadData and LoadNewData call it only while
        /// PresentationModel is null. Uninitialize removes exactly the eight handlers added here.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodDeviceConnection(model);

            PresentationModel.SelectedObjectChanged +=
                new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged +=
                new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError +=
                new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished +=
                new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished +=
                new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised +=
                new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            PresentationModel.DeviceModelChanged +=
                new EventHandler(PresentationModel_DeviceModelChanged);
            PresentationModel.SelectedNodeTypeChanged +=
                new EventHandler(PresentationModel_SelectedNodeTypeChanged);

            // Both binding sources are registered with the base class by entity type; Uninitialize
            // removes them by type alone.
            AddBindingSourceInstance<Device>(deviceBindingSource);
            AddBindingSourceInstance<Camera>(cameraBindingSource);
        }

        /// <summary>
        /// Each "-=" builds a new delegate, which still removes the earlier one because delegates
        /// compare equal by target and method. The binding source registrations are removed even
        /// when no model was ever created.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -=
                    new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -=
                    new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -=
                    new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -=
                    new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -=
                    new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -=
                    new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.DeviceModelChanged -=
                    new EventHandler(PresentationModel_DeviceModelChanged);
                PresentationModel.SelectedNodeTypeChanged -=
                    new EventHandler(PresentationModel_SelectedNodeTypeChanged);

                // The model is disposed only after all of its handlers are detached, so it cannot
                // call back into the page while it tears down.
                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<Device>();
            RemoveBindingSourceInstance<Camera>();
        }

        /// <summary>
        /// ControlDisposing is set before anything else. Handlers such as
        /// txtConfigURL_EditValueChanged, cboStorageServer_EditValueChanged and
        /// mruDeviceModel_Validated check it and return early while the page is being torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Model events may arrive off the UI thread. In that case the method marshals itself onto
        /// the control's thread with a synchronous Invoke, and only that second call touches
        /// pageButtons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback c = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(c, new object[] { enableApply, enableCancel });
            }
            else
            {
                // Apply and Cancel can be set separately, but every caller in this class passes
                // the same value for both.
                pageButtons.EnableButton(PageButton.Apply, enableApply);
                pageButtons.EnableButton(PageButton.Cancel, enableCancel);
            }
        }
        /// <summary>
        /// Shows the name of the group the model reports for the selected device, or clears the
        /// editor when there is none. popupEditCustomGroup_EditValueChanged calls this as well, so
        /// the text is recomputed from the model after each edit value change.
        /// </summary>
        private void UpdateCustomGroupData()
        {
            CustomGroup customGroup = PresentationModel.GetCustomGroupBySelectedDevice();

            if (customGroup == null)
            {
                popupEditCustomGroup.EditValue = null;
                return;
            }

            popupEditCustomGroup.EditValue = customGroup.Name;
        }

        /// <summary>
        /// Initializes the MaxLength of some Controls.
        /// </summary>
        private void InitControlsRange()
        {
            // Runs on every SelectedObjectChanged and takes precedence over the designer values.
            // Device and camera code grow from 40 to 64 characters, and the manufacturer (80) and
            // model (30) editors get limits the designer does not set.
            txtDeviceName.Properties.MaxLength = 40;
            txtConfigURL.Properties.MaxLength = 80;
            memoDesc.Properties.MaxLength = 80;
            txtLoginName.Properties.MaxLength = 20;
            txtPassword.Properties.MaxLength = 64;
            txtDeviceCode.Properties.MaxLength = 64;
            txtCameraCode.Properties.MaxLength = 64;
            mruManufacturer.Properties.MaxLength = 80;
            mruDeviceModel.Properties.MaxLength = 30;
        }

        /// <summary>
        /// Save the data to database source.
        /// Do not changes this method, it will impact on AddIPRange function.
        /// </summary>
        private void SaveChanges()
        {
            // A new device is finished with EndNew, and an existing one is saved with SaveChanges.
            // Either way, the UI reacts later in PresentationModel_SaveChangesFinished.
            if (PresentationModel.IsAddingNew)
            {
                Form waitingForm = null;
                // waitingForm stays null unless the addition covers an IP range, and
                // WaitingFormCreater.Close is called in both cases.
                if (PresentationModel.IsAdditionUseByIPRange)
                    waitingForm = WaitingFormCreater.AsyncCreate(
                        WaitingFormStyle.Circle, Resources.SaveChanges, Resources.PleaseWaitForServerSave);

                // The waiting form closes as soon as EndNew returns.
                PresentationModel.EndNew(); // It'll call after saving successful.

                WaitingFormCreater.Close(waitingForm);
                return;
            }

            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancel the changed data.
        /// Do not changes this method, it will impact on AddIPRange function.
        /// </summary>
        private void CancelChanges()
        {
            // A pending new device is dropped with CancelNew, and edits to an existing one are
            // reverted with CancelChanges. PresentationModel_CancelChangesFinished then rebinds
            // the controls or closes the popup.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();   // It'll call after canceling successful.
            }
            else
            {
                PresentationModel.CancelChanges();
            }
        }
                
        /// <summary>
        /// Skipped when not forced and the model already has this manufacturer name. A known name
        /// fills the editor, loads that manufacturer's models into deviceModels, rebuilds the model
        /// list and sets the mobile row. An unknown name clears the model. Both paths then call
        /// SetManufacturer and refresh mobiles.
        /// </summary>
        private void UpdateManufacturer(string manufacturerName, bool force)
        {
            if (!force && PresentationModel.ManufacturerName == manufacturerName)
                return; 

           Manufacturer selectedManufacturer = PresentationModel.FindManufacturerByName(manufacturerName);
           if (selectedManufacturer != null)
           {
               mruManufacturer.EditValue = selectedManufacturer.Name;
               // deviceModels is kept as a field because the verify-device handlers match the
               // model name a device reports against it. After an unknown name it keeps the
               // previous manufacturer's list.
               deviceModels = this.PresentationModel.GetDeviceModelsForManufacturer(selectedManufacturer);
               // Same detach, rebuild and reattach pattern as the manufacturer list, again filled
               // in reverse order.
               mruDeviceModel.AddingMRUItem -= new AddingMRUItemEventHandler(mruDeviceModel_AddingMRUItem);
               mruDeviceModel.Properties.Items.Clear();
               
               for (int i = deviceModels.Count - 1; i >= 0; i--)
               {
                   mruDeviceModel.Properties.Items.Add(deviceModels[i].DisplayText);
               }
               mruDeviceModel.AddingMRUItem += new AddingMRUItemEventHandler(mruDeviceModel_AddingMRUItem);

               // The model is cleared only when the device already has a manufacturer with a
               // different ID. Example: stored manufacturer ID 3 and selected ID 5 give an empty
               // model and a call to UpdateDeviceModel with an empty string. A device with no
               // manufacturer keeps its model text.
               if(PresentationModel.SelectedDevice.Manufacturer != null && PresentationModel.SelectedDevice.Manufacturer.ID != selectedManufacturer.ID)
               {
                   mruDeviceModel.EditValue = string.Empty;
                   UpdateDeviceModel(string.Empty, force);
               }

               // The mobile row is hidden first and shown at the first MovableDevice model. This
               // is the same rule as IsDisplayMobileList, but it is checked on
               // selectedManufacturer before SetManufacturer updates the model.
               lblMobile.Visible = false;
               mruMobile.Visible = false;
               foreach (DeviceModel model in selectedManufacturer.DeviceModels)
               {
                   if (model.DeviceTypeEnum == DeviceTypeEnum.MovableDevice)
                   {
                       lblMobile.Visible = true;
                       mruMobile.Visible = true;
                       break;
                   }
               }
           }
           else
           {
               // An unknown manufacturer name clears the model. deviceModels and the model list
               // are left as they were.
               mruDeviceModel.EditValue = string.Empty;
               UpdateDeviceModel(string.Empty, force);

           }
           // SetManufacturer runs on both paths, so the model receives even a name that
           // FindManufacturerByName did not resolve.
           this.PresentationModel.SetManufacturer(manufacturerName);
           // Index 1 is the second button the designer adds to mruDeviceModel, the one with the
           // Ctrl+V shortcut. It is visible only while adding a new device and when the
           // manufacturer name equals one fixed name, compared without regard to case.
           this.mruDeviceModel.Properties.Buttons[1].Visible = this.PresentationModel.IsAddingNew && string.Equals(manufacturerName, "Digital Watchdog", StringComparison.OrdinalIgnoreCase);
           // This runs after SetManufacturer, so IsDisplayMobileList already sees the new
           // manufacturer when it rebuilds the mobile list.
           UpdateMobiles(PresentationModel.MobileName);
        }

        /// <summary>
        /// The same early return as UpdateManufacturer: it is skipped when not forced and the name
        /// is unchanged. A found model sets the editor to its DisplayText and shows the mobile row
        /// only for MovableDevice. A name that is not found leaves the editor and the mobile row
        /// untouched.
        /// </summary>
        private void UpdateDeviceModel(string deviceModelName, bool force)
        {
            if (!force && PresentationModel.DeviceModelName == deviceModelName)
                return;
            
            DeviceModel deviceModel = PresentationModel.FindDeviceModelByName(deviceModelName);
            if (deviceModel != null)
            {
                mruDeviceModel.EditValue = deviceModel.DisplayText;

                lblMobile.Visible = deviceModel.DeviceTypeEnum == DeviceTypeEnum.MovableDevice;
                mruMobile.Visible = deviceModel.DeviceTypeEnum == DeviceTypeEnum.MovableDevice;
            }
            
           // SetDeviceModel is called even for a name that was not found, including the empty
           // string UpdateManufacturer passes. The PTZ and area zoom checkboxes then follow what
           // the model now reports.
           PresentationModel.SetDeviceModel(deviceModelName);
           chkEnablePTZ.Visible = PresentationModel.AvailablePTZ;
           chkEnableAreaZoom.Visible = PresentationModel.AvailableAreaZoom;
        }

        /// <summary>
        /// The list is always cleared. It is refilled with every SmartPolice entity only when the
        /// manufacturer has a movable model, so otherwise the drop-down stays empty.
        /// </summary>
        private void UpdateMobiles(string name)
        {
            this.mruMobile.Properties.Items.Clear();

            if (IsDisplayMobileList)
            {
                foreach (SmartPolice entity in this.PresentationModel.DataModel.GetEntityList<SmartPolice>())
                {
                    this.mruMobile.Properties.Items.Add(GetMobileFullName(entity));
                }
            }

            // name must not be null, because IndexOf is called on it directly. Text from a
            // parenthesis onward is dropped only when the parenthesis is not the first character.
            // Example: "u1(m1)" has the parenthesis at index 2, so rawName is "u1".
            string rawName = name;
            if (name.IndexOf("(", StringComparison.Ordinal) > 0)
            {
                rawName = name.Substring(0, name.IndexOf("(", StringComparison.Ordinal));
            }

            // A match shows the full name and passes the stripped name to SetMobile. No match
            // empties the editor and leaves the model's mobile as it was.
            SmartPolice mobile = this.PresentationModel.FindMobileByName(rawName);
            if (mobile != null)
            {
                mruMobile.EditValue = GetMobileFullName(mobile);
                this.PresentationModel.SetMobile(rawName);
            }
            else
            {
                mruMobile.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Null gives an empty string. A user with no mobile name gives just UserName; otherwise
        /// the result is "UserName(MobileName)" with no space, the form that UpdateMobiles strips
        /// back off.
        /// </summary>
        private string GetMobileFullName(SmartPolice smartPolice)
        {
            if (smartPolice == null) return string.Empty;

            string fullName = smartPolice.UserName;
            if (!string.IsNullOrEmpty(smartPolice.MobileName))
            {
                fullName = string.Format("{0}({1})",smartPolice.UserName, smartPolice.MobileName);
            }
            return fullName;
        }
        #endregion
        #region public methods
        /// <summary>
        /// Load the selected device.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="nodeType"></param>
        /// <param name="device"></param>
        public void LoadData(PmodConfigManager model, TeldaliaNodeType nodeType, Device device)
        {
            // The first call creates the model. A later call for the same device ID returns early
            // while unsaved changes exist, so the user's pending edits are not overwritten. A
            // different device is always loaded.
            if (PresentationModel == null)
                Initialize(model);
            else if(PresentationModel.IsUnsavedChanges && PresentationModel.SelectedDevice.ID == device.ID)
                return;

            PresentationModel.LoadData(nodeType, device);
        }

        /// <summary>
        /// Add a new device.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="nodeType"></param>
        /// <param name="server"></param>
        /// <param name="customGroup"></param>
        /// <param name="location"></param>
        /// <param name="parent"></param>
        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType, Server server, CustomGroup customGroup, Site location, Device parent, string startIP, string endIP)
        {
            // Unlike LoadData, there is no unsaved-changes check: AddNew always runs. startIP and
            // endIP are passed through for IP-range additions.
            if (PresentationModel == null)
                Initialize(model);

            PresentationModel.AddNew(nodeType, server, customGroup, location, parent, startIP, endIP);
            
            // For an IP-range addition, the address, name, device code and camera code editors are
            // disabled, and each label below copies its editor's Enabled value. A disabled address
            // box also makes txtNetworkAddress_CustomDisplayText skip its placeholder.
            this.txtNetworkAddress.Enabled = !PresentationModel.IsAdditionUseByIPRange;
            this.txtDeviceName.Enabled = !PresentationModel.IsAdditionUseByIPRange;
            this.txtDeviceCode.Enabled = !PresentationModel.IsAdditionUseByIPRange;
            this.txtCameraCode.Enabled = !PresentationModel.IsAdditionUseByIPRange;

            this.lblNetworkAddress.Enabled = this.txtNetworkAddress.Enabled;
            this.lblName.Enabled = this.txtDeviceName.Enabled;
            this.lblDeviceCode.Enabled = this.txtDeviceCode.Enabled;
            this.lblCameraCode.Enabled = this.txtCameraCode.Enabled;
        }
        #endregion
        #region events handlers

        /// <summary>
        /// Save changes completed handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Re-enters itself on the UI thread when the model raises the event from another
            // thread.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                // Pending edits are committed first, and then the sources are reset so the bound
                // controls reread the saved values.
                EndEditBindingSources();
                ResetEditBindingSources();

                // For a new device, the hosting popup, if it is an IPopupForm, gets OK and the
                // list of added devices. When SaveMobile returns true, the selectors are
                // refreshed. The page is then disposed.
                if (PresentationModel.IsAddingNew)
                {
                    //The closing can cause ValidataError while the FormVerifyDevice's Validating functional is raised.
                    //So we close the window directly.
                    IPopupForm form = this.FindForm() as IPopupForm;
                    // FindForm can return null, or a form that is not an IPopupForm. In that case
                    // nothing is reported back and the page is still disposed.
                    if (form != null)
                    {
                        form.DialogResult = DialogResult.OK;
                        form.DialogValue = PresentationModel.AddedDevices;
                    }

                    if (this.PresentationModel.SaveMobile())
                    {
                        UpdateManufacturer(PresentationModel.ManufacturerName, true);
                        UpdateDeviceModel(PresentationModel.DeviceModelName, true);
                        UpdateMobiles(PresentationModel.MobileName);
                    }

                    // Dispose runs BeforeDisposeComponents, which detaches every model handler and
                    // disposes the model.
                    Dispose();//cannot find the object after Saving.
                }
                else
                {
                    // Both buttons stay disabled until the next EditableDataChanged enables them
                    // again.
                    ChangeButtonStatus(false, false);

                    Focus();  // Set the focus because all Bound controls will be lose focus and trigger Validating event
                    this.SelectNextControl(pageButtons, true, true, true, true);  // Prevent No control has focus
                }
            }
        }

        /// <summary>
        /// Cancel changes completed handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                // Rebinding comes first, so the controls show the reverted entity before the
                // checks below read the editors.
                InitDataBindingSource();

                if (Disposing == true)  // user has pressed cancel while adding new device
                    return;

                UpdateCustomGroupData();

                // Each editor is rewritten and forced through its update only when it differs from
                // the model. The model runs before the manufacturer, which may clear the model
                // again if the manufacturer IDs differ.
                if ((string)mruDeviceModel.EditValue != PresentationModel.DeviceModelName)
                {
                    mruDeviceModel.EditValue = PresentationModel.DeviceModelName;
                    UpdateDeviceModel(PresentationModel.DeviceModelName, true);
                }

                if ((string)mruManufacturer.EditValue != PresentationModel.ManufacturerName)
                {
                    mruManufacturer.EditValue = PresentationModel.ManufacturerName;
                    UpdateManufacturer(PresentationModel.ManufacturerName, true);
                }

                // The mobile is restored only when smart police cameras are supported and the
                // model has a mobile.
                if (PresentationModel.DataModel.Capability.IsSupportSmartPoliceCamera && PresentationModel.Mobile != null)
                {
                    mruMobile.EditValue = GetMobileFullName(PresentationModel.Mobile);
                    UpdateMobiles(PresentationModel.MobileName);
                }

                // Cancelling a new device closes the popup with Cancel and disposes the page, the
                // same way saving does with OK.
                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm form = this.FindForm() as IPopupForm;
                    if (form != null)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                    Dispose(); // close the window
                }
                else
                {
                    ChangeButtonStatus(false, false);

                    Focus();  // Set the focus because all Bound controls will be lose focus and trigger Validating event
                    this.SelectNextControl(pageButtons, true, true, true, true);  // Prevent No control has focus
                }
            }
        }

        /// <summary>
        /// Edit data changed handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any editable change enables both Apply and Cancel; ChangeButtonStatus handles calls
            // from other threads.
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Selected object changed handling.
        /// </summary>
        /// <param name="selectedObject"></param>
        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // The flag stays true for the whole refresh. mruDeviceModel_Validated checks it, so a
            // focus change during repopulation does not call UpdateDeviceModel with half-set
            // values. No other handler in this class checks it.
            initializingControls = true;

            // Layout is suspended so that the many visibility changes below are laid out once, at
            // ResumeLayout.
            SuspendLayout();
            InitControlsRange();

            InitDataBindingSource();

            // The editor is set first, and the forced update then ignores the name-equality check,
            // which would otherwise return at once since the model already holds this name.
            mruManufacturer.EditValue = PresentationModel.ManufacturerName;
            // The manufacturer selector is shown only when more than one manufacturer exists. With
            // exactly one, it is hidden but still set and processed.
            lblManufacturer.Visible = PresentationModel.CustomManufacturers.Count > 1;
            mruManufacturer.Visible = PresentationModel.CustomManufacturers.Count > 1;
            UpdateManufacturer(PresentationModel.ManufacturerName, true);

            // The model is set after the manufacturer because UpdateManufacturer may have cleared
            // it. This line restores the model's own DeviceModelName.
            mruDeviceModel.EditValue = PresentationModel.DeviceModelName;
            UpdateDeviceModel(PresentationModel.DeviceModelName, true);

            mruMobile.EditValue = GetMobileFullName(PresentationModel.Mobile);
            UpdateMobiles(PresentationModel.MobileName);

            InitTreeViewPage();
            UpdateCustomGroupData();

            // Typing free text into either selector is allowed only while adding and when the
            // model reports SupportUnknwonOnvifDevice. Otherwise only list picks are possible.
            mruDeviceModel.Properties.TextEditStyle = PresentationModel.IsAddingNew && PresentationModel.SupportUnknwonOnvifDevice ? TextEditStyles.Standard : TextEditStyles.HideTextEditor;
            mruManufacturer.Properties.TextEditStyle = PresentationModel.IsAddingNew && PresentationModel.SupportUnknwonOnvifDevice ? TextEditStyles.Standard : TextEditStyles.HideTextEditor;
            // The IP finder button needs the system setting, IPFinder.IsAvailable and adding mode,
            // all three.
            butIPFinder.Visible = PresentationModel.SystemSettings.Config_UseIPFinder && IPFinder.IsAvailable && PresentationModel.IsAddingNew;
            chkEnablePTZ.Visible = PresentationModel.AvailablePTZ;
            chkEnableAreaZoom.Visible = PresentationModel.AvailableAreaZoom;
            // cboStorageServer_EditValueChanged re-evaluates this Enabled state whenever either
            // server combo changes.
            chkEnableDevice.Enabled = PresentationModel.CanMakeEnableDevice;
            // The enable checkbox and its separator line appear only for IPCamera nodes.
            chkEnableDevice.Visible = PresentationModel.SelectedNodeType == TeldaliaNodeType.IPCamera;
            lineControl1.Visible = PresentationModel.SelectedNodeType == TeldaliaNodeType.IPCamera;
            // The device code row needs both the capability and the system setting. Its first
            // button, which fetches the last device code, is controlled separately by
            // Config_ShowLastDeviceCode.
            lblDeviceCode.Visible = PresentationModel.Capability.IsSupportDeviceCode && PresentationModel.SystemSettings.General_UseDeviceCode;
            txtDeviceCode.Visible = PresentationModel.Capability.IsSupportDeviceCode && PresentationModel.SystemSettings.General_UseDeviceCode;
            txtDeviceCode.Properties.Buttons[0].Visible = PresentationModel.DataModel.SystemSettings.Config_ShowLastDeviceCode;
            // The password change button is shown only for an existing device whose password the
            // model says can be changed.
            butChangeDevicePassword.Visible = !PresentationModel.IsAddingNew && PresentationModel.IsChangablePassword;
            lblDateTimeInstalled.Visible = PresentationModel.Capability.IsSupportDeviceDateTimeInstalled;
            dtInstalled.Visible = PresentationModel.Capability.IsSupportDeviceDateTimeInstalled;

            // The camera code row is forced hidden only when device codes are unsupported.
            // Otherwise its Visible stays bound to the device's IsCamera in the designer.
            if (PresentationModel.Capability.IsSupportDeviceCode == false)
            {
                lblCameraCode.Visible = false;
                txtCameraCode.Visible = false;
            }

            // With no storage servers, the row is hidden instead of showing an empty lookup.
            lblStorageServer.Visible = PresentationModel.CustomStorageServers.Count > 0;
            cboStorageServer.Visible = PresentationModel.CustomStorageServers.Count > 0;

            // The interop row needs the setting and at least one server. Its label is enabled when
            // the device already has an interop server ID above 0, or when the model allows
            // health-check assignment; the combo itself stays enabled.
            if (PresentationModel.SystemSettings.Config_ShowInteropServers && PresentationModel.CustomInteropServers.Count > 0)
            {
                lblInteropServer.Visible = true;
                cboInteropServer.Visible = true;
                if (PresentationModel.SelectedDevice.InteropServerID > 0 || PresentationModel.CanAssignHealthCheck)
                    lblInteropServer.Enabled = true;
                else
                    lblInteropServer.Enabled = false;
            }
            else
            {
                lblInteropServer.Visible = false;
                cboInteropServer.Visible = false;
            }

            // PresentationModel_SelectedNodeTypeChanged also refreshes this visibility when only
            // the node type changes.
            lblCustomGroup.Visible = PresentationModel.SupportCustomGroup;
            popupEditCustomGroup.Visible = PresentationModel.SupportCustomGroup;
            lblSite.Visible = PresentationModel.SystemSettings.Config_ShowDeviceSite;
            cboSite.Visible = PresentationModel.SystemSettings.Config_ShowDeviceSite;

            // A new device starts with both buttons enabled so it can be applied or cancelled at
            // once. An existing device starts with them disabled until something is edited.
            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
            ResumeLayout();

            initializingControls = false;
        }

        /// <summary>
        /// Validation data error handling
        /// </summary>
        /// <param name="errorList"></param>
        void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error is shown, so errorList must hold at least one entry.
            string errorMessage = errorList[0].ErrorMessage;

            CustomMessageBox.Show(errorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation
                      , MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// On raise message, to show the message.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown, and it is parented to this page.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// When device model changed, update the IPAddress's appearance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_DeviceModelChanged(object sender, EventArgs e)
        {
            // Redrawing the address box reruns txtNetworkAddress_CustomDisplayText. That handler
            // checks the device model's ID, so the placeholder appears or disappears with the
            // model.
            txtNetworkAddress.Refresh();
        }

        /// <summary>
        /// When the node type changed, update the visibility of the custom group controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PresentationModel_SelectedNodeTypeChanged(object sender, EventArgs e)
        {
            lblCustomGroup.Visible = PresentationModel.SupportCustomGroup;
            popupEditCustomGroup.Visible = PresentationModel.SupportCustomGroup;
        }

        /// <summary>
        /// Validating the device's data when the control's Validating event is raised.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageDeviceConnection_Validating(object sender, CancelEventArgs e)
        {
            // Nothing happens without a model or without unsaved changes. An existing device
            // prompts Yes, No or Cancel; a new device is not prompted.
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            // No is the default because adding skips the prompt, so leaving the page while adding
            // discards the new device through CancelNew.
            CustomDialogResult opResult = CustomDialogResult.No;

            if (!PresentationModel.IsAddingNew)
            {
                opResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (opResult)
            {
                case CustomDialogResult.Yes:
                    // A failed IsSaveOK sets Cancel, which keeps focus on the page instead of
                    // saving invalid data.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        break;
                    }

                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
        #endregion
        #region  Event Handler

        /// <summary>
        /// When Url changed, update the web port to spinWebPort edit. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtConfigURL_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped during teardown. A valid URL enables button 0, the launch button, and copies
            // its port to spinWebPort when web ports are in use. An invalid URL disables the
            // launch button.
            if (ControlDisposing)
                return;

            if (Utilities.IsValidURL(txtConfigURL.Text))
            {
                if (txtConfigURL.Properties.Buttons[0].Enabled == false)
                {
                    txtConfigURL.Properties.Buttons[0].Enabled = true;
                }

                if (Properties.Settings.Default.UseWebPort)
                    UpdateWebPort(txtConfigURL.Text);
            }
            else
            {
                if (txtConfigURL.Properties.Buttons[0].Enabled == true)
                {
                    txtConfigURL.Properties.Buttons[0].Enabled = false;
                }
            }
        }

        /// <summary>
        /// When the spinWebPort edit changed, update the port of the Url.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinWebPort_EditValueChanged(object sender, EventArgs e)
        {
            // Together with UpdateWebPort this forms a URL-to-spin-to-URL cycle. It stops because
            // UpdateURLPort returns when the port already matches, and UpdateWebPort writes only
            // when the text differs.
            UpdateURLPort(spinWebPort.Text);
        }

        private void UpdateWebPort(string configURL)
        {
            Uri uri = new Uri(configURL);
            string port = Convert.ToString(uri.Port);
            if (!port.Equals(spinWebPort.Text))
            {
                spinWebPort.Text = port;
            }
        }

        private void UpdateURLPort(string port)
        {
            string configURL = this.txtConfigURL.Text;

            int startIndex = configURL.IndexOf("//", 0, StringComparison.Ordinal);
            if (startIndex < 0)
            {
                return;
            }
            
            Uri uri;
            if (!Uri.TryCreate(configURL, UriKind.Absolute, out uri))
                return;
            // port must be numeric text; Convert.ToInt32 parses it here.
            if (Convert.ToInt32(port) == uri.Port)
                return;
            
            startIndex += 2;
            int portIndex = configURL.IndexOf(":", startIndex, StringComparison.Ordinal);
            if (portIndex >= 0)
            {
                portIndex++;
                int endIndex = configURL.IndexOf("/", portIndex, StringComparison.Ordinal);
                string other = endIndex >= 0 ? configURL.Substring(endIndex, configURL.Length - endIndex) : string.Empty;
                configURL = configURL.Substring(0, portIndex) + port + other;
                this.txtConfigURL.Text = configURL;
            }
            else
            {
                int endIndex = configURL.IndexOf("/", startIndex, StringComparison.Ordinal);
                if (endIndex >= 0)
                {
                    string other = configURL.Substring(endIndex, configURL.Length - endIndex);
                    configURL = configURL.Substring(0, endIndex) + ":" + port + other;
                }
                else
                {
                    configURL = configURL.Substring(0, configURL.Length) + ":" + port;
                }

                this.txtConfigURL.Text = configURL;
            }
        }

        /// <summary>
        /// Return the custom group name to edit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupEditCustomGroup_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // With no focused node, e.Value is left untouched. Otherwise the editor receives a
            // name, and SelectedCustomGroupID is set to the group's ID, or to 0 for a non-group
            // node.
            if (pageTreeView.TreeList.FocusedNode == null)
                return;

            if (pageTreeView.TreeList.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.CustomGroup)
            {
                // The cast is valid because the node type was just checked as CustomGroup.
                CustomGroup customGroup = (CustomGroup)pageTreeView.TreeList.FocusedTeldaliaTreeNode;
                e.Value = customGroup.Name;
                this.PresentationModel.SelectedCustomGroupID = customGroup.ID;
            }
            else
            {
                e.Value = "";
                this.PresentationModel.SelectedCustomGroupID = 0;
            }
        }

        /// <summary>
        /// Set the popuped tree view control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupEditCustomGroup_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The click handler is removed before the tree is reloaded and focused and added back
            // afterwards, so repeated popups never stack several subscriptions.
            pageTreeView.TreeList.TreeNodeClicked -= new TreeNodeEventHandler(TreeList_TreeNodeClicked);
            this.pageTreeView.TreeList.TreeData = this.PresentationModel.CustomCustomGroupView;
            this.pageTreeView.TreeList.ExpandAll();
            // The tree opens fully expanded, with the device's current group focused when it has
            // one.
            if(this.PresentationModel.GetCustomGroupBySelectedDevice() != null)
            {
                this.pageTreeView.TreeList.FocusNodeByData(this.PresentationModel.GetCustomGroupBySelectedDevice());
            }
            pageTreeView.TreeList.TreeNodeClicked += new TreeNodeEventHandler(TreeList_TreeNodeClicked);
            // The popup matches the editor's width and is 400 pixels tall.
            popupControlCustomGroup.Size = new Size(popupEditCustomGroup.Size.Width, 400);
        }

        /// <summary>
        /// Any node click closes the popup, which accepts it and leads the editor to request
        /// popupEditCustomGroup_QueryResultValue for the focused node.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            popupEditCustomGroup.ClosePopup();
        }

        /// <summary>
        /// Create and clear event handler for the Custom Group popup edit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupEditCustomGroup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Plus opens the custom group page in a modal popup, with the device's current group
            // added to LockCustomGroups. Delete only sets the device's CustomGroupID to 0.
            switch (e.Button.Kind)
            {

                case ButtonPredefines.Plus:
                    PopupForm popupForm = new PopupForm();
                    PageCustomGroupPopup page = new PageCustomGroupPopup();

                    CustomGroup customGroup = this.PresentationModel.GetCustomGroupBySelectedDevice();
                    if (customGroup != null)
                    {
                        page.LockCustomGroups.Add(customGroup);
                    }

                    page.InitConfigPage(this.PresentationModel.ConfigManager);
                    page.LoadData(customGroup);

                    popupForm.Text = Resources.CustomGroupInformation;
                    popupForm.LoadConfigPage(page);

                    DialogResult dialogResult = popupForm.ShowDialog();
                    // The tree data is refreshed whatever the dialog result, since the popup page
                    // could have changed groups before being dismissed.
                    this.PresentationModel.UpdateCustomCustomGroupView();
                    if (dialogResult == DialogResult.OK && page.SelectedCustomGroup != null)
                    {
                        // Only OK with a chosen group changes SelectedCustomGroupID; any other
                        // result keeps the previous group.
                        this.PresentationModel.SelectedCustomGroupID = page.SelectedCustomGroup.ID;
                    }

                    // The editor text is recomputed from GetCustomGroupBySelectedDevice instead of
                    // being taken from the popup.
                    this.UpdateCustomGroupData();
                    popupForm.Dispose();
                    return;
                case ButtonPredefines.Delete:
                    this.PresentationModel.SelectedDevice.CustomGroupID = 0;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Create and clear event handler for the Sites lookup control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSite_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Mirrors the custom group button: Plus opens a site popup that locks the device's
            // current site, and Delete sets SiteID to 0 on the entity.
            switch (e.Button.Kind)
            {

                case ButtonPredefines.Plus:
                    PopupForm popupForm = new PopupForm();
                    PageSitePopup page = new PageSitePopup();

                    Site site = this.PresentationModel.GetSiteBySelectedDevice();
                    if (site != null)
                    {
                        page.LockSites.Add(site);
                    }

                    page.InitConfigPage(this.PresentationModel.ConfigManager);
                    page.LoadData(site);

                    popupForm.Text = OEMResourcesEx.GetString("Sites", Resources.SiteInformation);
                    popupForm.LoadConfigPage(page);

                    DialogResult dialogResult = popupForm.ShowDialog();

                    // The site list is rebuilt and reassigned to the combo after the dialog, so
                    // new or renamed sites show up even on cancel.
                    this.PresentationModel.UpdateCustomSites();
                    this.cboSite.Properties.DataSource = this.PresentationModel.CustomSites;

                    if (dialogResult == DialogResult.OK && page.SelectedSite != null)
                    {
                        // Setting EditValue to the site ID writes SiteID back to the device
                        // through the designer binding, which updates on property change.
                        this.cboSite.EditValue = page.SelectedSite.ID;
                    }

                    popupForm.Dispose();
                    return;
                case ButtonPredefines.Delete:
                    this.PresentationModel.SelectedDevice.SiteID = 0;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Open default browser for visit the URL.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtConfigURL_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only an absolute URI is launched. Its AbsoluteUri goes to a fixed browser executable
            // through Process.Start.
            Uri uri;
            if (!Uri.TryCreate(txtConfigURL.Text, UriKind.Absolute, out uri))
                return;

            Process.Start(new ProcessStartInfo("iexplore.exe", uri.AbsoluteUri));  // via WebBrowser or Launch Device Configuration.
        }

        /// <summary>
        /// Update PresentationModel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageButtons_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Apply and Cancel follow the same paths as the Yes and No answers in
            // PageDeviceConnection_Validating.
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;
                    
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Using IPFinder to search devices.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butIPFinder_Click(object sender, EventArgs e)
        {
            // When adding, the finder is filtered by node type. When editing, it is filtered by
            // the device's own model, which requires SelectedDevice.DeviceModel and its
            // Manufacturer to be non-null.
            IPFinderForm form = new IPFinderForm();
            form.ShowTipText = true;
            form.TipText = "Will update 'DeviceName' & 'IP' & 'Port' & 'Login Name' & 'Password' by selected device";
            form.LoadData(PresentationModel.DataModel, false, PresentationModel.IsAddingNew);

            if (this.PresentationModel.IsAddingNew)
            {
                form.SetAllowedDeviceTypesByNodeType(PresentationModel.SelectedNodeType);
                form.Text += string.Format(" (Filtered by {0}s)", TeldaliaNodeTypeInfo.GetStringForNodeType(PresentationModel.SelectedNodeType));
            }
            else
            {
                form.AllowedDeviceModel = PresentationModel.SelectedDevice.DeviceModel;
                form.Text += string.Format(" (Filtered by {0}/{1})", PresentationModel.SelectedDevice.DeviceModel.Manufacturer.Name, PresentationModel.SelectedDevice.DeviceModel.ModelName);
            }

            form.StartPosition = FormStartPosition.CenterScreen;

            // A dialog result other than OK, or an empty selection, disposes the form and leaves
            // the device unchanged.
            if (form.ShowDialog() != DialogResult.OK)
            {
                form.Dispose();
                return;
            }

            if (form.SelectedDevices.Count <= 0)
            {
                form.Dispose();
                return;
            }

            // Only the first selected device is used. Its name, address, command port, login and
            // password are written straight onto the entity.
            PresentationModel.SelectedDevice.DeviceName = form.SelectedDevices[0].DeviceName;
            PresentationModel.SelectedDevice.NetAddress = form.SelectedDevices[0].IPAddress;
            PresentationModel.SelectedDevice.Port = form.SelectedDevices[0].CommandPort;
            PresentationModel.SelectedDevice.LoginName = form.SelectedDevices[0].LoginName;
            PresentationModel.SelectedDevice.Password = form.SelectedDevices[0].LoginPassword;

            // When adding, only the manufacturer and model editor values are set; this handler
            // makes no call to UpdateManufacturer or UpdateDeviceModel.
            if (PresentationModel.IsAddingNew)
            {
                if (form.SelectedDevices[0].Manufacturer != null)
                {
                    mruManufacturer.EditValue = form.SelectedDevices[0].Manufacturer.Name;
                }

                if (form.SelectedDevices[0].DeviceModel != null)
                {
                    mruDeviceModel.EditValue = form.SelectedDevices[0].DeviceModel.DisplayText;
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// Update PresentationModel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupEditCustomGroup_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped during teardown; otherwise the editor text is rebuilt from the model's
            // current group.
            if (this.ControlDisposing)
                return;

            UpdateCustomGroupData();
        }

        /// <summary>
        /// Update whether the device can be enabled when the selected server changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStorageServer_EditValueChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to both the storage and interop combos. After either
            // change, it re-evaluates whether the device may be enabled.
            if (this.ControlDisposing)
                return;

            this.chkEnableDevice.Enabled = this.PresentationModel.CanMakeEnableDevice;
        }

        private void labelControl10_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the password label toggles between a '*' mask and '\0', which shows
            // plain text. Nothing happens when General_IsPackageType is set.
            if (pmodConnection.DataModel.SystemSettings.General_IsPackageType)
                return;

            if (txtPassword.Properties.PasswordChar == '*')
            {
                txtPassword.Properties.PasswordChar = '\0';
            }
            else
            {
                txtPassword.Properties.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Handle Storage Server ButtonClick event. 
        /// The ClearButton only, the confirm deletion button should not be there, but i don't know why.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStorageServer_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete-kind button clears the server; any other button kind is ignored.
            if (e.Button.Kind != ButtonPredefines.Delete)
                return;

            this.PresentationModel.SelectedDevice.StorageServerID = 0;
        }

        /// <summary>
        /// Handle Interop Server ButtonClick event.
        /// The ClearButton only, the confirm deletion button should not be there, but i don't know why.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInteropServer_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same rule as the storage server: only Delete sets InteropServerID to 0 on the
            // entity.
            if (e.Button.Kind != ButtonPredefines.Delete)
                return;

            this.PresentationModel.SelectedDevice.InteropServerID = 0;
        }

        /// <summary>
        /// Update the last editor device code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeviceCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The current text is passed to GetLastDeviceCode, and the result replaces it. The
            // button exists only when Config_ShowLastDeviceCode is on.
            this.txtDeviceCode.Text = this.PresentationModel.GetLastDeviceCode(txtDeviceCode.Text);
        }

        private void butChangeDevicePassword_Click(object sender, EventArgs e)
        {
            // The page is given the model's connection and the selected device. The using block
            // disposes the popup on every exit.
            PageDevicePassword page = new PageDevicePassword();
            page.LoadData(this.PresentationModel.ConfigManager.Connection, this.PresentationModel.SelectedDevice);
            using (PopupForm popupForm = new PopupForm())
            {
                popupForm.LoadConfigPage(page);
                popupForm.StartPosition = FormStartPosition.CenterParent;
                popupForm.Text = Resources.ChangeDevicePassword;
                popupForm.AutoSize = true;
                popupForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                if (popupForm.ShowDialog() != DialogResult.OK)
                    return;

                // Only on OK are the user name and new password copied into the text boxes, whose
                // designer bindings then update LoginName and Password.
                txtLoginName.Text = page.UserName;
                txtPassword.Text = page.NewPassword;
            }
        }

        private void mruManufacturer_AddingMRUItem(object sender, AddingMRUItemEventArgs e)
        {
            // Every MRU addition is cancelled, so text the user types never joins the list; the
            // items come only from model data.
            e.Cancel = true;
        }

        private void mruDeviceModel_AddingMRUItem(object sender, AddingMRUItemEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Not forced, so this is a no-op when the name is unchanged. Unlike the model handler, it
        /// does not check initializingControls.
        /// </summary>
        private void mruManufacturer_Validated(object sender, EventArgs e)
        {
            UpdateManufacturer((string)mruManufacturer.EditValue, false);
        }

        private void mruDeviceModel_Validated(object sender, EventArgs e)
        {
            // This is the only handler in this class that checks initializingControls, which
            // prevents a model update in the middle of a refresh.
            if (initializingControls || this.ControlDisposing)
                return;

            UpdateDeviceModel((string)mruDeviceModel.EditValue, false);
        }

        /// <summary>
        /// Parses the editor text back to a raw name and re-selects the mobile.
        /// </summary>
        private void mruMobile_Validated(object sender, EventArgs e)
        {
            UpdateMobiles((string)mruMobile.EditValue);
        }

        private void mruManufacturer_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Uses e.Value, the value being accepted from the drop-down, instead of EditValue.
            UpdateManufacturer((string)e.Value, false);
        }

        private void mruDeviceModel_CloseUp(object sender, CloseUpEventArgs e)
        {
            UpdateDeviceModel((string)e.Value, false);
        }

        private void txtNetworkAddress_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // The tooltip is cleared on every call, so it remains only while the placeholder is
            // shown.
            this.txtNetworkAddress.ToolTip = string.Empty;

            // No placeholder for a disabled box, a missing model or device, or a device model with
            // an ID above 0.
            if (!this.txtNetworkAddress.Enabled
                || PresentationModel == null
                || PresentationModel.SelectedDevice == null)
                return;

            if (this.PresentationModel.DeviceModel != null && this.PresentationModel.DeviceModel.ID > 0)
                return;

            // An empty value is shown as the IPorRtspURL resource text, with a tooltip listing
            // examples, and the font switches to italic once.
            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.DisplayText = Teldalia.Client.ConfigManager.Properties.Resources.IPorRtspURL;
                this.txtNetworkAddress.ToolTip = string.Format(
                    "{0})\r\n192.168.1.1\r\nrtsp://192.168.1.1:554/h264", Teldalia.Client.ConfigManager.Properties.Resources.Example);

                if (this.txtNetworkAddress.Properties.Appearance.Font.Style != FontStyle.Italic)
                {
                    // The handler is detached around the font change, so any display-text request
                    // the change raises does not run this handler again.
                    this.txtNetworkAddress.CustomDisplayText -= new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
                    this.txtNetworkAddress.Properties.Appearance.Font = new Font(this.txtNetworkAddress.Properties.Appearance.Font, FontStyle.Italic);
                    this.txtNetworkAddress.CustomDisplayText += new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
                }
            }
        }

        private void txtNetworkAddress_TextChanged(object sender, EventArgs e)
        {
            // Italic doubles as the placeholder-mode flag. The first non-empty text switches back
            // to regular, using the same detach pattern.
            if (!string.IsNullOrEmpty(this.txtNetworkAddress.Text) && this.txtNetworkAddress.Properties.Appearance.Font.Style == FontStyle.Italic)
            {
                this.txtNetworkAddress.CustomDisplayText -= new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
                this.txtNetworkAddress.Properties.Appearance.Font = new Font(this.txtNetworkAddress.Properties.Appearance.Font, FontStyle.Regular);
                this.txtNetworkAddress.CustomDisplayText += new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
            }
        }

        private void mruMobile_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Same as mruMobile_Validated, but with the value being accepted from the drop-down.
            UpdateMobiles((string)e.Value);
        }

        /// <summary>
        /// Validate the network is online before run the device configulation page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mruManufacturer_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Both the form and the reader are disposed on every exit. The device must answer at
            // the entered address and web port. A missing model name, a port of 0 or less, or a
            // non-positive type or model code each stop with an error message.
            using (FormVerifyDevice form = new FormVerifyDevice())
            using (SysInfoReader reader = new SysInfoReader())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                SysInfoData data = reader.Read(form.Address, form.WebPort);
                // An unreadable device returns SysInfoData.Empty and is reported as unknown system
                // information.
                if (data == SysInfoData.Empty)
                {
                    CustomMessageBox.Show(Properties.Resources.MsgUnknownSysInfo,
                        Properties.Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(data.ModelName))
                {
                    CustomMessageBox.Show(Properties.Resources.MsgUnknownDeviceModel,
                        Properties.Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (data.CommandPort <= 0)
                {
                    CustomMessageBox.Show(Properties.Resources.MsgUnknownPort,
                        Properties.Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Both DSIDeviceType and DSIDeviceModel must be above 0.
                if (data.DSIDeviceType <= 0 || data.DSIDeviceModel <= 0)
                {
                    CustomMessageBox.Show(Properties.Resources.MsgUnknownInterface,
                        Properties.Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DeviceModel model = null;
                // deviceModels must already be filled by UpdateManufacturer. Models are matched by
                // name only, ignoring case.
                foreach (DeviceModel dm in deviceModels)
                {
                    if (string.Equals(dm.ModelName, data.ModelName, StringComparison.OrdinalIgnoreCase))
                    {
                        model = dm;
                        break;
                    }
                }

                if (model == null)
                {
                    NetworkDeviceInformation info = new NetworkDeviceInformation();
                    info.IPAddress = form.Address;
                    info.ManufacturerName = data.Manufacturer;
                    info.DeviceModelName = data.ModelName;
                    info.DSIDeviceType = data.DSIDeviceType;
                    info.DSIDeviceModel = data.DSIDeviceModel;
                    info.CommandPort = data.CommandPort;
                    info.WebPort = form.WebPort;

                    if (data.SupportPtz != null)
                    {
                        info.IsSupportingPTZ = data.SupportPtz.Value;
                    }

                    // Counts are copied only when the device reports at least one video input;
                    // otherwise they keep NetworkDeviceInformation's defaults.
                    if (data.VideoCount > 0)
                    {
                        info.MaxCameraCount = data.VideoCount;
                        info.MaxAudioInCount = data.AudioInCount;
                        info.MaxRelayCount = data.RelayCount;
                        info.MaxSensorCount = data.SensorCount;
                    }

                    // A recorder type with at most one camera gets 16 for each count. Example:
                    // VideoCount 1 gives MaxCameraCount 16.
                    if (IPFinder.IsRecorderDevice(GlobalProperties.IPFinderFolder, info.DSIDeviceType) && info.MaxCameraCount <= 1)
                    {
                        info.MaxCameraCount = 16;
                        info.MaxAudioInCount = 16;
                        info.MaxRelayCount = 16;
                        info.MaxSensorCount = 16;
                    }

                    // A null result from AddDeviceModel is reported and stops here before the
                    // address is touched.
                    model = PresentationModel.AddDeviceModel(info);
                    if (model == null)
                    {
                        CustomMessageBox.Show(Properties.Resources.MsgCannotAddDeviceModel,
                              Properties.Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The address text is replaced by the verified one, and the reported model name is
                // applied without forcing.
                txtNetworkAddress.Text = form.Address;
                UpdateDeviceModel(data.ModelName, false);
            }
        }

        /// <summary>
        /// Validate the newest web port from the local device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mruDeviceModel_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Plus-kind button runs the verification, which follows the same steps as
            // mruManufacturer_ButtonClick.
            if (e.Button.Kind != ButtonPredefines.Plus)
                return;

            using (FormVerifyDevice form = new FormVerifyDevice())
            using (SysInfoReader reader = new SysInfoReader())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                SysInfoData data = reader.Read(form.Address, form.WebPort);
                // Empty system information means the device did not answer usefully; the user sees
                // the unknown-sysinfo message.
                if (data == SysInfoData.Empty)
                {
                    CustomMessageBox.Show(Resources.MsgUnknownSysInfo,
                        Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(data.ModelName))
                {
                    CustomMessageBox.Show(Resources.MsgUnknownDeviceModel,
                        Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (data.CommandPort <= 0)
                {
                    CustomMessageBox.Show(Resources.MsgUnknownPort,
                        Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (data.DSIDeviceType <= 0 || data.DSIDeviceModel <= 0)
                {
                    CustomMessageBox.Show(Resources.MsgUnknownInterface,
                        Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DeviceModel model = null;
                // Looks for an existing model with the same name among the current manufacturer's
                // models before creating one.
                foreach (DeviceModel dm in deviceModels)
                {
                    if (string.Equals(dm.ModelName, data.ModelName, StringComparison.OrdinalIgnoreCase)) // not 100% safe but workable since device type and model are primary keys
                    {
                        model = dm;
                        break;
                    }
                }

                if (model == null)
                {
                    NetworkDeviceInformation info = new NetworkDeviceInformation();
                    info.IPAddress = form.Address;
                    info.ManufacturerName = data.Manufacturer;
                    info.DeviceModelName = data.ModelName;
                    info.DSIDeviceType = data.DSIDeviceType;
                    info.DSIDeviceModel = data.DSIDeviceModel;
                    info.CommandPort = data.CommandPort;
                    info.WebPort = form.WebPort;

                    if (data.SupportPtz != null)
                    {
                        info.IsSupportingPTZ = data.SupportPtz.Value;
                    }

                    // Capacity counts are taken from the device only when it reports video inputs.
                    if (data.VideoCount > 0)
                    {
                        info.MaxCameraCount = data.VideoCount;
                        info.MaxAudioInCount = data.AudioInCount;
                        info.MaxRelayCount = data.RelayCount;
                        info.MaxSensorCount = data.SensorCount;
                    }

                    // A recorder type that reports at most one camera gets each count set to 16.
                    if (IPFinder.IsRecorderDevice(GlobalProperties.IPFinderFolder, info.DSIDeviceType) && info.MaxCameraCount <= 1)
                    {
                        info.MaxCameraCount = 16;
                        info.MaxAudioInCount = 16;
                        info.MaxRelayCount = 16;
                        info.MaxSensorCount = 16;
                    }

                    // Registers a new model from the probed information; null means it could not
                    // be added.
                    model = PresentationModel.AddDeviceModel(info);
                    if (model == null)
                    {
                        CustomMessageBox.Show(Resources.MsgCannotAddDeviceModel,
                              Resources.VerifyOnlineDevice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Only after success are the address and model editors updated, without forcing.
                txtNetworkAddress.Text = form.Address;
                UpdateDeviceModel(data.ModelName, false);
            }
        }
        #endregion
        #region Overrides
        protected override void Dispose(bool disposing)
        {
            // Runs before the components are released, so the model handlers are detached and
            // ControlDisposing is set while the controls still exist.
            BeforeDisposeComponents(disposing);

            // components holds imageCollection1 and both binding sources, which the designer
            // creates inside this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 
    }
}

/*
 * Edits the interlocking-device settings of one selected device, backed by one of two setting
 * objects (IVCP or parking-violation viewer) whose properties are stored as per-device
 * DeviceSetting rows. Load must run first: it clones the device's camera, creates the
 * DeviceSettingsManager, fills both setting objects and picks the active type from whichever has
 * data. SaveChanges writes the active object's properties as rows in one transaction and deletes
 * the other type's rows, or deletes every row for the device when the active object is empty.
 * CancelChanges reloads from storage, and both paths report back through their finished events.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager {
	public class PmodInterlockingDevice : PmodPageBase, IEditableItem {
		public enum InterLockingDeviceType
		{
			None,
			IVCP,
			ParkingViolationViewer
		}

		/// <summary>
		/// Clone of the loaded device's camera; IsUnsavedChanges reads its change flags and
		/// CancelChanges resets them.
		/// </summary>
		private Camera selectedCamera;

		private DeviceSettingsManager deviceSettings;
	
		// The page binds its boxes to it before a device loads; Mono's Binding finds the property on the object.
		private IVCPSettingData ivcpSettingData = new IVCPSettingData();
		/// <summary>
		/// Stays null until Load runs, unlike the IVCP object, which is created up front.
		/// </summary>
		private ParkingViolationSettingData parkingViolationSettingData;
		private InterLockingDeviceType selectedDeviceType = InterLockingDeviceType.None;

		public event EventHandler SaveChangesFinished;
		public event EventHandler CancelChangesFinished;

		public PmodInterlockingDevice(PmodConfigManager model) : base(model) { }

		public Device SelectedDevice
		{
			get { return (Device)SelectedEntity; }
			set { SelectedEntity = value; }
		}

		public Camera SelectedCamera
		{
			get { return selectedCamera; }
		}

		/// <summary>
		/// Test if there are unsaved changes in the camera.
		/// </summary>
		public bool IsUnsavedChanges
		{
			get 
			{
				if ((SelectedCamera != null) &&
						(SelectedCamera.HasChanged()))
					return true;
				else
					return false;
			}
		}

		public IVCPSettingData IVCPSettingData
		{
			get { return ivcpSettingData; }
		}

		public ParkingViolationSettingData ParkingViolationSettingData
		{
			get { return parkingViolationSettingData; }
		}

		public InterLockingDeviceType SelectedDeviceType
		{
			get { return selectedDeviceType; }
			set { selectedDeviceType = value; }
		}

		/// <summary>
		/// Prefix of each stored Attribute key, e.g. "IVCPSettingData" giving
		/// "IVCPSettingData.IVCPIP"; it falls back to the IVCP name for None.
		/// </summary>
		private string ClassTypeName
		{
			get
			{
				string retClassTypeName = typeof(IVCPSettingData).Name;
				if (SelectedDeviceType == InterLockingDeviceType.ParkingViolationViewer)
				{
					retClassTypeName = typeof(ParkingViolationSettingData).Name;
				}

				return retClassTypeName;
			}
		}

		/// <summary>
		/// Null for None, which makes IsExistInterLockingData return false, so SaveChanges deletes
		/// the device's rows.
		/// </summary>
		private object GetInterLockingData
		{
			get
			{
				object retData = null;
				if (selectedDeviceType == InterLockingDeviceType.IVCP)
				{
					retData = ivcpSettingData;
				}
				else if (selectedDeviceType == InterLockingDeviceType.ParkingViolationViewer)
				{
					retData = parkingViolationSettingData;
				}
				return retData;
			}
		}

		/// <summary>
		/// Reached only for IVCP or ParkingViolationViewer, because SaveChanges skips this path
		/// when the type is None.
		/// </summary>
		private PropertyInfo[] GetClassProperties
		{
			get
			{
				if (selectedDeviceType == InterLockingDeviceType.IVCP)
				{
					return typeof(IVCPSettingData).GetProperties();
				}
				return typeof(ParkingViolationSettingData).GetProperties();
			}
		}

		/// <summary>
		/// SaveChanges keeps only the reflected properties whose names contain this prefix.
		/// </summary>
		private string GetFirstClassName
		{
			get
			{
				if (selectedDeviceType == InterLockingDeviceType.IVCP)
				{
					return "IVCP";
				}
				else if (selectedDeviceType == InterLockingDeviceType.ParkingViolationViewer)
				{
					return "ParkingViolation";
				}

				return string.Empty;
			}
		}

		private void OnSaveChangesFinished()
		{
			if (SaveChangesFinished == null)
				return;

			SaveChangesFinished(this, EventArgs.Empty);
		}

		private void OnCancelChangesFinished()
		{
			if (CancelChangesFinished == null)
				return;

			CancelChangesFinished(this, EventArgs.Empty);
		}

		/// <summary>
		/// Matches a row on both DeviceID and the full "TypeName.Property" key, and returns the
		/// row's Clone() so the change is applied through the transaction; null means no row exists
		/// yet.
		/// </summary>
		private DeviceSetting IsAddingData(SortedBindingList<DeviceSetting> deviceSettings, string saveName)
		{
			foreach (DeviceSetting item in deviceSettings)
			{
				if (item.DeviceID == SelectedDevice.DeviceID
					&& item.Attribute == string.Format("{0}.{1}", ClassTypeName, saveName))
				{
					return item.Clone();
				}
			}

			return null;
		}

		private void SaveSettingData(TransactionTask trans, SortedBindingList<DeviceSetting> deviceSettings, string saveName)
		{
			// Builds a new row when IsAddingData finds none, otherwise updates the existing one;
			// both branches choose the value the same way.
			DeviceSetting returnData = IsAddingData(deviceSettings, saveName);
			if (returnData == null)
			{

				DeviceSetting setting = new DeviceSetting();
				setting.DeviceID = SelectedDevice.DeviceID;
				setting.Attribute = string.Format("{0}.{1}", ClassTypeName, saveName);

				if (selectedDeviceType == InterLockingDeviceType.IVCP)
				{
					// The keyword must occur after index 0, e.g. "IP" at index 4 in "IVCPIP". The
					// first matching keyword wins; with no match, Value is left as it was.
					if (saveName.IndexOf("IP", StringComparison.Ordinal) > 0)
					{
						setting.Value = ivcpSettingData.IVCPIP;
					}
					else if (saveName.IndexOf("Port", StringComparison.Ordinal) > 0)
					{
						// Ports are stored as text through ToString().
						setting.Value = ivcpSettingData.IVCPPort.ToString();
					}
					else if (saveName.IndexOf("ID", StringComparison.Ordinal) > 0)
					{
						setting.Value = ivcpSettingData.IVCPID;
					}
					else if (saveName.IndexOf("Password", StringComparison.Ordinal) > 0)
					{
						setting.Value = ivcpSettingData.IVCPPassword;
					}
					else if (saveName.IndexOf("UniqueCode", StringComparison.Ordinal) > 0)
					{
						setting.Value = ivcpSettingData.IVCPUniqueCode;
					}
				}
				else
				{
					if (saveName.IndexOf("IP", StringComparison.Ordinal) > 0)
					{
						setting.Value = parkingViolationSettingData.ParkingViolationIP;
					}
					else if (saveName.IndexOf("Port", StringComparison.Ordinal) > 0)
					{
						setting.Value = parkingViolationSettingData.ParkingViolationPort.ToString();
					}
					else if (saveName.IndexOf("ID", StringComparison.Ordinal) > 0)
					{
						setting.Value = parkingViolationSettingData.ParkingViolationID;
					}
					else if (saveName.IndexOf("Password", StringComparison.Ordinal) > 0)
					{
						setting.Value = parkingViolationSettingData.ParkingViolationPassword;
					}
					else if (saveName.IndexOf("UniqueCode", StringComparison.Ordinal) > 0)
					{
						setting.Value = parkingViolationSettingData.ParkingViolationUniqueCode;
					}
				}

				trans.AddEntity(setting);
			}
			else
			{
				if (selectedDeviceType == InterLockingDeviceType.IVCP)
				{
					if (saveName.IndexOf("IP", StringComparison.Ordinal) > 0)
					{
						returnData.Value = ivcpSettingData.IVCPIP;
					}
					else if (saveName.IndexOf("Port", StringComparison.Ordinal) > 0)
					{
						returnData.Value = ivcpSettingData.IVCPPort.ToString();
					}
					else if (saveName.IndexOf("ID", StringComparison.Ordinal) > 0)
					{
						returnData.Value = ivcpSettingData.IVCPID;
					}
					else if (saveName.IndexOf("Password", StringComparison.Ordinal) > 0)
					{
						returnData.Value = ivcpSettingData.IVCPPassword;
					}
					else if (saveName.IndexOf("UniqueCode", StringComparison.Ordinal) > 0)
					{
						returnData.Value = ivcpSettingData.IVCPUniqueCode;
					}
				}
				else
				{
					if (saveName.IndexOf("IP", StringComparison.Ordinal) > 0)
					{
						returnData.Value = parkingViolationSettingData.ParkingViolationIP;
					}
					else if (saveName.IndexOf("Port", StringComparison.Ordinal) > 0)
					{
						returnData.Value = parkingViolationSettingData.ParkingViolationPort.ToString();
					}
					else if (saveName.IndexOf("ID", StringComparison.Ordinal) > 0)
					{
						returnData.Value = parkingViolationSettingData.ParkingViolationID;
					}
					else if (saveName.IndexOf("Password", StringComparison.Ordinal) > 0)
					{
						returnData.Value = parkingViolationSettingData.ParkingViolationPassword;
					}
					else if (saveName.IndexOf("UniqueCode", StringComparison.Ordinal) > 0)
					{
						returnData.Value = parkingViolationSettingData.ParkingViolationUniqueCode;
					}
				}

				trans.UpdateEntity(returnData);
			}
		}

		private void LoadDeviceSettingData()
		{
			// Fresh objects replace the old ones, so page bindings and the PropertyChanged
			// subscription must be reattached to the new instances.
			ivcpSettingData = new IVCPSettingData();
			deviceSettings.LoadSettingsToObject(ivcpSettingData, SelectedDevice);
			bool isIVCPData = IsExistInterLockingData(ivcpSettingData, InterLockingDeviceType.IVCP);

			parkingViolationSettingData = new ParkingViolationSettingData();
			deviceSettings.LoadSettingsToObject(parkingViolationSettingData, SelectedDevice);
			bool isParkingViolationData =
					IsExistInterLockingData(parkingViolationSettingData, InterLockingDeviceType.ParkingViolationViewer);

			// If both types have stored data, IVCP takes priority.
			if (isIVCPData)
			{
				SelectedDeviceType = InterLockingDeviceType.IVCP;
				return;
			}

			if (isParkingViolationData)
			{
				SelectedDeviceType = InterLockingDeviceType.ParkingViolationViewer;
				return;
			}

			if (!isIVCPData && !isParkingViolationData)
			{
				SelectedDeviceType = InterLockingDeviceType.None;
			}
		}

		protected override void InitPmod()
		{
		}

		public void SaveChanges()
		{
			try
			{
				// Only the selected type's object is tested; for None it is null and the else
				// branch runs.
				if (IsExistInterLockingData(GetInterLockingData, selectedDeviceType))
				{
					// Snapshot of this device's rows, used both to decide insert or update and to
					// find rows of the other type to delete.
					SortedBindingList<DeviceSetting> lstAvailDeviceSettings =
									DataModel.GetEntityList<DeviceSetting>().Filter(EntityField.DeviceSetting_DeviceID,
									SelectedDevice.DeviceID);

					using (TransactionTask trans = new TransactionTask(DataModel))
					{
						foreach (PropertyInfo item in GetClassProperties)
						{
							if (item.Name.IndexOf(GetFirstClassName) >= 0)
							{
								SaveSettingData(trans, lstAvailDeviceSettings, item.Name);
							}
						}
						// E.g. saving IVCP deletes every row starting
						// "ParkingViolationSettingData.", so one device keeps settings for a
						// single type.
						string otherPrefix = (selectedDeviceType == InterLockingDeviceType.IVCP
							? typeof(ParkingViolationSettingData).Name : typeof(IVCPSettingData).Name) + ".";
						foreach (DeviceSetting setting in lstAvailDeviceSettings)
						{
							if (setting.Attribute != null && setting.Attribute.StartsWith(otherPrefix, StringComparison.Ordinal))
							{
								trans.DeleteEntity<DeviceSetting>(setting.ID);
							}
						}
						// All inserts, updates and deletes go into one commit; an exception before
						// this point skips the commit.
						trans.Commit();
					}
				}
				else
				{
					using (TransactionTask trans = new TransactionTask(DataModel))
					{
						foreach (DeviceSetting item in DataModel.GetEntityList<DeviceSetting>().Filter(EntityField.DeviceSetting_DeviceID,
																						SelectedDevice.DeviceID))
						{
							trans.DeleteEntity<DeviceSetting>(item.ID);
						}
						trans.Commit();
					}
				}

				// Raised only on success; failures are logged and reported through
				// OnErrorMessageRaised instead.
				OnSaveChangesFinished();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
			}

		}

		/// <summary>
		/// Needs a prior Load, because deviceSettings, SelectedDevice and SelectedCamera are set
		/// there.
		/// </summary>
		public void CancelChanges()
		{
			try
			{
				// Only failures of this first reload are caught and logged; LoadDeviceSettingData
				// below reloads into new objects anyway.
				deviceSettings.LoadSettingsToObject(ivcpSettingData, SelectedDevice);
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}

			SelectedCamera.ResetChangeFlags();
			LoadDeviceSettingData();
			// Only IVCP edits are wired to OnEditableDataChanged; the parking-violation object has
			// no handler here.
			ivcpSettingData.PropertyChanged += ivcpSettingData_PropertyChanged;
			OnCancelChangesFinished();
		}

		public void Load(object objEntity)
		{
			// Any object that is not a Device, null included, raises the exception below.
			Device device = objEntity as Device;

			if (device == null)
				throw new Exception("Not selected entity");

			//load initial data
			selectedCamera = device.Camera.Clone();
			// The camera is cloned before SelectedDevice is assigned, and the settings manager
			// must exist before LoadDeviceSettingData reads through it.
			SelectedDevice = device;
			deviceSettings = new DeviceSettingsManager(DataModel, SelectedDevice);
			LoadDeviceSettingData();
			ivcpSettingData.PropertyChanged += ivcpSettingData_PropertyChanged;
		}

		public void LoadData(Device device)
		{
			Load(device);
		}

		public bool IsSaveOK()
		{
			var errorMessages = new List<ValidationError>();
			
			if (errorMessages.Count > 0)
			{
				OnValidationError(errorMessages);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false for null, for None, or when all five fields are empty and the port is 0.
		/// One non-empty field or a non-zero port counts as data.
		/// </summary>
		public bool IsExistInterLockingData(object objData, InterLockingDeviceType type)
		{
			if (objData == null)
			{
				return false;
			}

			if (type == InterLockingDeviceType.IVCP)
			{
				if (string.IsNullOrEmpty((objData as IVCPSettingData).IVCPIP) &&
					(objData as IVCPSettingData).IVCPPort == 0 &&
					string.IsNullOrEmpty((objData as IVCPSettingData).IVCPID) &&
					string.IsNullOrEmpty((objData as IVCPSettingData).IVCPPassword) &&
					string.IsNullOrEmpty((objData as IVCPSettingData).IVCPUniqueCode))
				{
					return false;
				}

				return true;
			}

			if (type == InterLockingDeviceType.ParkingViolationViewer)
			{
				if (string.IsNullOrEmpty((objData as ParkingViolationSettingData).ParkingViolationIP) &&
					(objData as ParkingViolationSettingData).ParkingViolationPort == 0 &&
					string.IsNullOrEmpty((objData as ParkingViolationSettingData).ParkingViolationID) &&
						string.IsNullOrEmpty(parkingViolationSettingData.ParkingViolationPassword) &&
					string.IsNullOrEmpty((objData as ParkingViolationSettingData).ParkingViolationUniqueCode))
				{
					return false;
				}

				return true;
			}

			return false;
		}

		public override void Dispose()
		{
		}

		/// <summary>
		/// Forwards each IVCP property change so the page can mark its data as edited.
		/// </summary>
		void ivcpSettingData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnEditableDataChanged();
		}
	}
}

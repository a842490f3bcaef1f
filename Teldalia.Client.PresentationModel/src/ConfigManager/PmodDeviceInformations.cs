/*
 * Gives a device configuration page a working copy of the data model's devices to edit, validate,
 * and then save or discard. Load and LoadData build that copy with MakeClonedDevices, which clones
 * each device and points it back at the data model, and they also refill the manufacturer list.
 * The copy is sorted by model name and tracks its own changes. SaveChanges writes the copy in one
 * transaction and then rebuilds it from the model, while CancelChanges only rebuilds it, so edits
 * live in the clones until saved. Changes to the copy reach OnEditableDataChanged through the
 * list's ListChanged handler, and validation checks each Device_ field of a clone through
 * reflection.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.Client;

using Teldalia.Client.Shared;

using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
	public class PmodDeviceInformations : PmodPageBase, IEditableItem
	{
		/// <summary>
		/// The working copy the page edits. MakeClonedDevices replaces it with a new list object,
		/// so callers should read CustomDevices again after Load, SaveChanges or CancelChanges.
		/// </summary>
		private SortedBindingList<Device> clonedDevices = new SortedBindingList<Device>();
		/// <summary>
		/// Picker items for manufacturers. The first entry is [NONE] with a null value. The list is
		/// cleared and refilled in place rather than replaced.
		/// </summary>
		private List<GenericListItem> customManufacturers = new List<GenericListItem>();

		#region Events

		public event EventHandler SaveChangesFinished;
		private void OnSaveChangesFinished()
		{
			if (this.SaveChangesFinished != null)
				this.SaveChangesFinished(this, EventArgs.Empty);
		}

		public event EventHandler CancelChangesFinished;
		private void OnCancelChangesFinished()
		{
			if (this.CancelChangesFinished != null)
				this.CancelChangesFinished(this, EventArgs.Empty);
		}

		#endregion

		public PmodDeviceInformations(PmodConfigManager model)
			: base(model)
		{			
		}
		
		#region Properties

		public bool IsUnsavedChanges
		{
			// Unsaved changes follow the copy's tracking state, even when the copy is empty.
			get { return CustomDevices.IsListChanged; }
		}

		public SortedBindingList<Device> CustomDevices
		{
			get { return this.clonedDevices; }
		}

		public SortedBindingList<Site> Sites
		{
			get { return DataModel.Sites; }
		}

		/// <summary>
		/// Only groups of type CustomGroup are offered, filtered from the data model's groups each
		/// time the property is read.
		/// </summary>
		public SortedBindingList<CustomGroup> CustomGroups
		{
			get { return DataModel.CustomGroups.Filter(EntityField.CustomGroup_GroupType, CustomGroupType.CustomGroup); }
		}

		public List<GenericListItem> CustomManufacturers
		{
			get { return this.customManufacturers; }
		}

		protected SortedBindingList<Manufacturer> Manufacturers
		{
			get { return DataModel.Manufacturers; }
		}
		
		protected SortedBindingList<DeviceModel> DeviceModels
		{
			get { return DataModel.DeviceModels; }
		}

		protected SortedBindingList<Device> Devices
		{
			get { return DataModel.Devices; }
		}
		#endregion

		#region Overriden methods

		protected override void InitPmod()
		{
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Rebuilds the working copy from the model's devices, and each clone gets the data model
		/// as its DataStore. Sorting, notification, tracking and the handler are all set up after
		/// every Add, so the initial fill happens before change tracking is on and before the
		/// handler is attached.
		/// </summary>
		protected void MakeClonedDevices()
		{
			this.clonedDevices = new SortedBindingList<Device>();
			Device entityClone;

			foreach (Device entity in this.Devices)
			{
				entityClone = entity.Clone(false) as Device;
				entityClone.DataStore = DataModel;

				this.clonedDevices.Add(entityClone);
			}
			this.clonedDevices.Sort("DeviceModelName");
            clonedDevices.EnableChangeNotification(true);
			this.clonedDevices.EnableListChangeTracking(true);
			this.clonedDevices.ListChanged += new ListChangedEventHandler(clonedDevices_ListChanged);
		}

		/// <summary>
		/// Rebuilt from the model's manufacturers on each Load. Item 0 is always the [NONE] entry,
		/// so a model with no manufacturers still yields one item.
		/// </summary>
		protected void MakeCustomManufacturers()
		{
			this.customManufacturers.Clear();
			this.customManufacturers.Add(new GenericListItem("[NONE]", null));
			foreach (Manufacturer manufacturer in this.Manufacturers)
			{
				this.customManufacturers.Add(new GenericListItem(manufacturer.Name, manufacturer));
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Saves the whole working copy in one transaction, clears its tracking lists, rebuilds it
		/// from the model and then raises SaveChangesFinished. On any exception the error is logged
		/// and reported through OnErrorMessageRaised, the copy keeps its edits, and no finished
		/// event fires.
		/// </summary>
		public void SaveChanges()
		{
			try
			{
				using (TransactionTask transaction = new TransactionTask(this.DataModel))
				{
					transaction.SaveEntityList<Device>(this.CustomDevices);
					transaction.Commit();
				}
				this.CustomDevices.ClearChangeTrackingLists();
				MakeClonedDevices();
				OnSaveChangesFinished();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
			}
		}

		/// <summary>
		/// Discards all edits by rebuilding the copy from the model. A failure is only logged, and
		/// CancelChangesFinished does not fire.
		/// </summary>
		public void CancelChanges()
		{
			try
			{
				MakeClonedDevices();
				OnCancelChangesFinished();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}

		/// <summary>
		/// Both lists are rebuilt before SelectedEntity is set, so any handler reacting to the new
		/// selection reads the rebuilt lists.
		/// </summary>
		public void Load(object objEntity)
		{
			this.isAddingNew = false;
			MakeClonedDevices();
			MakeCustomManufacturers();
			this.SelectedEntity = objEntity;
		}

		/// <summary>
		/// Loads with no selected entity, then announces the empty selection.
		/// </summary>
		public void LoadData()
		{
			this.Load(null);
			this.OnSelectedObjectChanged(null);
		}

		/// <summary>
		/// The page-level check always passes. Per-device checks go through IsSaveOK(Device).
		/// </summary>
		public bool IsSaveOK()
		{
			return true;
		}

		public bool IsSaveOK(Device device)
		{
			return string.IsNullOrEmpty(ValidateData(device));
		}
		#endregion

		public override void Dispose()
		{
		}

		/// <summary>
		/// Checks every EntityField whose name starts with Device_ by reading the matching device
		/// property through reflection and passing it to the field overload. Messages are joined
		/// with CRLF in the order Enum.GetNames returns the fields, and an empty string means
		/// valid. For example, an empty name plus a null address gives MsgEmptyDeviceName, a line
		/// break, then MsgEmptyNetAddress, in whichever order those fields come.
		/// </summary>
		public string ValidateData(Device device)
		{
			string strRet = String.Empty;

			foreach (string pName in Enum.GetNames(typeof(EntityField)))
			{
				if (pName.IndexOf("Device_", StringComparison.Ordinal) == 0)
				{
					EntityField field = (EntityField)Enum.Parse(typeof(EntityField), pName);
					object val = Utilities.GetProperty(device.GetType(), Utilities.GetPropertyNameFromEntityField(field)).GetValue(device, null);
					string temp = this.ValidateData(field, device, ref val);
					if (!string.IsNullOrEmpty(temp))
					{
						if (!string.IsNullOrEmpty(strRet))
							strRet += "\r\n";
						strRet += temp;
					}
				}
			}
			return strRet;
		}

		/// <summary>
		/// Checks one field's proposed value, and fields without a case pass with an empty string.
		/// newValue is passed by ref, but no case here changes it.
		/// </summary>
		public string ValidateData(EntityField field, Device targetDevice, ref object newValue)
		{
			switch (field)
			{
				case EntityField.Device_DeviceName:
					if (newValue == null)
						return Resources.MsgEmptyDeviceName;
					else
					{
						string deviceName = (string)newValue;
						if (string.IsNullOrEmpty(deviceName))
							return Resources.MsgEmptyDeviceName;

						// A duplicate is another device in the working copy with a different ID,
						// the same name and the same device type. Because of the ID test, the
						// device itself never counts, and the same name on a different device type
						// is allowed.
						foreach (Device device in this.CustomDevices.Filter(field, newValue))
						{
							if (device.DeviceModel.DeviceTypeEnum == targetDevice.DeviceModel.DeviceTypeEnum &&
								device.ID != targetDevice.ID &&
								device.DeviceName == deviceName)
								return Resources.MsgDuplicateDeviceName;
						}
					}
					break;
				case EntityField.Device_NetAddress:
					if ((newValue == null) || (string.IsNullOrEmpty((string)newValue)))
						return Resources.MsgEmptyNetAddress;
					break;
				case EntityField.Device_Enabled:
                    if (Convert.ToBoolean(newValue))
					    if (DataModel.LicenseManager.GetRemainCameraCount() > 0)
						    return Resources.MsgCantMakeEnableCamera;
					break;
			}
			return string.Empty;
		}

		/// <summary>
		/// Builds a new picker list for one manufacturer: [NONE] with a null value first, then that
		/// manufacturer's models. An ID with no models yields only the [NONE] item.
		/// </summary>
		public List<GenericListItem> GetDeviceModels(int manufacturerID)
		{
			List<GenericListItem> result = new List<GenericListItem>();
			result.Add(new GenericListItem("[NONE]", null));

			foreach (DeviceModel deviceModel in DeviceModels.Filter(EntityField.DeviceModel_ManufacturerID, manufacturerID))
			{
				result.Add(new GenericListItem(deviceModel.ModelName, deviceModel));
			}
			
			return result;
		}

		/// <summary>
		/// With excludeChild set, only devices whose ParentDeviceID is zero or negative are kept,
		/// so IDs 0 and -1 pass and 5 is dropped. The result holds the same clone objects as
		/// CustomDevices, so edits through it change the working copy.
		/// </summary>
		public SortedBindingList<Device> GetDevices(bool excludeChild)
		{
			SortedBindingList<Device> result = new SortedBindingList<Device>();

			foreach (Device device in CustomDevices)
			{
				if ((!excludeChild) || device.ParentDeviceID <= 0)
				{
					result.Add(device);
				}
			}
			
			return result;
		}

		#region Events

		/// <summary>
		/// Any change the working copy reports marks the page as edited.
		/// </summary>
		private void clonedDevices_ListChanged(object sender, ListChangedEventArgs e)
		{
			OnEditableDataChanged();
		}

		#endregion
	}
}

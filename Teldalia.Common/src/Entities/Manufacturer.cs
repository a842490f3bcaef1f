using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
  [TableName("Manufacturers")]
  [Serializable]
  public partial class Manufacturer : TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "Manufacturer";

    private int _ManufacturerID;
    private bool _ManufacturerIDChanged;
    private string _Name = String.Empty;
    private bool _NameChanged;

    public override EntityType EntityType
    {
      get { return EntityType.Manufacturer; }
    }

    public Manufacturer()
    {
      CustomConstructor();
    }

    /// <summary>
    /// A missing or unconvertible value keeps its default. The EntityChanged entry is required.
    /// </summary>
    public Manufacturer(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("ManufacturerID"))
          _ManufacturerID = (int)Convert.ChangeType(values["ManufacturerID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("Name"))
          _Name = (string)Convert.ChangeType(values["Name"], typeof(string));
      }
      catch
      {
      }
      RestoreCustomObjectData(values);
      ResetChangeFlags();
      EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_ManufacturerID != 0)
        info.AddValue("ManufacturerID", _ManufacturerID);
      if (_Name != String.Empty)
        info.AddValue("Name", _Name);
      info.AddValue("EntityChanged", EntityChanged);
      GetCustomObjectData(info, context);
    }

    /// <summary>
    /// Each column is read on its own; a missing or invalid column leaves that field unchanged.
    /// </summary>
    public override void LoadFromDataReader(IDataReader dr)
    {
      try
      {
        _ManufacturerID = (int)dr["ManufacturerID"];
      }
      catch
      {
      }
      try
      {
        _Name = dr["Name"] == DBNull.Value ? String.Empty : (string)dr["Name"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      _DeviceModelsUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _ManufacturerID;
      }
      // The ID can be set once, while it is 0 or negative; reassigning it throws.
      set
      {
        if (_ManufacturerID <= 0)
        {
          _ManufacturerID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, TypeName, "attempt to change ID value");
      }
    }

    public Manufacturer Clone()
    {
      return (Manufacturer)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      EntityChanged = false;
      _ManufacturerIDChanged = false;
      _NameChanged = false;
      ResetCustomChangeFlags();
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
    [SoftwareIdentity(100000)]
    public int ManufacturerID
    {
      get
      {
        return _ManufacturerID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_ManufacturerID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("ManufacturerID", _ManufacturerID, value);
          EntityChanged = true;
          _ManufacturerID = value;
          _ManufacturerIDChanged = true;
          OnPropertyChanged("ManufacturerID");
        }
      }
    }

    public bool ManufacturerIDChanged()
    {
      return _ManufacturerIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 100)]
    public string Name
    {
      get
      {
        return _Name;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_Name != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("Name", _Name, value);
          EntityChanged = true;
          _Name = value;
          _NameChanged = true;
          OnPropertyChanged("Name");
        }
      }
    }

    public bool NameChanged()
    {
      return _NameChanged;
    }

    private SortedBindingList<DeviceModel> _DeviceModels = new SortedBindingList<DeviceModel>();
    private DateTime _DeviceModelsUpdatedTime = DateTime.MinValue;

    [ForeignKey("ManufacturerID", typeof(DeviceModel))]
    public SortedBindingList<DeviceModel> DeviceModels
    {
      get
      {
        // The list is fetched again only when DeviceModel data changed since the last fetch.
        DateTime updatedTime = _DeviceModelsUpdatedTime;
        if (DataStore != null && _ManufacturerID > 0 && this.CheckEntityChangedTime<DeviceModel>(ref updatedTime))
        {
          _DeviceModels = DataStore.GetEntityList<DeviceModel>().Filter(EntityField.DeviceModel_ManufacturerID, _ManufacturerID);
          _DeviceModelsUpdatedTime = updatedTime;
        }
        return _DeviceModels;
      }
      set
      {
        _DeviceModels = value;
      }
    }

    /// <summary>
    /// The name shown for the manufacturer.
    /// </summary>
    public string DisplayText
    {
      get { return Name; }
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      Manufacturer other = obj as Manufacturer;
      if (other == null)
        return false;
      if (ManufacturerID != other.ManufacturerID || Name != other.Name)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
  [TableName("StreamingRelayServers")]
  [Serializable]
  public partial class StreamingRelayServer : TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "StreamingRelayServer";

    private int _StreamingRelayServerID;
    private bool _StreamingRelayServerIDChanged;
    private int _StorageServerID;
    private bool _StorageServerIDChanged;
    [NonSerialized]
    private StorageServer _StorageServer;
    private DateTime _StorageServerUpdatedTime = DateTime.MinValue;
    private string _RelayServerLocalAdress = String.Empty;
    private bool _RelayServerLocalAdressChanged;
    private string _RelayServerPublicAddress = String.Empty;
    private bool _RelayServerPublicAddressChanged;
    private int _RelayServerPort;
    private bool _RelayServerPortChanged;

    public override EntityType EntityType
    {
      get { return EntityType.StreamingRelayServer; }
    }

    public StreamingRelayServer()
    {
      CustomConstructor();
    }

    /// <summary>
    /// A missing or unconvertible value keeps its default. The EntityChanged entry is required.
    /// </summary>
    public StreamingRelayServer(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("StreamingRelayServerID"))
          _StreamingRelayServerID = (int)Convert.ChangeType(values["StreamingRelayServerID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("StorageServerID"))
          _StorageServerID = (int)Convert.ChangeType(values["StorageServerID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("RelayServerLocalAdress"))
          _RelayServerLocalAdress = (string)Convert.ChangeType(values["RelayServerLocalAdress"], typeof(string));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("RelayServerPublicAddress"))
          _RelayServerPublicAddress = (string)Convert.ChangeType(values["RelayServerPublicAddress"], typeof(string));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("RelayServerPort"))
          _RelayServerPort = (int)Convert.ChangeType(values["RelayServerPort"], typeof(int));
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
      if (_StreamingRelayServerID != 0)
        info.AddValue("StreamingRelayServerID", _StreamingRelayServerID);
      if (_StorageServerID != 0)
        info.AddValue("StorageServerID", _StorageServerID);
      if (_RelayServerLocalAdress != String.Empty)
        info.AddValue("RelayServerLocalAdress", _RelayServerLocalAdress);
      if (_RelayServerPublicAddress != String.Empty)
        info.AddValue("RelayServerPublicAddress", _RelayServerPublicAddress);
      if (_RelayServerPort != 0)
        info.AddValue("RelayServerPort", _RelayServerPort);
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
        _StreamingRelayServerID = (int)dr["StreamingRelayServerID"];
      }
      catch
      {
      }
      try
      {
        _StorageServerID = (int)dr["StorageServerID"];
      }
      catch
      {
      }
      try
      {
        _RelayServerLocalAdress = dr["RelayServerLocalAdress"] == DBNull.Value ? String.Empty : (string)dr["RelayServerLocalAdress"];
      }
      catch
      {
      }
      try
      {
        _RelayServerPublicAddress = dr["RelayServerPublicAddress"] == DBNull.Value ? String.Empty : (string)dr["RelayServerPublicAddress"];
      }
      catch
      {
      }
      try
      {
        _RelayServerPort = (int)dr["RelayServerPort"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      _StorageServerUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _StreamingRelayServerID;
      }
      // The ID can be set once, while it is 0 or negative; reassigning it throws.
      set
      {
        if (_StreamingRelayServerID <= 0)
        {
          _StreamingRelayServerID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, TypeName, "attempt to change ID value");
      }
    }

    public StreamingRelayServer Clone()
    {
      return (StreamingRelayServer)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      EntityChanged = false;
      _StreamingRelayServerIDChanged = false;
      _StorageServerIDChanged = false;
      _RelayServerLocalAdressChanged = false;
      _RelayServerPublicAddressChanged = false;
      _RelayServerPortChanged = false;
      ResetCustomChangeFlags();
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int StreamingRelayServerID
    {
      get
      {
        return _StreamingRelayServerID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_StreamingRelayServerID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("StreamingRelayServerID", _StreamingRelayServerID, value);
          EntityChanged = true;
          _StreamingRelayServerID = value;
          _StreamingRelayServerIDChanged = true;
          OnPropertyChanged("StreamingRelayServerID");
        }
      }
    }

    public bool StreamingRelayServerIDChanged()
    {
      return _StreamingRelayServerIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(StorageServer), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int StorageServerID
    {
      get
      {
        return _StorageServerID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_StorageServerID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("StorageServerID", _StorageServerID, value);
          EntityChanged = true;
          _StorageServerID = value;
          _StorageServerIDChanged = true;
          _StorageServerUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _StorageServer = null;
          OnPropertyChanged("StorageServerID");
        }
      }
    }

    public bool StorageServerIDChanged()
    {
      return _StorageServerIDChanged;
    }

    [ForeignKey("StorageServerID", typeof(StorageServer))]
    public StorageServer StorageServer
    {
      get
      {
        DateTime updatedTime = _StorageServerUpdatedTime;
        if (DataStore != null && _StorageServerID > 0 && this.CheckEntityChangedTime<StorageServer>(ref updatedTime))
        {
          _StorageServer = DataStore.FindEntityByID<StorageServer>(_StorageServerID);
          _StorageServerUpdatedTime = updatedTime;
        }
        return _StorageServer;
      }
      set
      {
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _StorageServer = value;
        StorageServerID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
    public string RelayServerLocalAdress
    {
      get
      {
        return _RelayServerLocalAdress;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_RelayServerLocalAdress != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("RelayServerLocalAdress", _RelayServerLocalAdress, value);
          EntityChanged = true;
          _RelayServerLocalAdress = value;
          _RelayServerLocalAdressChanged = true;
          OnPropertyChanged("RelayServerLocalAdress");
        }
      }
    }

    public bool RelayServerLocalAdressChanged()
    {
      return _RelayServerLocalAdressChanged;
    }

    [Data.DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
    public string RelayServerPublicAddress
    {
      get
      {
        return _RelayServerPublicAddress;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_RelayServerPublicAddress != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("RelayServerPublicAddress", _RelayServerPublicAddress, value);
          EntityChanged = true;
          _RelayServerPublicAddress = value;
          _RelayServerPublicAddressChanged = true;
          OnPropertyChanged("RelayServerPublicAddress");
        }
      }
    }

    public bool RelayServerPublicAddressChanged()
    {
      return _RelayServerPublicAddressChanged;
    }

    [Data.DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
    public int RelayServerPort
    {
      get
      {
        return _RelayServerPort;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_RelayServerPort != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("RelayServerPort", _RelayServerPort, value);
          EntityChanged = true;
          _RelayServerPort = value;
          _RelayServerPortChanged = true;
          OnPropertyChanged("RelayServerPort");
        }
      }
    }

    public bool RelayServerPortChanged()
    {
      return _RelayServerPortChanged;
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      StreamingRelayServer other = obj as StreamingRelayServer;
      if (other == null)
        return false;
      if (StreamingRelayServerID != other.StreamingRelayServerID || StorageServerID != other.StorageServerID || RelayServerLocalAdress != other.RelayServerLocalAdress || RelayServerPublicAddress != other.RelayServerPublicAddress || RelayServerPort != other.RelayServerPort)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}

/*
 * One client-side setting with a category, attribute, value and value type. It raises
 * PropertyChanged only when a property actually changes and records the UTC time of that change.
 * Each setter returns early on an equal value, so assigning the same Value twice raises one
 * notification and keeps the first timestamp. ID always reads 0.
 */
using Teldalia.Common.Entities;
using System;
using System.ComponentModel;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class LocalClientSetting : INotifyPropertyChanged, ISetting
  {
    private int _Category;
    private string _Attribute;
    private SettingValueType _ValueType;
    private string _Value;
    private DateTime _lastUpdatedTime;

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propName)
    {
      // The timestamp is taken before the subscriber check, so it updates even when nothing
      // listens.
      this._lastUpdatedTime = DateTime.UtcNow;
      if (this.PropertyChanged == null)
        return;
      this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
    }

    public LocalClientSetting()
    {
    }

    public int ID
    {
      get
      {
        return 0;
      }
    }

    public int Category
    {
      get
      {
        return this._Category;
      }
      set
      {
        if (this._Category == value)
          return;
        this._Category = value;
        this.OnPropertyChanged("Category");
      }
    }

    public string Attribute
    {
      get
      {
        return this._Attribute;
      }
      set
      {
        // Strings are compared by content here, so a different string instance with the same text
        // counts as unchanged.
        if (this._Attribute == value)
          return;
        this._Attribute = value;
        this.OnPropertyChanged("Attribute");
      }
    }

    public string Value
    {
      get
      {
        return this._Value;
      }
      set
      {
        if (this._Value == value)
          return;
        this._Value = value;
        this.OnPropertyChanged("Value");
      }
    }

    public SettingValueType ValueType
    {
      get
      {
        return this._ValueType;
      }
      set
      {
        if (this._ValueType == value)
        {
          return;
        }
        else
        {
          this._ValueType = value;
          this.OnPropertyChanged("ValueType");
        }
      }
    }

    public DateTime LastUpdatedTime
    {
      get
      {
        return this._lastUpdatedTime;
      }
      // Setting the time directly raises no PropertyChanged notification.
      set
      {
        this._lastUpdatedTime = value;
      }
    }
  }
}

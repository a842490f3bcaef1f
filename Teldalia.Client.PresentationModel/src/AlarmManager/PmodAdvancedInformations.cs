/*
 * Holds the selection state behind the alarm manager's advanced-information page: a device, an
 * event instance, and a selected entity that doubles as the map in a web map view. Each setter
 * raises its own event, so views react by subscribing. Through IPmodWebMap the page offers the
 * data model's maps for viewing only: the save and adding checks always return true, adding
 * returns null, and the end, save and cancel members do nothing. Loading a map or marker sets the
 * node type from the map, then selects the map, which raises SelectedObjectChanged.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using System.Windows.Forms;
using Teldalia.Client.Shared;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
  public class PmodAdvancedInformations : PmodAlarmPageBase, IPmodWebMap
  {

    #region Fields
      private Device selectedDevice;
      private EventInstance selectedEventInstance;
      private TeldaliaNodeType CurrentNodeType;
      protected object selectedEntity;
    #endregion

    #region Event & Delegates
      public event EventHandler SelectedDeviceChanged;
      public event EventHandler SelectedEventInstanceChanged;
    #endregion

    //Constructor
    public PmodAdvancedInformations(IClientMainPM model)
      : base(model)
    {
      
    }
    #region Properties
    public Device SelectedDevice
    {
      get { return this.selectedDevice; }
      // Raises SelectedDeviceChanged on every assignment, even when the same device is set again,
      // unlike SelectedEventInstance below.
      set 
      {
        this.selectedDevice = value;
        this.OnSelectedDeviceChanged();
      }
    }

      public EventInstance SelectedEventInstance
      {
        get
        {
          return this.selectedEventInstance;
        }
        set
        {
          // Assigning the value already held raises no event.
          if (this.selectedEventInstance == value)
          {
            return;
          }
          this.selectedEventInstance = value;
          this.OnSelectedEventInstanceChanged();
        }
      }

      public Site Site
      {
        get
        {
          if (this.SelectedDevice == null)
            return null;
          // A child device reports its parent's site; a top-level device reports its own.
          if (SelectedDevice.ParentDevice != null)
            return SelectedDevice.ParentDevice.Site;
          return SelectedDevice.Site;
        }
      }

      public Map SelectedMap
      {
        get
        {
          // The cast throws when the selected entity is anything other than a Map or null.
          return (Map) this.SelectedEntity;
        }
        set { this.SelectedEntity = value; }
      }
    #endregion

    #region Methods
      protected void OnSelectedDeviceChanged()
      {
        if (this.SelectedDeviceChanged == null) return;
        this.SelectedDeviceChanged(this, EventArgs.Empty);
      }

      protected void OnSelectedEventInstanceChanged()
      {
        if (this.SelectedEventInstanceChanged == null) return;
        this.SelectedEventInstanceChanged(this, EventArgs.Empty);
      }
    //Method: Dispose
    //
    //Purpose: To safely dispose of data members
    public override void Dispose()
    {

    }
    #endregion
    #region SelectedObj

    public event ObjectEventHandler SelectedObjectChanged;
    public virtual object SelectedEntity
    {
      get { return this.selectedEntity; }
      set
      {
        this.selectedEntity = value;
        this.OnSelectedObjectChanged(selectedEntity);
      }
    }

    protected virtual void OnSelectedObjectChanged(object selectedObject)
    {
      // Observers hear only non-null selections; setting null updates the field without an event.
      if (this.SelectedObjectChanged != null && selectedObject != null)
      {
        this.SelectedObjectChanged(selectedObject);
      }
    }
    #endregion
    #region IPmodWebMap 成员

    public SortedBindingList<Map> IPmodMaps
    {
      get { return DataModel.Maps; }
    }

    public TeldaliaNodeType IPmodSelectedNodeType
    {
      get
      {
        return CurrentNodeType;
      }
      set
      {
        CurrentNodeType = value;
      }
    }
    
    public Client.Shared.Interfaces.PresentationModel.IWebMapSetting IPmodWebMapSetting
    {
      get { return DataModel.SystemSettings.CreateSettingInstance<YahooMapSetting>(); }
    }

    public Map IPmodSelectedMap
    {
      get
      {
        return (Map)SelectedEntity;
      }
      set { SelectedEntity = value; }
    }

    public bool IPmodIsSaveOK()
    {
      return true;
    }

    public bool IPmodIsAddingNew()
    {
      return true;
    }

    public object IPmodAddNew(TeldaliaNodeType nodeType)
    {
      return null;
    }

    public void IPmodLoadData(Map map)
    {
      Load(map);
    }

    public void Load(object objEntity)
    {
      // objEntity must be a Map or a Marker, and for a marker its owning map is loaded. The node
      // type is set before SelectedMap so handlers of SelectedObjectChanged already see the new
      // type.
      var map = objEntity as Map;
      if (map == null)
      {
        var marker = objEntity as Marker;
        map = marker.Map;
      }
      this.CurrentNodeType = map.GetNodeType();
      this.SelectedMap = map;
    }

    public void IPmodEndNew()
    {

    }

    public void IPmodSaveChanges()
    {

    }

    public void IPmodeCancelNew()
    {

    }

    public void IPmodCancelChanges()
    {
    }
    #endregion


  }
}

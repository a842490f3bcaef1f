/*
 * Presentation model for the remote auto-recognition control that builds tree-node lists for a
 * view and tracks which page is shown. The connection, data model, user, video manager and system
 * settings are read through the admin tool model given to the constructor on every get. The
 * selected layout and camera are only stored here for callers. Two tree properties group entities
 * into one group node each, and ChangePageType sets the flag that IsRegisteredViewerPage reports.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.TreeNodes;


#endregion

namespace Teldalia.Client.PresentationModel.RecognitionAdminToolModel
{
  public class PmodRemoteAutoRecognitionControl : IPresentationModel, INotifyPropertyChanged
  {
    #region Private Members
    private PmodRecognitionAdminTool _adminToolModel;
    private ViewLayout _selectedViewLayout;
    private Camera _selectedCamera;
    // To Change Models
    private enum PageType
    {
      RegisteredViewer,
      EachCamera
    }
    /// <summary>
    /// Starts on the registered-viewer page, so IsRegisteredViewerPage is true until
    /// ChangePageType(false) is called.
    /// </summary>
    private PageType _currentPageType = PageType.RegisteredViewer;
    #endregion

    #region Constructor and Initialization
    public PmodRemoteAutoRecognitionControl(PmodRecognitionAdminTool pmod)
    {
      _adminToolModel = pmod;
    }
    #endregion

    #region General Control Data
    public BRANELORConnection Connection
    {
      get { return _adminToolModel.Connection; }
    }
    public DataModel DataModel
    {
      // The 'as' cast gives null when the connection data is another type, so SystemSettings and
      // both tree properties depend on it being a DataModel.
      get { return Connection.Data as DataModel; }
    }
    public User CurrentUser
    {
      get { return Connection.User; }
    }
    public VideoManager VideoManager
    {
      get { return Connection.VideoManager as VideoManager; }
    }
    public SystemSettingsManager SystemSettings
    {
      get { return DataModel.SystemSettings; }
    }
    public RecognitionAdminToolConfiguration Configuration
    {
      get { return _adminToolModel.Configuration; }
    }
    public PmodRecognitionAdminTool RecognitionAdminToolModel
    {
      get { return _adminToolModel; }
    }
    public ViewLayout SelectedViewLayout
    {
      get { return _selectedViewLayout; }
      set { _selectedViewLayout = value; }
    }
    public Camera SelectedCamera
    {
      get { return _selectedCamera; }
      set { _selectedCamera = value; }
    }
    #endregion

    #region Recognition Control View Tree
    public List<ITeldaliaTreeNode> RecognitionViewLayout
    {
      get
      {
        List<ITeldaliaTreeNode> nodes = new List<ITeldaliaTreeNode>();
        try
        {
          GroupNode groupNode = null;
          try
          {
            // The caption comes from the second ServiceCode entry. With fewer than two entries the
            // index throws, the error is logged and groupNode stays null, so no layouts are added
            // and an empty list is returned.
            groupNode = new GroupNode(DataModel.GetEntityList<ServiceCode>()[1].ServiceCodeName, TeldaliaNodeType.EntityGroup);
          }
          catch (Exception _ex)
          {
            LogWriter.WriteLogEntry(_ex, LogType.Error);
          }

          // Layouts are sorted by service code ID, and only those with a loaded ServicesCode and
          // ServicesCodeID equal to 2 join the group.
          foreach (ViewLayout viewLayout in DataModel.GetEntityList<ViewLayout>().Sort(EntityField.ViewLayout_ServicesCodeID))
          {
            if ((viewLayout.ServicesCode != null) 
                && (groupNode != null)
                && viewLayout.ServicesCodeID == 2
                 )
            {
              groupNode.ChildNodes.Add(viewLayout);
            }
          }
          if (groupNode != null)
            nodes.Add(groupNode);
        }
        catch (Exception ex)
        {
          // Logs failures from the layout query or sort. Because the group is added last, the list
          // returned after such a failure is empty.
          LogWriter.WriteLogEntry(ex, LogType.Error);
        }
        return nodes;
      }
    }

    public List<ITeldaliaTreeNode> AutoRecognitionCameras
    {
      get
      {
        List<ITeldaliaTreeNode> nodes = new List<ITeldaliaTreeNode>();
	      GroupNode groupNode = null;
        groupNode = new GroupNode("Recognition", TeldaliaNodeType.EntityGroup);
        // A device qualifies only if its camera's setting ID is at least 1 and that setting exists
        // with UseAutoMode set. An ID of 0 is skipped without a lookup, and a qualifying device is
        // looked up twice. There is no catch here, so exceptions reach the caller.
        foreach (Device device in DataModel.GetEntityList<Device>().Sort(EntityField.Device_DeviceName))
          if (device.Camera != null
            && device.Camera.RecognitionSettingID >= 1
            && GetRecognitionSetting(device.Camera.RecognitionSettingID) != null
            && GetRecognitionSetting(device.Camera.RecognitionSettingID).UseAutoMode)
            groupNode.ChildNodes.Add(device);

        // groupNode is always set by this point, so the result holds the one Recognition group
        // even when no device qualifies.
        if (groupNode != null)
          nodes.Add(groupNode);
	      return nodes;      
      }
    }
    #endregion

    #region View Management
    public bool IsRegisteredViewerPage
    {
      get
      {
        return _currentPageType == PageType.RegisteredViewer;
      }
    }
    private RecognitionSetting GetRecognitionSetting(int id)
    {
      return DataModel.FindEntityByID<RecognitionSetting>(id);
    }
    /// <summary>
    /// true selects the registered-viewer page and false selects the per-camera page.
    /// </summary>
    public void ChangePageType(bool registeredViewer)
    {
      _currentPageType = registeredViewer ? PageType.RegisteredViewer : PageType.EachCamera;
    }
    #endregion

    #region INotifyPropertyChanged members
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Forwards the caller's sender and arguments to the subscribers, and does nothing when there
    /// are none.
    /// </summary>
    protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (PropertyChanged != null)
        PropertyChanged(sender, e);
    }
    #endregion
  }
}

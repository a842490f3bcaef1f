/*
 * Exposes the server selected in a PmodAdminTool model as flat, null-safe values for an overview
 * screen. Most detail properties read the model's SelectedServer on every call and return
 * string.Empty or 0 when the server, its machine or its statistics are missing, so bound views get
 * no null reference from those values. The watched-machine list is fetched once from the gateway
 * at construction and not refreshed afterwards. Change notifications from the model are relayed
 * unchanged, so a view subscribed here learns when the selection moves and can re-read every
 * property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Client.Shared.Watchdog;

namespace Teldalia.Client.PresentationModel.AdminTool
{
  //Class: PmodServerOverView
  //
  //Purpose: Class for PresentationModel for AdminTool
  public class PmodServerOverView
  {
    #region Fields

    /// <summary>
    /// Source of the selection, gateway and commands; this class keeps no selection state of its
    /// own.
    /// </summary>
    PmodAdminTool model;
    #endregion

    #region Event & Delegates

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged with the caller's sender and arguments, and does nothing when no
    /// handler is attached.
    /// </summary>
    protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(sender, e);
      }
    }
    #endregion
    //Constructor
    public PmodServerOverView(PmodAdminTool model)
    {      
      this.model = model;
      // Without a gateway the field keeps its initial empty list, so WatchedMachines is never
      // null.
      if (model.WatchdogGateway != null)
      {
        this.machines = this.model.WatchdogGateway.GetWatchedMachines();
      }

      // Removing first means repeated construction on the same model instance never stacks
      // handlers from this object.
      model.PropertyChanged -= model_PropertyChanged;
      model.PropertyChanged += model_PropertyChanged;
     
    }

    #region Properties

    SortedBindingList<WatchedMachine> machines = new SortedBindingList<WatchedMachine>();
    public SortedBindingList<WatchedMachine> WatchedMachines
    {
      get 
      {
        return machines;
      }
    }

    public string IPAddress
    {
      get 
      { 
        if (SelectedServer != null)
          return SelectedServer.IP; 
        else 
          return string.Empty;
      }
    }

    public string ComputerName
    {
      get
      {
        if (SelectedServer != null)
          return SelectedServer.ComputerName;
        else
          return string.Empty;
      }
    }

    public string OS
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null)
          return SelectedServer.Machine.OS;
        else
          return string.Empty;
      }
    }

    public string ProcessorDescription
    {
      get
      {
        if (SelectedServer != null)
          return SelectedServer.ProcessorDescription;
        else
          return string.Empty;
      }
    }

    public double CurrentCPU
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null && SelectedServer.Machine.HasMachineStats)
          return SelectedServer.Machine.CurrentMachineStat.CpuUtilization;
        else
          return 0;
      }
    }

    public double AverageCpu
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null)
          return SelectedServer.Machine.AverageCpuUtilization;
        else
          return 0;
      }
    }

    public double CurrentNetwork
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null && SelectedServer.Machine.HasMachineStats)
          return SelectedServer.Machine.CurrentMachineStat.NetworkUtilization;
        else
          return 0;
      }
    }

    public double AverageNetwork
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null)
          return SelectedServer.Machine.AverageNetworkUtilization;
        else
          return 0;
      }
    }

    public double CurrentMemory
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null && SelectedServer.Machine.HasMachineStats)
          return SelectedServer.Machine.CurrentMemoryUtilization;
        else
          return 0;
      }
    }

    /// <summary>
    /// This average is gated on HasMachineStats like the current values, while AverageCpu and
    /// AverageNetwork need only a machine, so a machine without statistics shows 0 here.
    /// </summary>
    public double AverageMemory
    {
      get
      {
        if (SelectedServer != null && SelectedServer.Machine != null && SelectedServer.Machine.HasMachineStats)
          return SelectedServer.Machine.AverageMemoryUtilization;
        else
          return 0;
      }
    }

    public string GraphicCard
    {
      get
      {
        if (SelectedServer != null)
     
          return SelectedServer.GraphicCard;
        else
          return string.Empty;
      }
    }

    public string MainBoard
    {
      get
      {
        if (SelectedServer != null)
        
          return SelectedServer.MainBoard;
        else
          return string.Empty;
      }
    }

    /// <summary>
    /// Returns null, not an empty list, when no server is selected, so bound controls must accept
    /// null.
    /// </summary>
    public SortedBindingList<WatchedDrive> Drives
    {
      get
      {
        if(SelectedServer!=null)
          return SelectedServer.Drives;
        return null;
      }
    }

    public ServerInformation SelectedServer
    {
      get 
      {
        return model.SelectedServer;
      }
    }

    public System.Collections.Generic.Dictionary<string, bool> InstalledServiceDictionary
    {
      get 
      {
        return model.InstalledServiceDictionary; 
      }
    }

    /// <summary>
    /// Queries the gateway on every read and takes the first machine's monitor, so it needs a
    /// gateway with at least one watched machine or the indexer throws.
    /// </summary>
    public IWatchdogMonitor GatewayMonitor
    {
      get 
      {
        return this.model.WatchdogGateway.GetWatchedMachines()[0].WatchdogMonitor; 
      }
    }

    public AdminToolCommands CommandModel
    {
      get { return model.CommandModel; }
    }

    public PmodAdminTool AdminToolModel
    {
      get { return model; }
    }

    //Method: RunSystemReport
    //
    //Purpose: Generates the system report for the selected server
    public void RunSystemReport(Form parentForm)
    {      
      // A selected server is a precondition; only its machine and monitor are checked, and the
      // method returns without a report when either is missing.
      if (model.SelectedServer.Machine == null || model.SelectedServer.Machine.WatchdogMonitor == null)
        return;

      SystemReportGenerator srg = new SystemReportGenerator(parentForm, model.WatchdogGateway, this.SelectedServer.IP);
      srg.GetSystemReport();
    }

    #endregion

    #region EventHandler

    /// <summary>
    /// Relays the model's event as is, so subscribers see the model, not this object, as sender.
    /// </summary>
    private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnPropertyChanged(sender, e);
    }



    #endregion
  }
}

/*
 * Presents a watched machine as a server node in the admin tool tree and as the selected-server
 * source for detail views. Name, IP, hardware and drive properties read straight through to the
 * wrapped machine, so they reflect that object's current values. The machine can be replaced only
 * by one with the same IP, which keeps the node tied to one address while its data is refreshed.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;

namespace Teldalia.Client.PresentationModel.AdminTool
{
  public class ServerInformation : ITeldaliaTreeNode
  {
    //Constructor
    public ServerInformation(WatchedMachine machine)
    {
      this.wm = machine;
    }

    #region Properties

    WatchedMachine wm;
    public WatchedMachine Machine
    {
      get 
      {
        return wm; 
      }
      set 
      {
        if (wm.IP != value.IP)
          return;

        wm = value;
      }
    }

    public string ComputerName
    {
      get
      {
        // The name in the latest statistics wins over the stored machine name.
        if (wm.CurrentMachineStat!=null)
          return wm.CurrentMachineStat.MachineName;
        else
          return wm.Name;
      }
    }

    public string IP
    {
      get
      {
        return wm.IP;
      }
    }

    public string ProcessorDescription
    {
      get
      {
        return wm.ProcessorDescription;
      }
    }

    public string GraphicCard
    {
      get
      {
        return wm.GraphicCard;
      }
    }

    public string MainBoard
    {
      get
      {
        return wm.MainBoard;
      }
    }

    public SortedBindingList<WatchedDrive> Drives
    {
      get
      {
        return wm.Drives;
      }
    }

    #endregion

    #region ITeldaliaTreeNode Members

    /// <summary>
    /// The machine shows as SundataBase if any service process is of the Teldalia service type,
    /// otherwise as Server.
    /// </summary>
    public TeldaliaNodeType GetNodeType()
    {
      foreach (WatchedProcess wp in wm.WatchedProcesses)
      {
        if (wp.ProcessType == WatchedProcessType.Service)
        {
          // Service processes must be TeldaliaProcess instances, or this cast throws.
          TeldaliaProcess sp = (TeldaliaProcess)wp;
          if (sp.WatchableServiceType == WatchableServiceType.Teldalia)
          {
            return TeldaliaNodeType.SundataBase;
          }
        }
      }

      return TeldaliaNodeType.ServerMachine;
    }

    public TeldaliaNodeType GetImageType()
    {
      return this.GetNodeType();
    }

    public int ID
    {
      get 
      {
        // Every server node reports ID 0, so these nodes cannot be told apart by ID; the
        // per-instance Guid can.
        return 0;
      }
    }

    public string DisplayText
    {
      get 
      { 
        return string.Format("{0} ({1})", ComputerName, IP); 
      }
    }

    public SortedBindingList<ITeldaliaTreeNode> ChildNodes { get; set; }

    public ITeldaliaTreeNode ParentNode { get; set; }

    Guid _Guid = Guid.Empty;
    public Guid Guid
    {
      get
      {
        if (_Guid == Guid.Empty)
          _Guid = Guid.NewGuid();

        return _Guid;
      }
    }
    #endregion

  }
}

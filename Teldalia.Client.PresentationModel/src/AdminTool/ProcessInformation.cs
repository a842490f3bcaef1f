/*
 * Wraps one watched process and the machine it runs on as a tree node for the admin tool. The
 * process is held twice: as the WatchedProcess it was given and as a TeldaliaProcess cast from it,
 * whose server record supplies the ID, label and Server. The node type is fixed, and the Guid is
 * created on first read and then kept for the object's lifetime.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Client.Shared;

namespace Teldalia.Client.PresentationModel.AdminTool
{
  public class ProcessInformation : ITeldaliaTreeNode
  {
    //Constructor
    public ProcessInformation(WatchedMachine machine, WatchedProcess selectedWatchedProcess)
    {
      this.machine = machine;
      this.WatchedProcess = selectedWatchedProcess;
    }

    #region Properties

    TeldaliaProcess process = null;
    WatchedProcess watchedProcess;

    public WatchedProcess WatchedProcess
    {
      get { return watchedProcess; }
      set 
      {
        this.watchedProcess = value;
        // The value must be a TeldaliaProcess, or the explicit cast throws InvalidCastException.
        // Null passes and leaves both fields null.
        process = (TeldaliaProcess)value;
      }
    }

    WatchedMachine machine;
    public WatchedMachine WatchedMachine
    {
      get { return machine; }
    }

    public Server Server
    {
      get
      {
        if (process != null)
        {
          // A record without a data store gets the global connection's data attached on first
          // read, so later reads return the record already wired to data.
          if (process.ServerRecord.DataStore == null)
            process.ServerRecord.DataStore = Global.BRANELORConnection.Data;

          return process.ServerRecord;
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Prefers the name from the latest machine statistics and falls back to the machine's stored
    /// name when none have arrived.
    /// </summary>
    string ComputerName
    {
      get
      {
        if (machine.CurrentMachineStat != null)
          return machine.CurrentMachineStat.MachineName;
        else
          return machine.Name;
      }
    }

    #endregion

    #region ITeldaliaTreeNode Members

    public TeldaliaNodeType GetNodeType()
    {
      return TeldaliaNodeType.ProcessInformation;
    }

    public TeldaliaNodeType GetImageType()
    {
      return this.GetNodeType();
    }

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

    public int ID
    {
      get
      {
        if (this.WatchedProcess != null)
          return process.ServerRecord.ID;
        else
          return 0;
      }
    }

    public string DisplayText
    {
      get
      {
        if (this.WatchedProcess != null)
        {
          string computerInfo = string.Format(" - {0} ({1})", ComputerName, machine.IP);
          return process.ServerRecord.ServerType.ToString() + computerInfo;
        }
        else
          return string.Empty;
      }
    }

    public SortedBindingList<ITeldaliaTreeNode> ChildNodes { get; set; }

    #endregion

  }
}

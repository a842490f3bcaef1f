/*
 * Pairs a Server with one of its watched processes as a tree node: type, image and ID come from
 * the server, the label from the process name, and the Guid is made on first read and then kept.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;

namespace Teldalia.Client.PresentationModel.AdminTool
{
  public class ProcessNode : ITeldaliaTreeNode
  {
    private Server _server { get; set; }
    public WatchedProcess _process { get; set; }

    public ProcessNode(Server server, WatchedProcess process)
    {
      _server = server;
      _process = process;
    }

    #region ITeldaliaTreeNode Members

    public TeldaliaNodeType GetNodeType()
    {
      // The server is required here; type, image and ID all read through it.
      return Server.GetNodeType();
    }

    public TeldaliaNodeType GetImageType()
    {
      return Server.GetNodeType();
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
        return Server.ID;
      }
    }


    public string DisplayText
    {
      get
      {
        return _process.ProcessName;
      }
    }

    public SortedBindingList<ITeldaliaTreeNode> ChildNodes { get; set; }

    #endregion

    public Server Server
    {
      get { return _server; }
    }
  }
}

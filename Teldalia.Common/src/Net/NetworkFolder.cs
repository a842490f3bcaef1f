/*
 * Connects to and disconnects from remote network folders through the Windows networking calls
 * wrapped by API, and can also run the connect step on a background thread for each folder path.
 * The synchronous calls return the raw error code. Any thrown exception is logged and turned into
 * ERROR_INVALID_OPERATION. ExecuteAsyncCommand keeps one AsyncItem per command and path in a
 * dictionary. It drops a request while a matching thread is alive, replaces a finished item, and
 * starts a new thread that reports the result through a callback. Dispose aborts live threads and
 * empties the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Net
{
  public class NetworkFolder : IDisposable, INetworkFolder
  {
    #region Nested Helper Classes

    /// <summary>
    /// Holds the arguments for one background command and the thread that runs it; the thread is
    /// created in the constructor but runs only after Start.
    /// </summary>
    private class AsyncItem
    {
      private string folderPath = null;
      private string loginID = null;
      private string loginPassword = null;
      private string localDrive = null;
      private ResultCallback resultCallback = null;
      private ExecuteCommand executeCommand;
      private Thread thread = null;
      private INetworkFolder networkFolder = null;

      public AsyncItem(INetworkFolder netFolder, ExecuteCommand command)
      {
        this.networkFolder = netFolder;
        this.executeCommand = command;
        thread = new Thread(new ParameterizedThreadStart(AsyncRoutine));
      }

      #region Properties

      public string FolderPath
      {
        get { return folderPath; }
        set
        {
          if(folderPath == value)
            return;
          folderPath = value;
        }
      }

      public string LoginID
      {
        get { return loginID; }
        set
        {
          if(loginID == value)
            return;
          loginID = value;
        }
      }

      public string LoginPassword
      {
        get { return loginPassword; }
        set
        {
          if(loginPassword == value)
            return;
          loginPassword = value;
        }
      }

      public string LocalDrive
      {
        get { return localDrive; }
        set
        {
          if(localDrive == value)
            return;
          localDrive = value;
        }
      }

      public ResultCallback ResultCallback
      {
        get { return resultCallback; }
        set { resultCallback = value; }
      }

      public ExecuteCommand Command
      {
        get { return executeCommand; }
      }

      public INetworkFolder NetworkFolderControl
      {
        get { return networkFolder; }
      }

      public ThreadState ThreadState
      {
        get { return thread.ThreadState; }
      }

      public bool IsAliveThread
      {
        get { return thread.IsAlive; }
      }

      #endregion

      /// <summary>
      /// Runs on the worker thread, and Start passes this instance as obj, so item is the same
      /// object. Any command other than OpenSession leaves result at 0, and the callback then
      /// receives 0 cast to SystemErrorCodes.
      /// </summary>
      private void AsyncRoutine(object obj)
      {
        AsyncItem item = obj as AsyncItem;

        int result = 0;
        switch(executeCommand)
        {
          case ExecuteCommand.OpenSession:
            result = item.NetworkFolderControl.OpenSession(item.FolderPath, item.LoginID, item.LoginPassword);
            break;

          default:
            break;
        }

        // The callback is invoked on the worker thread, not on the thread that called
        // ExecuteAsyncCommand.
        if(item.ResultCallback != null)
          item.ResultCallback(item.Command, item.FolderPath, (API.SystemErrorCodes)result);
      }

      public void Start()
      {
        // Does nothing while the thread is still running.
        if(thread.IsAlive)
          return;
        thread.Start(this);
      }

      public void Abort()
      {
        if(thread.IsAlive)
          thread.Abort();
      }

      public void Dispose()
      {
        Abort();
      }
    }

    /// <summary>
    /// Keyed by folder path. Each list holds at most one item per command, because
    /// ExecuteAsyncCommand removes the earlier item for that command before adding a new one.
    /// </summary>
    private Dictionary<string, List<AsyncItem>> dicAsyncItems = new Dictionary<string, List<AsyncItem>>();

    public enum ExecuteCommand
    {
      OpenSession
    }

    public delegate void ResultCallback(ExecuteCommand command, string path, API.SystemErrorCodes result);

    #endregion

    public NetworkFolder()
    {
    }

    public int OpenSession(string path, string id, string password)
    {
      API.NETRESOURCE nr = new API.NETRESOURCE();
      nr.dwType = 1;
      nr.lpRemoteName = path;
      int result = 0;
      try
      {
        result = API.WNetAddConnection3(IntPtr.Zero, ref nr, password, id, 1);
      }
      catch(Exception error)
      {
        // The exception is logged and not rethrown, so callers see only the error code.
        LogWriter.WriteLogEntry(error);
        result = (int)API.SystemErrorCodes.ERROR_INVALID_OPERATION;
      }
      return result;
    }

    public int CancelSession(string path)
    {
      int result = 0;
      try
      {
        result = API.WNetCancelConnection2(path, 1, true);
      }
      catch(Exception error)
      {
        LogWriter.WriteLogEntry(error);
        result = (int)API.SystemErrorCodes.ERROR_INVALID_OPERATION;
      }
      return result;
    }

    public void ExecuteAsyncCommand(ExecuteCommand command, string path, string id, string password, ResultCallback resultCallback)
    {
      // A repeat request for the same command and path is dropped while its thread is still alive,
      // and the caller gets no callback for it.
      if(IsRunningAsyncCommand(command, path))
        return;

      if(dicAsyncItems.ContainsKey(path) == true)
      {
        // Removes the finished item for this command, so the list does not grow with each repeated
        // call on the same path.
        for(int i = dicAsyncItems[path].Count - 1; i >= 0; i--)
        {
          if(dicAsyncItems[path][i].Command == command)
          {
            dicAsyncItems[path].Remove(dicAsyncItems[path][i]);
            break;
          }
        }
      }

      AsyncItem item = new AsyncItem(this, command);
      item.FolderPath = path;
      item.LoginID = id;
      item.LoginPassword = password;
      item.ResultCallback = resultCallback;

      if(dicAsyncItems.ContainsKey(path) == false)
        dicAsyncItems.Add(path, new List<AsyncItem>(new AsyncItem[] { item }));
      else
        dicAsyncItems[path].Add(item);

      item.Start();
    }

    public bool IsRunningAsyncCommand(ExecuteCommand command, string path)
    {
      bool isAlive = false;
      if(dicAsyncItems.ContainsKey(path) == false)
        return false;

      // Only the first item matching the command is checked; if that thread has finished, the
      // search stops and returns false.
      foreach(AsyncItem item in dicAsyncItems[path])
      {
        if(item.Command == command)
        {
          if(item.IsAliveThread == false)
            break;

          isAlive = true;
          break;
        }
      }
      return isAlive;
    }

    #region IDisposable Members

    /// <summary>
    /// Running threads are aborted, so an OpenSession in progress may be cut off before its
    /// callback runs.
    /// </summary>
    public void Dispose()
    {
      foreach(string folderPath in dicAsyncItems.Keys)
        foreach(AsyncItem item in dicAsyncItems[folderPath])
          if(item.IsAliveThread == true)
            item.Abort();
      dicAsyncItems.Clear();
    }

    #endregion
  }
}

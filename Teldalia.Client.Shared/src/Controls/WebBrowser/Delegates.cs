using Teldalia.Client.Shared.Controls.WebBrowser;

namespace Teldalia.Client.Shared.Controls.WebBrowser
{
    /// <summary>
    /// represents a Asynch DownloadRequest event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">AsynchDownloadRequestEventArgs</param>
    public delegate void AsynchDownloadRequestEventHandler(object sender, AsynchDownloadRequestEventArgs e);

    /// <summary>
    /// represents a Custom Download Request event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">CustomDownloadRequestEventArgs</param>
    public delegate void CustomDownloadRequestEventHandler(object sender, CustomDownloadRequestEventArgs e);

    /// <summary>
    /// represents a Protocol Handler BeginTransaction event handler.
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ProtocolHandlerBeginTransactionEventArgs</param>
    public delegate void ProtocolHandlerBeginTransactionEventHandler(object sender, ProtocolHandlerBeginTransactionEventArgs e);

    /// <summary>
    /// represents a Protocol Handler DataFullyAvailable event handler.
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ProtocolHandlerDataFullyAvailableEventArgs</param>
    public delegate void ProtocolHandlerDataFullyAvailableEventHandler(object sender, ProtocolHandlerDataFullyAvailableEventArgs e);

    /// <summary>
    /// represents a Protocol Handler DataFullyRead event handler.
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ProtocolHandlerDataFullyReadEventArgs</param>
    public delegate void ProtocolHandlerDataFullyReadEventHandler(object sender, ProtocolHandlerDataFullyReadEventArgs e);

    /// <summary>
    /// represents a Protocol Handler OnResponse event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ProtocolHandlerOnResponseEventArgs</param>
    public delegate void ProtocolHandlerOnResponseEventHandler(object sender, ProtocolHandlerOnResponseEventArgs e);

    /// <summary>
    /// represents a Protocol Handler OperationFailed event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ProtocolHandlerOperationFailedEventArgs</param>
    public delegate void ProtocolHandlerOperationFailedEventHandler(object sender, ProtocolHandlerOperationFailedEventArgs e);


    /// <summary>
    /// represents a Synch DownloadRequest event handler 
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">SynchDownloadRequestEventArgs</param>
    public delegate void SynchDownloadRequestEventHandler(object sender, SynchDownloadRequestEventArgs e);
}

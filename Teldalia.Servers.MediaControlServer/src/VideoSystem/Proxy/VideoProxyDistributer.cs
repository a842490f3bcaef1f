/*
 * Sends a video command on to a set of registered command targets. AddProxy and DeleteProxy
 * maintain the list, and ControlService calls every target that reports itself as a target of the
 * command. The list is locked both for changes and during dispatch, so the targets run while the
 * lock is held. Whatever the targets do, the caller gets a new pending context back.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Proxy
{
    public class VideoProxyDistributer : IVideoProxy, IVideoController
    {
        /// <summary>
        /// Holds no duplicates: AddProxy checks with IndexOf, which compares using the targets'
        /// Equals.
        /// </summary>
        private List<IVideoProxyCommandTarget> _commandTargetProxies = new List<IVideoProxyCommandTarget>();

        public void AddProxy( IVideoProxyCommandTarget proxy)
        {
            try
            {
                lock (_commandTargetProxies)
                {
                    if (_commandTargetProxies.IndexOf(proxy) == -1)
                    {
                        _commandTargetProxies.Add(proxy);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Video);
            }
        }
        /// <summary>
        /// A proxy that is not in the list is ignored.
        /// </summary>
        public void DeleteProxy(IVideoProxyCommandTarget proxy)
        {
            
            try
            {
                lock (_commandTargetProxies)
                {
                    if (_commandTargetProxies.IndexOf(proxy) != -1)
                    {
                        _commandTargetProxies.Remove(proxy);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Video);
            }
        }

        #region IVideoProxy Members

        public void RegisterCallback(IVideoCallback Callback)
        {
        }

        #endregion

        #region IVideoController Members

        /// <summary>
        /// Several targets may handle one command. Each gets the same OutputParameters by
        /// reference, so a later target sees and can replace what an earlier one wrote. The
        /// targets' own contexts are discarded, and an exception from one target is logged and
        /// skips the targets after it.
        /// </summary>
        public CommandContext ControlService(int ProxyID, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            try
            {
                lock (_commandTargetProxies)
                {
                    foreach (IVideoProxyCommandTarget target in _commandTargetProxies)
                    {
                        if (target.IsCommandTarget(ServiceID, CommandID, InputParameters))
                        {
                            target.ControlService(ProxyID,
                                ServiceID,
                                CommandID,
                                InputParameters,
                                ref OutputParameters,
                                ExecuteMode,
                                LifeTime);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Video);
            }

            return CommandContext.NewPendingContext(ServiceID, CommandID);

        }

        #endregion


    }

}

/*
 * Forwards commands to another IVideoService given to Initialize, and keeps the IVideoCallback it
 * registered so it can register it again when that service reports that no callback is registered.
 * Initialize must run before any command, since it stores the service and resets the registration
 * flag. InternalControlService retries a command once after registering again, returns an error
 * context for other VideoSystemExceptions and lets all other exceptions through.
 */
using System;

using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Common.VideoSystem.Services
{
    //**************************************************************************
    //
    //                          .NET Video Adapter for C/S
    //
    //**************************************************************************

    public class VideoAdapterNETClient : VideoAdapterBase
    {

        //---------------------------------------------------------------------------------
        // Constructor
        // 
        public VideoAdapterNETClient()
        {
        }


        /// <summary>
        /// Resetting the flag makes the next InternalRegisterCallback register with the newly given
        /// service, even if an earlier service already had a callback.
        /// </summary>
        public void Initialize(IVideoService videoService)
        {
            this._callbackRegistered = false;
            this._videoService = videoService;

            // Init callback
            InitCallback();
        }



        #region IVideoService

        protected override void InternalRegisterCallback(IVideoCallback Callback)
        {
            // Registers only once. If the service throws, the error is logged and the flag stays
            // false, so a later call tries again; _videoCallback is set only after a successful
            // registration.
            if (this._callbackRegistered == false)
            {
                try
                {
                    // 대부분 RegisterCallback은 초기화 시점에 함.
                    _videoService.RegisterCallback(Callback);
                    this._videoCallback = Callback;
                    this._callbackRegistered = true;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }


        protected override CommandContext InternalControlService(int ProxyID, int ServiceID, int Command, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            CommandContext resultContext;
            bool first = true;

            // There are at most two attempts. Example: the first call throws
            // CallbackNotRegistered, the stored callback is registered and the loop calls again; a
            // second CallbackNotRegistered is rethrown.
            while (true)
            {
                try
                {
                    // RegisterCallback을 하지 않았거나, callback을 받지 못한 경우
                    // RegisterCallback을 상황에 따라 하고, 호출
                    InitCallback();
                    resultContext = this._videoService.ControlService(ProxyID, ServiceID, Command, InputParameters, ref OutputParameters, ExecuteMode, LifeTime);
                    break;
                }
                catch (VideoSystemException ex)
                {
                    if (ex.ExceptionCode == VideoSystemExceptionCode.CallbackNotRegistered)
                    {
                        if (first)
                        {
                            first = false;
                            this._videoService.RegisterCallback(this._videoCallback);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        // Any other VideoSystemException becomes an error context for this command
                        // instead of an exception.
                        resultContext = CommandContext.NewErrorContext(ServiceID, Command);
                        break;
                    }
                }
                catch
                {
                    throw;
                }
            }

            return resultContext;
        } 
        #endregion




        #region Internal Field
        private IVideoService _videoService;
        private IVideoCallback _videoCallback = null;
        private bool _callbackRegistered;
        #endregion

    }
}

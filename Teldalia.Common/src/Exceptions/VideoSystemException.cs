/*
 * Carries a failed video service command together with its code and the service and command IDs
 * that identify the request. Every constructor passes the same severity, logging level and source
 * to the base exception and builds its message through GetExceptionMessage, which maps the code to
 * fixed text and then prefixes the command name looked up in CoreService. GetObjectData and the
 * serialization constructor write and read the same three keys, so the code and IDs travel with
 * the base state.
 */
using System;
using System.Security;
using System.Runtime.Serialization;
using Teldalia.Common;
using Teldalia.Common.VideoSystem.Services;
using System.Runtime.Serialization.Formatters;




namespace Teldalia.Common.Exceptions
{
    [Serializable]
    public class VideoSystemException : BaseBusinessException
    {
        public VideoSystemExceptionCode ExceptionCode;

        public int ServiceID { get; set; }
        public int CommandID { get; set; }

        /// <summary>
        /// Looked up again from the stored IDs on every read, not kept from construction.
        /// </summary>
        public string CommandName { get { return CoreService.GetCommandName(ServiceID, CommandID); } }


        public VideoSystemException(VideoSystemExceptionCode exceptionCode, int serviceID, int commandID)
            : base(SeverityLevel.Information, LoggingLevel.Production, "VideoService", GetExceptionMessage(exceptionCode,serviceID, commandID) )
        {
            ExceptionCode = exceptionCode;
            ServiceID = serviceID;
            CommandID = commandID;
        }

        /// <summary>
        /// Appends the caller's text in brackets after the mapped text: SessionNotFound with "busy"
        /// gives "Request Command=X, Message=Session not found. [ busy ]", where X is the name
        /// CoreService returns.
        /// </summary>
        public VideoSystemException(VideoSystemExceptionCode exceptionCode, string message, int serviceID, int commandID)
            : base(SeverityLevel.Information, LoggingLevel.Production, "VideoService", string.Format("{0} [ {1} ]", GetExceptionMessage(exceptionCode, serviceID, commandID),message) )
        {
            ExceptionCode = exceptionCode;
            ServiceID = serviceID;
            CommandID = commandID;
        }

        /// <summary>
        /// we should not use this constructor
        /// </summary>
        /// <param name="message"></param>
        public VideoSystemException(string message, int serviceID, int commandID)
            : base(SeverityLevel.Information, LoggingLevel.Production, "VideoService", GetExceptionMessage(message, serviceID, commandID))
        {
            // Free text has no code, so the code is set to UndefinedException while the text is
            // still wrapped with the command name like the mapped messages.
            ExceptionCode = VideoSystemExceptionCode.UndefinedException;
            ServiceID = serviceID;
            CommandID = commandID;
        }

         /// <summary>
        /// Helps to make this exception serializable.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// <exception cref="System.Runtime.Serialization.SerializationException">Thrown when there is a serialization problem accessing the SerializationInfo (ie element doesn't exist).</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when either the info or context parameters are null.</exception>
        protected VideoSystemException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Key names must match those written in GetObjectData; a key that is missing makes
            // SerializationInfo throw.
            ExceptionCode = (VideoSystemExceptionCode)info.GetValue("ExceptionCode", typeof(VideoSystemExceptionCode));
            ServiceID = info.GetInt32("ServiceID");
            CommandID = info.GetInt32("CommandID");
        }



        private static string GetExceptionMessage(VideoSystemExceptionCode exceptionCode, int ServiceID, int CommandID)
        {
            // Kept for any code not listed below, including UndefinedException.
            string Message = "Unknown error type";

            switch (exceptionCode)
            {
                case VideoSystemExceptionCode.GeneralCommandFail:
                    Message = "General command fail.";
                    break;
                case VideoSystemExceptionCode.InvalidCommandRequest:
                    Message = "Invalid command request.";
                    break;
                case VideoSystemExceptionCode.InvalidParamter:
                    Message = "Invalid parameter.";
                    break;
                case VideoSystemExceptionCode.ParameterNotFound:
                    Message = "Parameter not found. ";
                    break;
                case VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers:
                    Message = "Can not found device connection for storage servers.";
                    break;
                case VideoSystemExceptionCode.PermissionDenind:
                    Message = "Permission denind.";
                    break;
                case VideoSystemExceptionCode.PermissionIsLow:
                    Message = "Permission is low.";
                    break;
                case VideoSystemExceptionCode.CommandNotSupported:
                    Message = "Command not supported.";
                    break;
                case VideoSystemExceptionCode.RemoteHostNotRegistered:
                    Message = "Remote host not registered.";
                    break;
                case VideoSystemExceptionCode.SessionAlreadyExists:
                    Message = "Session already exists.";
                    break;
                case VideoSystemExceptionCode.SessionNotFound:
                    Message = "Session not found.";
                    break;
                case VideoSystemExceptionCode.CanNotOpenSession:
                    Message = "Can not open session.";
                    break;
                case VideoSystemExceptionCode.TaskAlreadyExists:
                    Message = "Task already exists";
                    break;
            }
            // Every mapped text goes through the string overload, so the command name prefix is
            // added in one place.
            return GetExceptionMessage(Message, ServiceID, CommandID);
            
        }

        
        private static string GetExceptionMessage(string Message, int ServiceID, int CommandID)
        {
            // Text "Permission is low." becomes "Request Command=X, Message=Permission is low.",
            // where X is the name resolved from the two IDs.
            string CommandName = CoreService.GetCommandName(ServiceID, CommandID);
            Message = string.Format("Request Command={0}, Message={1}", CommandName, Message);
            
            return Message;
        }



        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Adds the three values before the base data under the names the serialization
            // constructor reads back.
            info.AddValue("ExceptionCode", ExceptionCode);
            info.AddValue("ServiceID", ServiceID);
            info.AddValue("CommandID", CommandID);
            
            base.GetObjectData(info, context);
        }
    }
}

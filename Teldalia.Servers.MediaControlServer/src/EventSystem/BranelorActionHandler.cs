/*
 * Carries out actions addressed to this machine. ExecuteAction sends each ActionMessage by its
 * action type to sound playback or email sending, and any other type yields false. Both handlers
 * read their inputs from the BranelorDataStore given to the constructor, which also supplies this
 * server's record and ID. Callers can run an action directly and get its success back, or queue it
 * with ExecuteActionAsync. In that case a pool thread runs the same method and then records the
 * outcome in the data store under the message's ActionLogID.
 */
using System;
using System.Media;
using System.Collections.Generic;
using Amib.Threading;
using Teldalia.Common.Actions;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.Services;

namespace Teldalia.Servers.MediaControlServer.EventSystem
{
    /// <summary>
    /// The action handler receives actions which should be executed on this BRANELOR machine.
    /// </summary>
    public class BranelorActionHandler : IActionHandler
    {
        #region Variables
        /// <summary>
        /// Copied from the server record at construction and fixed for the handler's lifetime;
        /// PlaySound compares each action's target ServerID against it.
        /// </summary>
        private int serverID;
        protected int baseID;
        private ActionHandlerType actionHandlerType;
        private BranelorDataStore data;
        private BranelorEventService eventService;
        private Server server;

        #endregion

        #region Properties

        public ActionHandlerType ActionHandlerType
        {
            get { return actionHandlerType; }
        }

        public int ID
        {
            // Packs baseID and the handler type into one number, e.g. baseID 4 with a type whose
            // integer value is 2 gives 4 * 10 + 2 = 42.
            get { return baseID * 10 + (int)actionHandlerType; }
        }

        #endregion

        /// <summary>
        /// Used only by ExecuteActionAsync, whose queued work items run ExecuteAction on pool
        /// threads.
        /// </summary>
        private SmartThreadPool threadPool = new SmartThreadPool();

        #region Constructor

        /// <summary>
        /// The data store must already hold this server's record, because its ID is read here; a
        /// null record throws at this point.
        /// </summary>
        public BranelorActionHandler(BranelorDataStore branelorData)
        {
            data = branelorData;
            server = data.BranelorServerRecord;
            serverID = server.ID;
            actionHandlerType = ActionHandlerType.BRANELOR;
        }

        #endregion

        public void SetEventService(BranelorEventService branelorEventService)
        {
            eventService = branelorEventService;
        }

        #region Action Execution

        /// <summary>
        /// Unsupported action types come back as false rather than throwing. Exceptions raised
        /// inside SendEmail's configuration checks and inside PlaySound still reach the caller.
        /// </summary>
        public bool ExecuteAction(ActionMessage actionMessage)
        {
            switch (actionMessage.ActionItem.ActionTypeEnum)
            {
                case ActionTypeEnum.SendMail:
                    return SendEmail(actionMessage.ActionItem);
                case ActionTypeEnum.PlaySoundtoServer:
                    return PlaySound(actionMessage.ActionItem);
                default:
                    return false;
            }
        }

        #region PlaySound

        /// <summary>
        /// Returns true once playback has been started; SoundPlayer.Play hands playback to another
        /// thread and does not wait for the sound to finish.
        /// </summary>
        private bool PlaySound(ActionItem actionItem)
        {
            // To execute the action, the ServerID must be set and must be our 
            // ServerID. If the action is not destined for us, ignore it.
            if (actionItem.ServerID <= 0)
                return false;

            if (actionItem.ServerID != serverID)
                return false;

            //---------------------------------------
            // Get Sound file
            //---------------------------------------
            SharedFile sharedFile = null;
            // The SharedFileID is looked up in the store's entity list. A missing record, or a
            // ServerPath with no file on this machine, ends the action with false.
            sharedFile = data.GetEntityList<SharedFile>().FindByID(actionItem.SharedFileID);
            if (sharedFile == null) return false;

            if (!System.IO.File.Exists(sharedFile.ServerPath))
                return false;

            SoundPlayer sp = new SoundPlayer(sharedFile.ServerPath);
            sp.Play();
            return true;
        }

        #endregion

        #region Send Email
        /// <summary>
        /// Returns false when the behavior data cannot be deserialized, when the recipient string
        /// fails validation, or when building or sending throws (the exception is logged). Missing
        /// SMTP settings or an unreachable SMTP host instead throw EmailException to the caller,
        /// because those checks sit outside the try block.
        /// </summary>
        private bool SendEmail(ActionItem actionItem)
        {
            //---------------------------------------
            // Get ActionSendMail parameters
            //---------------------------------------
            ActionSendMail actionSendMail;

            if (actionItem.DeserializeBehavior<ActionSendMail>(out actionSendMail))
            {
                // Get SMTP Info
                SmtpInfo smtpInfo = data.SystemSettings.CreateSettingInstance<SmtpInfo>();
                if (smtpInfo == null)
                    throw new EmailException("Unable to send email because SMTP configuration data was not found in System Settings.");

                // See if we can bind to the SMTP port
                if (Utilities.IsServerAvailable(smtpInfo.Host, smtpInfo.Port, 5) == false)
                    throw new EmailException("Unable to send because the specified SMTP server could not be contacted.");

                try
                {
                    // The action's own From address overrides the SMTP default only when it is
                    // non-empty.
                    string fromAddress = (string.IsNullOrEmpty(actionSendMail.From)) ?
                        smtpInfo.FromAddress : actionSendMail.From;
                    string to = string.Empty;

                    // Create To string
                    if (actionItem.MessageSendGroupID > 0)
                    {
                        // Holds the user IDs already added, so a user reached through several
                        // assignments, directly or through roles, appears only once among the
                        // recipients.
                        List<int> userIDList = new List<int>();

                        foreach (SendGroupAssignment assignment
                            in data.GetEntityList<SendGroupAssignment>().Filter(
                                EntityField.SendGroupAssignment_MessageSendGroupID, actionItem.MessageSendGroupID))
                        {
                            // A positive UserID takes precedence; RoleID is consulted only when
                            // the assignment has no positive UserID.
                            if (assignment.UserID > 0)
                            {
                                if (!userIDList.Contains(assignment.UserID))
                                {
                                    User user = data.FindEntityByID<User>(assignment.UserID);
                                    // Users that are missing or whose address fails validation are
                                    // skipped without being recorded, so a later assignment looks
                                    // them up again.
                                    if (user == null || !Emailer.IsValidEmailAddress(user.Email))
                                        continue;

                                    // Separators go only between entries, e.g. three users give
                                    // three addresses joined by two semicolons with no trailing
                                    // one.
                                    if (!string.IsNullOrEmpty(to)) to += ";";
                                    to += user.Email;
                                    userIDList.Add(user.ID);
                                }
                            }
                            else if (assignment.RoleID > 0)
                            {
                                // A role assignment expands to every user holding that role, with
                                // the same duplicate and validity checks as direct user
                                // assignments.
                                foreach (UserRole userRole
                                    in data.GetEntityList<UserRole>().Filter(
                                        EntityField.UserRole_RoleID, assignment.RoleID))
                                {
                                    if (!userIDList.Contains(userRole.UserID))
                                    {
                                        User user = data.FindEntityByID<User>(userRole.UserID);
                                        if (user == null || !Emailer.IsValidEmailAddress(user.Email))
                                            continue;

                                        if (!string.IsNullOrEmpty(to)) to += ";";
                                        to += user.Email;
                                        userIDList.Add(user.ID);
                                    }
                                }
                            }
                        }
                    }
                    else
                        to = actionSendMail.To;
                    
                    // Make sure to is a valid email address.
                    if (Emailer.IsValidEmailAddress(to) == false)
                    {
                        LogWriter.WriteLogEntry("Invalid To Address (" + to + ") specified in SendMail action. Email was not sent.");
                        return false;
                    }
                    
                    Emailer.SendMessage(to, fromAddress, string.Empty, actionSendMail.Title, actionSendMail.Body, null, smtpInfo);
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure while building the recipient list or sending lands here and
                    // falls through to the final return false.
                    LogWriter.WriteLogEntry(ex);
                }
            }
            else
                LogWriter.WriteLogEntry("Invalid parameter info provided to the SendEmail action message. Email was not sent.");

            return false;
        }
        #endregion


        #endregion


        #region Async Action Execution
        /// <summary>
        /// Returns at once. The outcome is not returned to the caller; LogActionResult writes it to
        /// the data store when the work item completes.
        /// </summary>
        public void ExecuteActionAsync(ActionMessage message)
        {
            threadPool.QueueWorkItem(new WorkItemCallback(ExecuteActionAsync), message, new PostExecuteWorkItemCallback(LogActionResult));
        }

        private object ExecuteActionAsync(object actionMessageObj)
        {
            return ExecuteAction((ActionMessage)actionMessageObj);
        }

        private void LogActionResult(IWorkItemResult result)
        {
            // State is the message that was passed to QueueWorkItem along with the callback.
            ActionMessage actionMessage = (ActionMessage) result.State;
            // A work item that threw counts as failed; otherwise the boolean returned by
            // ExecuteAction is stored. This is how exceptions such as EmailException become a
            // false result on the async path.
            bool action = result.Exception == null && (bool) result.Result;
            data.SetActionResult(actionMessage.ActionLogID, action);
        }
        #endregion

    }
}

/*
 * Defines the data passed when a view raises messages: MessageRaisedEventArgs carries a list of
 * MessageInformation items. Each item holds a type, name, description, buttons, an optional
 * exception and a tag. A handler can call ShowMessageBox on an item to display it through
 * CustomMessageBox, which takes an icon derived from the message type, and the returned choice is
 * recorded in Result. ValidationError pairs a property name with an error message for validation
 * output.
 */
#region using directive

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// This EventArgs class wraps the messages displayed by the view to a calling method able to interpret the messages.
    /// </summary>
    public class MessageRaisedEventArgs : EventArgs    {
        /// <summary>
        /// Initialized so the single-message constructor has a list to add to; the list constructor
        /// replaces it with the caller's list.
        /// </summary>
        private List<MessageInformation> messages = new List<MessageInformation>();

        public MessageRaisedEventArgs(List<MessageInformation> msgList)
        {
            // The caller's list object itself is kept, not copied, so items added to either list
            // afterwards appear in Messages.
            messages = msgList;
        }

        public MessageRaisedEventArgs(MessageInformation info)
        {
            messages.Add(info);
        }

        /// <summary>
        /// Messages returned in this event.
        /// </summary>
        public List<MessageInformation> Messages
        {
            get
            {
                return messages;
            }
        }
    }

    public class MessageInformation
    {
        private MessageType messageType;
        private string messageName;
        private string messageDesc;
        private MessageBoxButtons messageButtons;
        private object messageTag;
        private Exception exception;        
        private CustomDialogResult result;

        /// <summary>
        /// Every shorter overload chains into this one; Result stays at its default until
        /// ShowMessageBox runs or the setter is used.
        /// </summary>
        public MessageInformation(MessageType type, string name, string desc, MessageBoxButtons buttons, Exception ex, object tag) {
            messageType = type;
            messageName = name;
            messageDesc = desc;
            messageButtons = buttons;
            exception = ex;
            messageTag = tag;
        }

        /// <summary>
        /// The shorter overloads fill missing arguments with a null tag and exception, an empty
        /// name, and MessageBoxButtons.OK where no buttons are given.
        /// </summary>
        public MessageInformation(MessageType type, string name, string desc, MessageBoxButtons buttons, Exception ex) : this(type, name, desc, buttons, ex, null) {
        }

        public MessageInformation(MessageType type, string name, string desc, MessageBoxButtons buttons):this(type, name, desc, buttons, null, null)
        {
        }

        public MessageInformation(MessageType type, string desc, MessageBoxButtons buttons)
            : this(type, String.Empty, desc, buttons)
        {
        }

        public MessageInformation(MessageType type, string desc)
            : this(type, String.Empty, desc, MessageBoxButtons.OK)
        {
        }      

        public MessageType Type
        {
            get { return messageType; }
        }

        public string Name
        {
            get { return messageName; }
        }

        public string Description
        {
            get { return messageDesc; }
        }

        public Exception Exception
        {
            get { return exception; }
        }

        public MessageBoxButtons Buttons
        {
            get { return messageButtons; }
        }

        public Object Tag
        {
            get { return messageTag; }
        }

        public MessageBoxIcon MessageBoxIcon 
        {
            get
            {
                // Both error types map to Error, while Warning and Information map directly;
                // Undefined and any value not listed fall back to None.
                MessageBoxIcon icon = MessageBoxIcon.None;

                switch (messageType)
                {
                    case MessageType.Undefined:
                        icon = MessageBoxIcon.None;
                        break;
                    case MessageType.OperationError:
                    case MessageType.ValidationError:
                        icon = MessageBoxIcon.Error;
                        break;
                    case MessageType.Warning:
                        icon = MessageBoxIcon.Warning;
                        break;
                    case MessageType.Information:
                        icon = MessageBoxIcon.Information;
                        break;                    
                }

                return icon;
            }
        }

        public CustomDialogResult Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        /// <summary>
        /// Dispay either a message dialog, combination of Name and Description or Exception Message 
        /// depending on the message type.
        /// </summary>
        public CustomDialogResult ShowMessageBox(IWin32Window owner) {
            // When there is an exception, its full ToString text (type, message and stack trace)
            // is passed as the second text, otherwise an empty string; the returned choice is kept
            // in Result before being returned.
            result = CustomMessageBox.Show(owner, messageDesc, (Exception != null) ? Exception.ToString() : string.Empty, messageName, messageButtons, MessageBoxIcon);
            return result;
        }
    }

    /// <summary>
    /// Property/Error pair returned from validation.
    /// </summary>
    public class ValidationError
    {
        private string propertyName;
        private string errorMessage;

        /// <summary>
        /// Uses the field's ToString text as the property name.
        /// </summary>
        public ValidationError(EntityField field, string message) : this(field.ToString(), message)
        {
        }

        /// <summary>
        /// A property with no message gets an empty string rather than null.
        /// </summary>
        public ValidationError(string property) : this(property, string.Empty) { }

        public ValidationError(string property, string message)
        {
            propertyName = property;
            errorMessage = message;
        }

        public string PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }
    }    
}

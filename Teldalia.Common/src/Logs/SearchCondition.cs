/*
 * Holds one log filter: an optional event type, device, user, server and keyword combined with a
 * logic operator. All of these are fixed at construction except Operator. The ID properties turn a
 * missing entity into 0, and DisplayText joins the parts that are present into text for showing
 * the condition.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Logs
{
    /// <summary>
    /// Represents a search condition for logs.
    /// </summary>
    public class SearchCondition
    {
        #region - Private Fields -
        private LogicOperator _operator;
        private EventType _eventType;
        private Device _device;
        private User _user;
        private Server _server;
        private string _keyword;

        #endregion

        #region - Constructors -
        /// <summary>
        /// Keyword-only condition; the typed null casts pick the six-argument constructor.
        /// </summary>
        public SearchCondition(LogicOperator op, string keyword) :
            this(op, (EventType)null, (Device)null, (User)null, (Server)null, keyword)
        {
        }


        /// <summary>
        /// Entity-only condition with an empty keyword, which DisplayText skips.
        /// </summary>
        public SearchCondition(LogicOperator op, EventType eventType, Device device, User user)
            :
            this(op, eventType, device, user, (Server)null, string.Empty)
        {
        }

        public SearchCondition(LogicOperator op, EventType eventType, Device device, User user, string keyword)
            :
            this(op, eventType, device, user, (Server)null, keyword)
        {
        }


        public SearchCondition(LogicOperator op, EventType eventType, Device device, User user, Server server, string keyword)
        {
            _operator = op;
            _eventType = eventType;
            _device = device;
            _user = user;
            _server = server;
            _keyword = keyword;
        }
        #endregion

        #region - Public Properties -
        public LogicOperator Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        public EventType EventType
        {
            get { return _eventType; }
        }

        public int EventTypeID
        {
            get
            {
                // Both sides are cast to TeldaliaBase, so the comparison uses that type's equality
                // operator rather than one declared on EventType; a null event type gives ID 0.
                if ((TeldaliaBase)_eventType == (TeldaliaBase)null)
                {
                    return 0;
                }

                return _eventType.ID;
            }
        }

        public Device Device
        {
            get { return _device; }
        }

        public int DeviceID
        {
            get
            {
                // Same null check as EventTypeID: no device gives 0.
                if ((TeldaliaBase)_device == (TeldaliaBase)null)
                {
                    return 0;
                }

                return _device.ID;
            }
        }

        public User User
        {
            get { return _user; }
        }

        public int UserID
        {
            get
            {
                if ((TeldaliaBase)_user == (TeldaliaBase)null)
                {
                    return 0;
                }

                return _user.ID;
            }
        }

        public Server Server
        {
            get { return _server; }
        }

        public int ServerID
        {
            get
            {
                if ((TeldaliaBase)_server == (TeldaliaBase)null)
                {
                    return 0;
                }

                return _server.ID;
            }
        }

        public string Keyword
        {
            get
            {
                return _keyword;
            }
        }

        /// <summary>
        /// Joins the present parts with " &amp; " in the order event type, device, user, server,
        /// keyword, skipping null entities and a null or empty keyword. Unless Operator is NONE,
        /// the localized AND or OR word goes first. For example, an OR condition with event type
        /// Motion and keyword door becomes the Or resource followed by "Motion &amp; door".
        /// </summary>
        public string DisplayText
        {
            get
            {
                string retVal = string.Empty;
                if ((TeldaliaBase)_eventType != (TeldaliaBase)null)
                {
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        retVal += " & ";
                    }

                    retVal += _eventType.EventTypeName;
                }

                if ((TeldaliaBase)_device != (TeldaliaBase)null)
                {
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        retVal += " & ";
                    }

                    retVal += _device.DisplayText;
                }

                if ((TeldaliaBase)_user != (TeldaliaBase)null)
                {
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        retVal += " & ";
                    }

                    retVal += _user.DisplayText;
                }

                if ((TeldaliaBase)_server != (TeldaliaBase)null)
                {
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        retVal += " & ";
                    }

                    retVal += _server.DisplayText;
                }

                if (!string.IsNullOrEmpty(_keyword))
                {
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        retVal += " & ";
                    }

                    retVal += _keyword;
                }

                // With NONE the joined text is returned without a prefix, and with no parts
                // present it is an empty string.
                if (_operator == LogicOperator.NONE)
                {
                    return retVal;
                }

                // Any operator other than AND, not just OR, takes the Or resource.
                return string.Format("{0} {1}", _operator == LogicOperator.AND ? Resources.And : Resources.Or, retVal);
            }
        }
        #endregion
    }
}

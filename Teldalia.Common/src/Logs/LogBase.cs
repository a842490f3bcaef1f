/*
 * Keeps serializable snapshots of entities such as alarms, macros, users and send groups, so that
 * a log entry holds their data as it was. LogBase holds the shared id, name and description fields
 * and serializes by reflection: GetObjectData writes each instance field under its own field name,
 * and the deserialization constructor reads values back by the same names. Each subclass copies
 * what it needs from an entity in its entity constructor and passes the (SerializationInfo,
 * StreamingContext) constructor on to the base one. Because GetType() is the runtime type, fields
 * declared in subclasses, such as the user and role lists, are included without extra code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Teldalia.Common.Logs
{
    public class LogBase : ISerializable
    {
        protected int id;
        protected string name;
        protected string description;

        public LogBase()
        {
           
        }

        /// <summary>
        /// Restores each field that GetObjectData stored. If a name is absent, GetValue throws and
        /// the catch skips that field. If the stored value is null, the field is skipped as well.
        /// In both cases the field keeps its initializer value, so, for example,
        /// LogUser.clientIPAddress stays string.Empty rather than becoming null.
        /// </summary>
        public LogBase(SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo fieldInfo in this.GetType()
                .GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                // Fields marked NonSerialized were never written by GetObjectData, so they are not
                // read back here either.
                if (fieldInfo.GetCustomAttributes(typeof(NonSerializedAttribute), true).Length > 0)
                    continue;

                try
                {
                    if (info.GetValue(fieldInfo.Name, fieldInfo.FieldType) == null)
                        continue;
                }
                catch
                {
                    continue;
                }

                fieldInfo.SetValue(this, info.GetValue(fieldInfo.Name, fieldInfo.FieldType));
            }
        }
        
        #region Properties

        public int ID
        {
            get { return id; }
            set
            {
                // Assigning an equal value returns early and leaves the field untouched; the other
                // setters in these classes follow the same pattern.
                if (id == value)
                    return;

                id = value;
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (name == value)
                    return;

                name = value;
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                if (description == value)
                    return;

                description = value;
            }
        }
        #endregion Properties

        #region Serialize/Deserialize
        /// <summary>
        /// Field names act as the keys, so renaming a field stops older serialized data from
        /// restoring into it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo fieldInfo in this.GetType()
                .GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                if (fieldInfo.GetCustomAttributes(typeof(NonSerializedAttribute), true).Length <= 0)
                    info.AddValue(fieldInfo.Name, fieldInfo.GetValue(this));
            }
        }
        #endregion Serialize/Deserialize
    }

    #region LogAlarm
    [Serializable]
    public class LogAlarm : LogBase
    {
        public LogAlarm() { }

        public LogAlarm(Entities.Alarm alarm)
        {
            this.id = alarm.ID;
            this.name = alarm.Name;
            this.description = alarm.Description;
        }

        public LogAlarm(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
    }
    #endregion LogAlarm

    #region LogEmergencyGroup
    [Serializable]
    public class LogEmergencyGroup : LogBase
    {
        List<LogEmergencyAgent> emergencyAgents = new List<LogEmergencyAgent>();

        public LogEmergencyGroup() { }

        /// <summary>
        /// Only the id and description are copied; name stays null. Group entries whose
        /// EmergencyAgent is null are skipped, and the others keep their original order.
        /// </summary>
        public LogEmergencyGroup(Entities.EmergencyGroup emergencyGroup)
        {
            this.id = emergencyGroup.ID;
            this.description = emergencyGroup.Description;

            foreach (Entities.EmergencyGroupAgent egAgent in emergencyGroup.EmergencyGroupAgents)
            {
                if (egAgent.EmergencyAgent != null)
                {
                    this.emergencyAgents.Add(new LogEmergencyAgent(egAgent.EmergencyAgent));
                }
            }
        }

        public LogEmergencyGroup(SerializationInfo info, StreamingContext context): base(info, context) { }

        public List<LogEmergencyAgent> EmergencyAgents
        {
            get { return emergencyAgents; }
            set { emergencyAgents = value; }
        }

    }
    #endregion LogEmergencyGroup

    #region LogMacro
    [Serializable]
    public class LogMacro : LogBase
    {
        public LogMacro() { }

        public LogMacro(Entities.Macro macro)
        {
            this.id = macro.ID;
            this.name = macro.Name;
            this.description = macro.Description;
        }

        public LogMacro(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion LogMacro

    #region LogMessageSendGroup
    [Serializable]
    public class LogMessageSendGroup : LogBase
    {
        private List<LogUser> users = new List<LogUser>();
        private List<LogRole> roles = new List<LogRole>();

        public LogMessageSendGroup() { }

        public LogMessageSendGroup(Entities.MessageSendGroup msgSendGroup)
        {
            this.id = msgSendGroup.ID;
            this.description = msgSendGroup.Description;

            // Each assignment is recorded once. If both User and Role are set, only the user is
            // kept; if neither is set, the assignment is dropped.
            foreach (Entities.SendGroupAssignment sendGroupAssignment in msgSendGroup.SendGroupAssignments)
            {
                if (sendGroupAssignment.User != null)
                {
                    // No additional logs are passed here, so these users keep an empty client IP
                    // address.
                    users.Add(new LogUser(sendGroupAssignment.User, null));
                }
                else if (sendGroupAssignment.Role != null)
                {
                    roles.Add(new LogRole(sendGroupAssignment.Role));
                }
            } 
        }

        public LogMessageSendGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public List<LogUser> Users
        {
            get { return users; }
            set { users = value; }
        }

        public List<LogRole> Roles
        {
            get { return roles; }
            set { roles = value; }
        }

    }
    #endregion LogMessageSendGroup

    #region LogUser
    [Serializable]
    public class LogUser : LogBase
    {
        string firstName;
        string lastName;
        string clientIPAddress = string.Empty;

        public LogUser() { }

        public LogUser(Entities.User user, List<LogAdditionalItem> additionalLogs)
        {
            this.id = user.ID;
            this.name = user.Name;
            // Description is set through the property, while the other fields are assigned
            // directly. The result is the same, because the setter only stores the value.
            this.Description = user.Description;
            this.firstName = user.FirstName;
            this.lastName = user.LastName;

            if (additionalLogs != null && additionalLogs.Count > 0)
            {
                if (additionalLogs[0].LogType == LogAdditionalItem.AdditionalLogType.ClientIPAddress)
                {
                    this.clientIPAddress = additionalLogs[0].EventLogMessage;
                }
            }
        }

        public LogUser(SerializationInfo info, StreamingContext context): base(info, context) { }

        #region Properties
        public string FirstName
        {
            get { return firstName; }
            set
            {
                if (firstName == value)
                    return;

                firstName = value;
            }
        }

        public string LastName
        {
            get { return lastName; }
            set
            {
                if (lastName == value)
                    return;

                lastName = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter always assigns the value, with no equality
        /// check.
        /// </summary>
        public string ClientIPAddress
        {
            get { return clientIPAddress; }
            set { clientIPAddress = value; }
        }

        #endregion Properties

    }
    #endregion
}

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Xunit;

namespace Teldalia.Tests
{
    // DB1: every data job (commands, DDL, filtered queries, schema check) rests on the schema that
    // EntitySchema reads from an entity's TableName, LogTable and DataColumn attributes.
    public class EntitySchemaTests
    {
        [Fact]
        public void SchemaIsReadFromTheEntityAttributes()
        {
            var userRoles = new EntitySchema(typeof(UserRole));
            Assert.Equal("UserRoles", userRoles.TableName);
            Assert.False(userRoles.IsLogTable);
            Assert.Equal("UserRoleID", userRoles.PrimaryKeyField);
            Assert.True(userRoles.HaveIdentityColumn);
            Assert.Equal(new[] { "UserRoleID", "UserID", "RoleID" }, userRoles.ColumnNames);
            Assert.Equal(typeof(User), userRoles.GetColumnByName("UserID").Attributes.ForeignType);
            Assert.Equal(RelationActions.Cascade, userRoles.GetRelationActionOnDelete("RoleID"));
            Assert.False(userRoles.IsFieldNullable("UserID"));

            var eventLog = new EntitySchema(typeof(EventLog));
            Assert.Equal("EventLog", eventLog.TableName);
            Assert.True(eventLog.IsLogTable);
            Assert.Equal(typeof(Device), eventLog.GetColumnByName("DeviceID").Attributes.ForeignType);
            Assert.Equal(RelationActions.SetNull, eventLog.GetRelationActionOnDelete("DeviceID"));
            Assert.True(eventLog.IsFieldNullable("DeviceID"));
        }
    }
}

using System.Data;
using Teldalia.Common.Data;
using Xunit;

namespace Teldalia.Tests
{
    // DB1: the Firebird provider's schema check compares the database with the tables that
    // MSSqlDDLParser reads from the product's DDL script.
    public class SchemaDdlTests
    {
        [Fact]
        public void ParseReadsColumnsKeysAndForeignKeyRules()
        {
            string[] ddl =
            {
                "CREATE TABLE [dbo].[Users](",
                "[ID] int IDENTITY NOT NULL,",
                "[Name] nvarchar(50) NOT NULL)",
                "GO",
                "ALTER TABLE [dbo].[Users]",
                "ADD CONSTRAINT [PK_Users] PRIMARY KEY CLUSTERED ([ID])",
                "GO",
                "CREATE TABLE [dbo].[Logs](",
                "[ID] int IDENTITY NOT NULL,",
                "[UserID] int NULL,",
                "[Enabled] bit DEFAULT ((1)) NOT NULL)",
                "GO",
                "ALTER TABLE [dbo].[Logs] WITH CHECK",
                "ADD CONSTRAINT [FK_Logs_Users] FOREIGN KEY(",
                "[UserID])",
                "REFERENCES [dbo].[Users]",
                "([ID]) ON UPDATE CASCADE ON DELETE SET NULL",
                "GO",
            };

            var tables = MSSqlDDLParser.Parse(ddl);

            DataTable users = tables["dboUsers"];
            Assert.Equal(50, users.Columns["Name"].MaxLength);
            Assert.True(users.Columns["ID"].AutoIncrement);
            Assert.Equal(users.Columns["ID"], ((UniqueConstraint)users.Constraints["PK_Users"]).Columns[0]);

            DataTable logs = tables["dboLogs"];
            Assert.True(logs.Columns["UserID"].AllowDBNull);
            Assert.Equal(true, logs.Columns["Enabled"].DefaultValue);
            var fk = (ForeignKeyConstraint)logs.Constraints["FK_Logs_Users"];
            Assert.Equal(Rule.Cascade, fk.UpdateRule);
            Assert.Equal(Rule.SetNull, fk.DeleteRule);
        }

        [Fact]
        public void ParseReadsALastBatchWithNoGoAfterIt()
        {
            string[] ddl =
            {
                "CREATE TABLE [dbo].[Users](",
                "[ID] int IDENTITY NOT NULL)",
                "GO",
                "ALTER TABLE [dbo].[Users]",
                "ADD CONSTRAINT [PK_Users] PRIMARY KEY CLUSTERED ([ID])",
            };

            Assert.NotNull(MSSqlDDLParser.Parse(ddl)["dboUsers"].Constraints["PK_Users"]);
        }
    }
}

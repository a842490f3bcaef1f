using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Xunit;

namespace Teldalia.Tests
{
    // DB1: entities stored and read through SqlDataService with the Firebird provider, loaded the
    // way the Media Control Server loads it, on the database that the setup script creates.
    public class FirebirdDataServiceTests
    {
        public const string ConnectionString =
            "DataSource=localhost;Initial Catalog=/var/lib/firebird/3.0/data/teldalia.fdb;User ID=SYSDBA;Password=masterkey;Charset=UTF8";

        [Fact]
        public void EntitiesAreAddedUpdatedPagedRolledBackAndDeleted()
        {
            using (IDbDataService data = DbDataServiceFactory.GetDataService("Firebird", ConnectionString, 120))
            {
                data.InitializeDataService();
                Assert.True(data.CanAccessDatabase());

                int first = data.AddEntity(new Site { Name = "DB1 site A" });
                int second = data.AddEntity(new Site { Name = "DB1 site B" });
                Site site = data.FindEntityByID<Site>(first);
                Assert.Equal("DB1 site A", site.Name);

                site.City = "Lund";
                data.UpdateEntity(site);
                Assert.Equal("Lund", data.FindEntityInDB<Site>(first).City);

                int total, maxID;
                object[] joins = new object[0];
                var page = data.GetFilteredEntityList<Site>(
                    new[] { new EntityFilterCriteria(EntityField.Site_Name, "DB1 site%", DbComparison.Like) },
                    ListSortDirection.Ascending, EntityField.Site_SiteID, 1, 2, out total, out maxID, ref joins);
                Assert.Single(page);
                Assert.Equal(second, page[0].SiteID);

                int trans = data.BeginTransaction();
                int rolledBack = data.AddEntity(new Site { Name = "DB1 site C" }, trans);
                data.RollbackTransaction(trans);
                Assert.Null(data.FindEntityInDB<Site>(rolledBack));

                data.DeleteEntity<Site>(first);
                data.DeleteEntity<Site>(second);
                Assert.Null(data.FindEntityInDB<Site>(first));
            }
        }
    }
}

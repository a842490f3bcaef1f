using System.IO;
using Teldalia.Common.Generic;
using Teldalia.Support.DBConfig;
using Xunit;

namespace Teldalia.Tests
{
    // DB3: the configuration exported from the Firebird database to a .dat file and imported back
    // into an SQL script.
    public class ConfigurationExportTests
    {
        [Fact]
        public void ExportedConfigurationBecomesAnInsertScript()
        {
            string dat = Path.Combine(Path.GetTempPath(), "teldalia-db3.dat");
            PublicAPI.ExportConfiguration("Firebird", FirebirdDataServiceTests.ConnectionString, dat, "DB3", true, false);
            Assert.True(new FileInfo(dat).Length > 0);

            string description, dbVersion;
            Utilities.GetDataFileDescription(dat, out description, out dbVersion);
            Assert.Equal("DB3", description);
            Utilities.GetDataFileDescriptionEx(dat, out description, out dbVersion);
            Assert.Equal("DB3", description);

            PublicAPI.ImportConfiguration(null, dat, false, true, false, null, false, false);

            string script = File.ReadAllText(Path.Combine(GlobalProperties.TempFolder, "InstallScript.sql"));
            Assert.Contains("DELETE Users;", script);
            Assert.Contains("N'admin'", script);
            Assert.Contains("INSERT INTO EventTypes", script);
        }

        // An object saved to an XML file is read back from it.
        [Fact]
        public void ObjectSavedToXmlFileIsLoadedBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "teldalia-db3.xml");
            XmlUtilites.SaveToFile(file, new[] { "DB3", "Lund" });
            Assert.Equal(new[] { "DB3", "Lund" }, XmlUtilites.LoadFormFile(file, typeof(string[])));
        }
    }
}

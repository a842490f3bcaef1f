using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS8: the Interop Server's server health check finds the storage server of the Media Control
    // Server fixture (a record on a port where nothing answers) disconnected and reports the
    // failure by HTTP to the failure-report URL of its settings (the test's listener).
    [Collection("Interop")]
    public class Is8FailureReportTests
    {
        private readonly InteropServerFixture fixture;

        public Is8FailureReportTests(InteropServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void DisconnectedStorageServerIsReported()
        {
            string device = "&DeviceID=" + fixture.Mcs.StorageServerID + "&";
            string report = fixture.WaitForRequest("/failure", body => body.Contains(device), 150);
            Assert.True(report != null, "No failure report reached the listener:\n" + InteropServerProcess.Output);
            Assert.StartsWith("IsError=True&ErrorType=StorageServer", report);
            Assert.Contains("&ErrorCode=Connection", report);
        }
    }
}

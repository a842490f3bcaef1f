using System;

using Teldalia.Common.Data;

namespace Teldalia.Servers.StorageServer.DataObjects
{
    /// <summary>
    /// Read-only in-memory copy of the configuration (filled by SSDataService.StoreToMemoryCache),
    /// answering while no Media Control Server data service is attached.
    /// </summary>
    public class SSLocalDataStore : LocalDataService
    {
        private PermissionManager permissionManager;
        private LicenseManager licenseManager;

        public SSLocalDataStore()
        {
            this.permissionManager = new PermissionManager(this);
            this.licenseManager = new LicenseManager(this);
        }

        public override PermissionManager PermissionManager
        {
            get { return permissionManager; }
        }

        public override LicenseManager LicenseManager
        {
            get { return licenseManager; }
        }
    }
}

using Teldalia.Common.Data.Licenses;

namespace Teldalia.Client.PresentationModel.LicenseModel
{
    /// <summary>
    /// One licence's capacity with what is in use of each of its counted fields (servers, cameras,
    /// sessions or mobiles, streams), as the licence popup lists them.
    /// </summary>
    public class LicenseCapacity
    {
        private IPelneliaLicenseCapacity capacity;

        public LicenseCapacity(IPelneliaLicenseCapacity capacity)
        {
            this.capacity = capacity;
        }

        public IPelneliaLicenseCapacity Capacity { get { return capacity; } }

        public int UsedBBField { get; set; }
        public int UsedCCCCField { get; set; }
        public int UsedDDField { get; set; }
        public int UsedEEEEField { get; set; }
    }
}

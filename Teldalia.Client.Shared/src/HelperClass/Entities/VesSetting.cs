using System;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// The video export service (VES) hosts, kept in the system settings as
    /// "VesSetting.&lt;name&gt;": the request web site and its manager login, the FTP server that
    /// takes the exported files, and the central management web site.
    /// </summary>
    [Serializable]
    public class VesSetting
    {
        public VesSetting()
        {
            VesWebHost = VesWebManagerID = VesWebManagerPW = string.Empty;
            VesFtpHost = VesFtpID = VesFtpPW = CmsWebHost = string.Empty;
        }

        public string VesWebHost { get; set; }
        public string VesWebManagerID { get; set; }
        public string VesWebManagerPW { get; set; }
        public string VesFtpHost { get; set; }
        public string VesFtpID { get; set; }
        public string VesFtpPW { get; set; }
        public string CmsWebHost { get; set; }
    }
}

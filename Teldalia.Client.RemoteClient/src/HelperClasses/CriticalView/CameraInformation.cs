/*
 * Snapshot of display fields for a camera device, taken once at construction. The name comes from
 * the device itself, while network address, description, model and site details come from its
 * parent device when one exists. Every field starts as an empty string, so the site fields stay
 * empty when no site is attached.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.RemoteClient.HelperClasses.CriticalView
{
    public class CameraInformation
    {
        private string name = string.Empty;
        private string netaddress = string.Empty;
        private string address = string.Empty;
        private string description = string.Empty;
        private string modelname = string.Empty;
        private string site = string.Empty;
        private string firephone = string.Empty;
        private string policephone = string.Empty;
        private string primarycontact = string.Empty;
        private string secondarycontact = string.Empty;

        /// <summary>
        /// A null device throws at the first member access, since nothing checks it.
        /// </summary>
        public CameraInformation(Device device)
        {
            name = device.DeviceName;
            if (device.ParentDevice != null)
            {
                // The swap happens after the name is read. For a child device C with parent P,
                // Name is C's, while NetAddress, Description, ModelName and the site details are
                // P's.
                device = device.ParentDevice;
            }
            netaddress = device.NetAddress;
            description = device.Description;
            modelname = device.DeviceModelDisplayText;
            if (device.Site != null)
            {
                this.address = device.Site.FullAddress;
                this.site = device.Site.Name;
                this.firephone = device.Site.FirePhone;
                this.policephone = device.Site.PolicePhone;
                this.primarycontact = device.Site.PrimaryContact;
                this.secondarycontact = device.Site.SecondaryContact;
            }
        }

        /// <summary>
        /// CameraName and Name return the same field.
        /// </summary>
        public string CameraName
        {
            get { return name; }
        }
        public string Name
        {
            get { return name; }
        }
        public string Address
        {
            get { return address; }
        }
        public string NetAddress
        {
            get { return netaddress; }
        }
        public string Description
        {
            get { return description; }
        }
        public string ModelName
        {
            get { return modelname; }
        }
        public string Site
        {
            get { return site; }
        }
        public string FirePhone
        {
            get { return firephone; }
        }
        public string PolicePhone
        {
            get { return policephone; }
        }
        public string PrimaryContact
        {
            get { return primarycontact; }
        }
        public string SecondaryContact
        {
            get { return secondarycontact; }
        }
    }
}

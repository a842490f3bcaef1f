/*
 * Adapts a Site, optionally paired with one Device, into a read-only row and tree-node object for
 * the system event monitor. Each display property reads straight from the wrapped site or device
 * when it is present. Otherwise it falls back to null, zero, DateTime.MinValue or an empty string,
 * so callers can bind to it without null checks. As a tree node it is always a childless
 * Site-typed leaf with an empty Guid and an ID of zero.
 */
using System;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.SystemEventMonitor
{
    public class SiteInfo : ITeldaliaTreeNode
    {
        private Device _device;
        private Site _site;
        /// <summary>
        /// Initialised to Guid.Empty and never assigned afterwards, so the Guid property always
        /// returns Guid.Empty.
        /// </summary>
        private Guid _guid = Guid.Empty;

        /// <summary>
        /// Neither argument is checked; a null site or device is accepted and handled by the null
        /// fallbacks in each property.
        /// </summary>
        public SiteInfo(Site site, Device device) 
        { 
            _site = site;
            _device = device;
        }

        /// <summary>
        /// With only a site, every device-backed property returns its fallback: null for the text
        /// properties, DateTime.MinValue for ChangeDate and an empty string for ChangeDateText.
        /// </summary>
        public SiteInfo(Site site) : this(site, null)
        { }

        #region Свойства

        public String SiteName 
        {
            get 
            { 
                if (_site != null) 
                {
                    return _site.Name;
                }
                return null;
            }
        }

        public String DeviceName
        {
            get
            {
                if (_device != null)
                {
                    return _device.DeviceName;
                }
                return null;
            }
        }

        public String DeviceCode
        {
            get
            {
                if (_device != null)
                {
                    return _device.DeviceCode;
                }
                return null;
            }
        }

        public string NetDeviceModelName
        {
            get
            {
                if (_device != null)
                {
                    return _device.NetDeviceModelName;
                }
                return null;
            }
        }

        public String NetAddress
        {
            get
            {
                if (_device != null)
                {
                    return _device.NetAddress;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the site's local opening time; with no site it yields DateTime.MinValue, which
        /// sorts before any real date.
        /// </summary>
        public DateTime OpenDate
        {
            get
            {
                if (_site != null)
                {
                    return _site.LocalDataTimeOpened;
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Whether the text is blank depends on the site's DateTimeOpened being DateTime.MinValue.
        /// The printed value comes from LocalDataTimeOpened, formatted as four-digit year, month
        /// and day with no time part. A missing site also gives an empty string, never null.
        /// </summary>
        public String OpenDateText
        {
            get
            {
                if (_site != null)
                {
                    if (_site.DateTimeOpened == DateTime.MinValue)
                        return string.Empty;
                    return _site.LocalDataTimeOpened.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the device's local install time; a SiteInfo built without a device yields
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ChangeDate
        {
            get
            {
                if (_device != null)
                {
                    return _device.LocalDateTimeInstalled;
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Here both the blank check and the formatted value use LocalDateTimeInstalled. No device,
        /// or a MinValue install time, gives an empty string.
        /// </summary>
        public String ChangeDateText
        {
            get
            {
                if (_device != null)
                {
                    if (_device.LocalDateTimeInstalled == DateTime.MinValue)
                        return string.Empty;
                    return _device.LocalDateTimeInstalled.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }

        public String AssetOwner
        {
            get
            {
                if (_site != null)
                {
                    return _site.AssetOwner;
                }
                return null;
            }
        }

        public String MaintenanceCo
        {
            get
            {
                if (_site != null)
                {
                    return _site.MaintenanceCo;
                }
                return null;
            }
        }

        public String Company
        {
            get
            {
                if (_site != null)
                {
                    return _site.Company;
                }
                return null;
            }
        }

        public String Description
        {
            get
            {
                if (_site != null)
                {
                    return _site.Description;
                }
                return null;
            }
        }

        public string Reserved1
        {
            get
            {
                if (_site != null)
                {
                    return _site.Reserved1;
                }
                return null;
            }
        }

        public string Reserved2
        {
            get
            {
                if (_site != null)
                {
                    return _site.Reserved2;
                }
                return null;
            }
        }

        /// <summary>
        /// Zero is returned when there is no site; the tree-node ID below is always zero
        /// regardless.
        /// </summary>
        public Int32 SiteID
        {
            get
            {
                if (_site != null)
                {
                    return _site.SiteID;
                }
                return 0;
            }
        }

        public Site Site
        {
            get
            {
                return _site;
            }
        }

        /// <summary>
        /// Returns the site's whole device list, independent of the single device passed to the
        /// constructor; null when there is no site.
        /// </summary>
        public SortedBindingList<Device> Devices
        {
            get 
            {
                if (_site != null)
                {
                    return _site.Devices;
                }
                return null;
            }
        }

        #endregion

        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Node type and image type are both fixed to Site, whether or not a device is attached.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Site;
        }

        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.Site;
        }

        public Guid Guid
        {
            get
            {
                return _guid;
            }
        }

        public Int32 ID
        {
            get
            {
                return 0;
            }
        }

        public String DisplayText
        {
            get
            {
                if (_site != null)
                {
                    return _site.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// The node is a leaf: the getter always returns null and the setter discards whatever is
        /// assigned, so assigned children are not kept.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion

    }
}

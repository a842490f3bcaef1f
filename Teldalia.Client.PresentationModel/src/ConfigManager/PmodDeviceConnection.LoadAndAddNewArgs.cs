/*
 * Carries the arguments for the two ways a device connection page is prepared. LoadArgs pairs a
 * node type with an existing device for Load. AddNewArgs holds the node type plus the optional
 * server, custom group, site, parent device and IP range used by AddNew. Each class exposes an
 * IsValid check that Load or AddNew tests first, throwing when it fails. Both classes are set only
 * through their constructors and expose read-only properties.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public partial class PmodDeviceConnection
    {
        public class LoadArgs
        {
            private TeldaliaNodeType _nodeType;
            private Device _device;

            public LoadArgs(TeldaliaNodeType nodeType, Device device)
            {
                _nodeType = nodeType;
                _device = device;
            }

            /// <summary>
            /// A load needs a device to clone, so only a null device makes the arguments invalid.
            /// The node type is not checked here.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (_device == null)
                    {
                        return false;
                    }
                    return true;
                }
            }
            public TeldaliaNodeType TeldaliaNodeType
            {
                get { return _nodeType; }
            }
            public Device Device
            {
                get { return _device; }
            }
        }

        public class AddNewArgs
        {
            private TeldaliaNodeType _nodeType;
            private Server _server;
            private CustomGroup _customGroup;
            private Site _site;
            private Device _parentDevice;
            private string _startIP;
            private string _endIP;

            /// <summary>
            /// Every argument may be null. AddNew reads each one independently, and an IP range is
            /// used only when both strings are non-empty.
            /// </summary>
            public AddNewArgs(TeldaliaNodeType nodeType, Server server, CustomGroup customGroup, Site site, Device parent, string startIP, string endIP)
            {
                _nodeType = nodeType;
                _server = server;
                _customGroup = customGroup;
                _site = site;
                _parentDevice = parent;
                _startIP = startIP;
                _endIP = endIP;
            }

            /// <summary>
            /// The three short constructors fill every unused reference with null and both IP
            /// strings with string.Empty, so IsAdditionUseByIPRange is false for them.
            /// </summary>
            public AddNewArgs(TeldaliaNodeType nodeType, CustomGroup customGroup)
                : this(nodeType, null, customGroup, null, null, string.Empty, string.Empty)
            {
            }

            public AddNewArgs(TeldaliaNodeType nodeType, Site site)
                : this(nodeType, null, null, site, null, string.Empty, string.Empty)
            {
            }

            public AddNewArgs(TeldaliaNodeType nodeType, Server server, Device parent)
                : this(nodeType, server, null, null, parent, string.Empty, string.Empty)
            {
            }

            /// <summary>
            /// Only the node type decides validity, because AddNew cannot pick a related entity or
            /// model list without one. Every other argument may be null.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (_nodeType == TeldaliaNodeType.Undefined)
                    {
                        return false;
                    }

                    return true;
                }
            }
            public TeldaliaNodeType TeldaliaNodeType
            {
                get { return _nodeType; }
            }
            public Server Server
            {
                get { return _server; }
            }
            public CustomGroup CustomGroup
            {
                get { return _customGroup; }
            }
            public Site Site
            {
                get { return _site; }
            }
            public Device ParentDevice
            {
                get { return _parentDevice; }
            }
            public string StartIP
            {
                get { return _startIP; }
            }
            public string EndIP
            {
                get { return _endIP; }
            }
        }
    }
}

/*
 * Wraps one storage volume, and optionally a network drive, as a tree node. It exposes the
 * volume's sizes in three forms: raw bytes, whole megabytes by integer division, and readable
 * text. The space figures build on each other. Used space is total minus free. Recorded space is
 * capped at used space. Unknown used space is used minus recorded. Available recording space is
 * recorded plus free. The error state combines a caller-supplied message with the volume's OS
 * error code. Most properties read the wrapped StorageVolume directly, so it must be set before
 * they are read.
 */
using System;
using Teldalia.Common.Generic;
using System.IO;
using Teldalia.Common.EventSystem;
using static Teldalia.Common.VideoSystem.Types.StorageInformations;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using System.Windows.Forms;

namespace Teldalia.Common.Entities
{
    public class VolumeInformation : ITeldaliaTreeNode
    {
        private int _ID;
        private StorageVolume _StorageVolume;
        private NetworkDrive _NetworkDrive;
        private SortedBindingList<ITeldaliaTreeNode> _ChildNodes;
        private string _CustomErrorMessage;
        /// <summary>
        /// Stays Guid.Empty until the Guid property first reads it, which assigns a new value.
        /// </summary>
        private Guid _Guid;

        public VolumeInformation(int id, StorageVolume info) : this(id, info, null)
        {
        }
        public VolumeInformation(int id, StorageVolume info, NetworkDrive drive) : this(id,info,drive,string.Empty)
        {
        }
        /// <summary>
        /// The other chained constructors end here, passing a null drive and an empty message when
        /// those arguments are omitted.
        /// </summary>
        public VolumeInformation(int id, StorageVolume info, NetworkDrive drive, string errorMessage)
        {
            _ID = id;
            _StorageVolume = info;
            _NetworkDrive = drive;
            _CustomErrorMessage = errorMessage;
        }
        /// <summary>
        /// Builds a StorageVolume from the drive alone: its network path becomes the display name
        /// and its type is Network, so GetNodeType returns NetworkDrive. The drive must not be null
        /// because it is dereferenced. _CustomErrorMessage stays null, which HaveErrorMessage and
        /// ErrorMessage treat the same as empty.
        /// </summary>
        public VolumeInformation(int id, NetworkDrive drive)
        {
            _ID = id;
            StorageVolume storage = new StorageVolume();
            storage.DisplayName = drive.NetworkPath;
            storage.DriveType = DriveType.Network;
            _StorageVolume = storage;
            _NetworkDrive = drive;
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public StorageVolume StorageVolume
        {
            get { return _StorageVolume; }
            set 
            {
                if (_StorageVolume == value) return;
                _StorageVolume = value;                
            }
        }

        public string Name
        {
            // This and the other pass-through properties dereference _StorageVolume without a
            // check, so a null volume throws here; only GetNodeType handles null.
            get { return _StorageVolume.Name; }
        }

        public DriveType DriveType
        {
            get { return _StorageVolume.DriveType; }
        }

        public string DriveTypeName
        {
            get { return _StorageVolume.DriveType.ToString(); }
        }

        public string FormatType
        {
            get { return _StorageVolume.DriveFormat; }
        }

        public string VolumeLabel
        {
            get { return _StorageVolume.VolumeLabel; }
        }

        public long TotalSize
        {
            get { return _StorageVolume.TotalSize; }
        }

        public string TotalSizeText
        {
            get { return GetSpaceSizeText(_StorageVolume.TotalSize, 2); }
        }

        public long TotalSizeByMB
        {
            // Integer division truncates, for example 1,572,864 bytes (1.5 MB) gives 1.
            get { return _StorageVolume.TotalSize / 1024 / 1024; }
        }

        public long TotalFreeSpace
        {
            get { return _StorageVolume.TotalFreeSpace; }
        }

        public long TotalFreeSpaceByMB
        {
            get { return _StorageVolume.TotalFreeSpace / 1024 / 1024; }
        }

        public string TotalFreeSpaceText
        {
            // The text form is computed from AvailableFreeSpace, while TotalFreeSpace and
            // TotalFreeSpaceByMB use the volume's TotalFreeSpace, so the text and the numbers can
            // differ.
            get { return GetSpaceSizeText(_StorageVolume.AvailableFreeSpace, 2); }
        }

        public long TotalRecordedSpace
        {
            // Caps the recorded size reported by the volume's Storage at the used space, so
            // unknown used space cannot drop below zero from this. Example: total 100 GB and free
            // 40 GB give used 60 GB, so a reported 70 GB is returned as 60 GB.
            get 
            {
                long totalRecordSize = _StorageVolume.Storage.TotalRecordedSize;
                if (totalRecordSize > this.TotalUsedSpace)
                {
                    totalRecordSize = this.TotalUsedSpace;
                }
                return totalRecordSize;
            }
        }

        public long TotalRecordedSpaceByMB
        {
            get { return TotalRecordedSpace / 1024 / 1024; }
        }

        public string TotalRecordedSpaceText
        {
            get { return GetSpaceSizeText(TotalRecordedSpace, 2); }
        }

        public long TotalAvailableRecordingSpace
        {
            get { return TotalRecordedSpace + TotalFreeSpace; }
        }

        public long TotalAvailableRecordingSpaceByMB
        {
            // Adds two values that were each truncated separately, so the result can be one MB
            // below TotalAvailableRecordingSpace / 1 MB. For example, 1.5 MB + 1.5 MB gives 1 + 1
            // = 2, not 3.
            get { return TotalRecordedSpaceByMB + TotalFreeSpaceByMB; }
        }

        public string TotalAvailableRecordingSpaceText
        {
            get { return GetSpaceSizeText(TotalAvailableRecordingSpace, 2); }
        }

        public long TotalUnknownUsedSpace
        {
            // Cannot be negative while used space is non-negative, because TotalRecordedSpace is
            // capped at TotalUsedSpace.
            get { return this.TotalUsedSpace - this.TotalRecordedSpace; }
        }

        public long TotalUnknownUsedSpaceByMB
        {
            get { return this.TotalUsedSpaceByMB - this.TotalRecordedSpaceByMB; }
        }

        public string TotalUnknownUsedSpaceText
        {
            get { return GetSpaceSizeText(this.TotalUnknownUsedSpace, 2); }
        }


        public long TotalUsedSpace
        {
            // TotalUsedSpace, TotalRecordedSpace and TotalUnknownUsedSpace all build on this
            // value.
            get { return _StorageVolume.TotalSize - _StorageVolume.TotalFreeSpace; }
        }

        public long TotalUsedSpaceByMB
        {
            get { return this.TotalUsedSpace / 1024 / 1024; }
        }

        public string TotalUsedSpaceText
        {
            get { return GetSpaceSizeText(this.TotalUsedSpace, 2); }
        }

        public long AvailableFreeSpace
        {
            get { return _StorageVolume.AvailableFreeSpace; }
        }

        public string DisplayName
        {
            get { return _StorageVolume.DisplayName; }
        }

        public bool HaveErrorMessage
        {
            // True when a custom message is set or the OS code is nonzero, which matches the two
            // sources ErrorMessage reads from.
            get { return !string.IsNullOrEmpty(_CustomErrorMessage) || this.ErrorCode != 0; }
        }

        public uint ErrorCode
        {
            get { return _StorageVolume.OSErrorCode; }            
        }

        public string ErrorMessage
        {
            get 
            {
                // A non-empty custom message takes precedence. Otherwise the OS code is formatted,
                // and this happens even when the code is 0.
                if (!string.IsNullOrEmpty(_CustomErrorMessage)) 
                    return _CustomErrorMessage;
                else return API.FormatMessage(this.ErrorCode);
            }
            set
            {
                if (_CustomErrorMessage == value) return;
                _CustomErrorMessage = value;
            }
        }

        public NetworkDrive NetworkDrive
        {
            get { return _NetworkDrive; }
        }

        /// <summary>
        /// Chooses the largest binary unit the value reaches and rounds it with Utilities.RoundOff.
        /// Example: 1,610,612,736 bytes is not below TB but is at least GB, giving 1.5 and "1.5
        /// GB". Values below 1024, including negative ones, are shown unscaled with "B".
        /// </summary>
        private string GetSpaceSizeText(long byteSpace, int digit)
        {
            double KB = 1024;
            double MB = 1024 * 1024;
            // 1024 cubed still fits in an int, but the TB product would overflow an int, so it is
            // computed in doubles.
            double GB = 1024 * 1024 * 1024;
            double TB = 1024d * 1024d * 1024d * 1024d;
            
            double calcedVal = 0;
            string unitText = string.Empty;

            if (byteSpace < KB)
            {
                calcedVal = byteSpace;
                unitText = "B";
            }
            else if (byteSpace < MB)
            {
                calcedVal = Utilities.RoundOff(byteSpace / KB, digit);
                unitText = "KB";
            }
            else if (byteSpace < GB)
            {
                calcedVal = Utilities.RoundOff(byteSpace / MB , digit);
                unitText = "MB";
            }
            else if (byteSpace < TB)
            {
                calcedVal = Utilities.RoundOff(byteSpace / GB, digit);
                unitText = "GB";
            }
            else
            {
                calcedVal = Utilities.RoundOff(byteSpace / TB, digit);
                unitText = "TB";
            }

            // The "0.##" pattern prints at most two decimals and drops trailing zeros, so 2.00
            // appears as "2" whatever digit was passed.
            return string.Format("{0:0.##} {1}", calcedVal, unitText);
            
        }


    
        /// <summary>
        /// A null volume, and any drive type not listed (such as CDRom or Unknown), maps to
        /// UndefinedDrive.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            if (_StorageVolume == null)  return TeldaliaNodeType.UndefinedDrive;
            switch (_StorageVolume.DriveType)
            {
                case DriveType.Fixed:
                    return TeldaliaNodeType.FixedDrive;
                case DriveType.Removable:
                    return TeldaliaNodeType.RemovableDrive;
                case DriveType.Network:
                    return TeldaliaNodeType.NetworkDrive;
                case DriveType.Ram:
                    return TeldaliaNodeType.RamDrive;
                default:
                    return TeldaliaNodeType.UndefinedDrive;
            }
        }
        
        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        public Guid Guid
        {
            get 
            {
                // Lazy creation keeps the value stable for this instance. Clone does not copy it,
                // so a clone gets its own Guid on first read.
                if (_Guid == Guid.Empty)
                    _Guid = Guid.NewGuid();
                return _Guid; 
            }
        }


        /// <summary>
        /// The NodeColumn attribute labels this property as the "Displayed Text" column. The value
        /// combines the display name with the drive type, for example "D: (Fixed)".
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                
                    return string.Format("{0} ({1})", _StorageVolume.DisplayName, _StorageVolume.DriveType.ToString());
                
            }
        }

        /// <summary>
        /// Not set by any constructor, so it is null until a caller assigns a list.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return _ChildNodes;
            }
            set
            {
                _ChildNodes = value;
            }
        }

        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same StorageVolume and NetworkDrive objects. It does
        /// not carry over ChildNodes, ParentNode or the Guid.
        /// </summary>
        public VolumeInformation Clone()
        {
            VolumeInformation info = new VolumeInformation(this._ID, this._StorageVolume, this._NetworkDrive, this._CustomErrorMessage);

            return info;
        }
    }
}

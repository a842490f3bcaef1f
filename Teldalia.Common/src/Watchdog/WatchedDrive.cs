/*
 * Serializable description of one logical drive's name, label and space figures, with a derived
 * free-space percentage.
 */
using System;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class WatchedDrive
    {
        /// <summary>
        /// Gets or sets the drive partition name as return by GetLogicalDrives
        /// for example: "c:\"
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        public string VolumeLabel
        {
            get;
            set;
        }

        public long TotalSpace
        {
            get;
            set;
        }

        public long FreeSpace
        {
            get;
            set;
        }

        public long AvailableFreeSpace
        { 
            get; 
            set; 
        }

        public Double PercentFreeSpace
        {
            get
            {
                // FreeSpace as a percentage of TotalSpace, so 25 of 100 gives 25. Because this is
                // double division, a TotalSpace of 0 yields NaN or infinity rather than throwing.
                return ((double)this.FreeSpace / (double)this.TotalSpace) * 100;
            }
        }


        /// <summary>
        /// The clone carries Name, TotalSpace and FreeSpace; VolumeLabel and AvailableFreeSpace
        /// stay at their defaults.
        /// </summary>
        public WatchedDrive Clone()
        {
            WatchedDrive disk = new WatchedDrive();
            disk.TotalSpace = this.TotalSpace;
            disk.Name = this.Name;
            disk.FreeSpace = this.FreeSpace;

            return disk;
        }
    }
}

/*
 * Keeps client-side state for a smart center: a host string and locally held coordinates for
 * SmartPolice entries. The whole object is written to a fixed path with BinaryFormatter.
 * FindSmartPoliceLocalData matches a SmartPolice to its local entry by ID. SmartPoliceLocalData
 * either copies coordinates from its SmartPolice or takes explicit ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Client
{
    [Serializable]
    public class GISClientSmartCenter
    {

        public GISClientSmartCenter()
        {
        }
        public string Host { get; set; }
        public List<SmartPoliceLocalData> SmartPolices { get; set; }
        /// <summary>
        /// File.Create replaces any existing file, and one Serialize call writes the whole object
        /// graph, including every item in SmartPolices.
        /// </summary>
        public void SaveOptionsBinarySerialize()
        {
            Stream stream = File.Create(Teldalia.Common.Generic.GlobalProperties.GISClientSmartCenterPath);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(stream, this);
            stream.Close();
        }

        /// <summary>
        /// A linear scan that returns the first entry whose SmartPolice.ID equals the argument's
        /// ID. It returns null when the list is null or nothing matches, and with duplicate IDs
        /// only the earliest entry is ever found.
        /// </summary>
        public  SmartPoliceLocalData  FindSmartPoliceLocalData( SmartPolice smartPolice)
        {
            if (SmartPolices == null)
            {
                return null;
            }
            foreach (SmartPoliceLocalData smartPoliceLocalData in SmartPolices)
            {
                if (smartPolice.ID == smartPoliceLocalData.SmartPolice.ID)
                {
                    return smartPoliceLocalData;
                }
            }
            return null;
        }
    }
    [Serializable]
    public class SmartPoliceLocalData
    {
        public SmartPoliceLocalData()
        {
        }
        /// <summary>
        /// When isUpdateLocation is false, Latitude and Longitude stay at 0.
        /// </summary>
        public SmartPoliceLocalData(SmartPolice smartPolice, bool isUpdateLocation)
        {
            SmartPolice = smartPolice;
            if (isUpdateLocation)
            {
                this.Latitude = smartPolice.Latitude;
                this.Longitude = smartPolice.Longitude;
            }
        }
        public SmartPoliceLocalData(SmartPolice smartPolice, double latitude, double longitude)
        {
            SmartPolice = smartPolice;
            this.Latitude = latitude;
            this.Longitude = longitude;
        }
        public SmartPolice SmartPolice { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// Returns MinValue when no SmartPolice is attached, otherwise that SmartPolice's
        /// LocationUpdateTime, which need not match when the local coordinates were set.
        /// </summary>
        public DateTime LastUpdated
        {
            get
            {
                if (SmartPolice == null)
                {
                    return DateTime.MinValue;
                }
                return SmartPolice.LocationUpdateTime;
            }
        }
    }
}

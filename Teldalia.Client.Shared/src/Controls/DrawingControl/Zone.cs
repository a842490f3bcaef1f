/*
 * Tracks named zones and the area IDs that belong to them. ZoneInfo holds a name and a
 * duplicate-free list of area IDs in the order they were first added. Zones maps integer ids to
 * ZoneInfo in a Hashtable, creating an entry only for an id it does not already have.
 */
using System.Collections;

namespace Teldalia.Client.Shared.Controls.DrawingControl
{
    public class ZoneInfo
    {
        string zoneName;
        System.Collections.Generic.List<int> areaList = new System.Collections.Generic.List<int>();
        public ZoneInfo(string name)
        {
            zoneName = name;
        }

        public string ZoneName
        {
            get { return zoneName; }
            set { zoneName = value; }
        }

        public System.Collections.Generic.List<int> ZoneAreaList
        {
            get { return areaList; }
        }

        public void Add(int areaID)
        {
            // Adding an ID that is already present does nothing, so each area appears once, at the
            // position where it was first added.
            if (areaList.Contains(areaID))
                return;
            else
                areaList.Add(areaID);
        }

    }

    public class Zones
    {
        Hashtable zoneList = new Hashtable();
        public Zones()
        {

        }

        public void Add(int id, string name)
        {
            // An existing id keeps its current ZoneInfo and name; the new name is discarded.
            if (zoneList.ContainsKey(id))
                return;
            else
            {
                ZoneInfo zone = new ZoneInfo(name);
                zoneList.Add(id, zone);
            }
        }

        public void Remove(int id)
        {
            zoneList.Remove(id);
        }

        public ZoneInfo this[int id]
        {
            get
            {
                // The Hashtable indexer returns null for a missing key, so an unknown id yields
                // null.
                return (ZoneInfo)zoneList[id];
            }

        }
    }
}

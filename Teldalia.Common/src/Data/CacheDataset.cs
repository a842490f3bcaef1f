using System;
using System.Collections.Generic;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// A serializable copy of the entity lists: for each entity type name, its rows as column name
    /// to value. Written to a configuration (.dat) file with its description, database version
    /// and client code.
    /// </summary>
    [Serializable]
    public class CacheDataset
    {
        private Dictionary<string, List<Dictionary<string, object>>> data = new Dictionary<string, List<Dictionary<string, object>>>();

        public Dictionary<string, List<Dictionary<string, object>>> Data
        {
            get { return data; }
        }

        public string Description { get; set; }

        public string DBVersion { get; set; }

        public string ClientCode { get; set; }

        public bool IncludeLogData { get; set; }
    }

    /// <summary>
    /// The rows of one query, each as column name to value.
    /// </summary>
    [Serializable]
    public class TableDataset
    {
        private List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();

        public List<Dictionary<string, object>> Data
        {
            get { return data; }
        }
    }
}

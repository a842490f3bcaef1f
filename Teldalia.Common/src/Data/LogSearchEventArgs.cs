/*
 * Carries one batch of log search results, identified by an integer ID, as a list of rows, each
 * mapping column names to values, together with how the search ended. The finish type drives two
 * read-only flags that tell a consumer whether the search is over and whether more data may
 * follow.
 */
using System;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class LogSearchEventArgs : EventArgs
    {
        private int identity;
        private System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> dataSet;
        private SearchFinishType searchFinishType;

        public LogSearchEventArgs()
        {
        }

        /// <summary>
        /// For a finish notice with no rows; the data is null.
        /// </summary>
        public LogSearchEventArgs(int id, SearchFinishType type)
            : this(id, null, type)
		{

		}
		
		/// <summary>
		/// For a result batch while the search is still running; the finish type is None, so
		/// IsFinished is false.
		/// </summary>
		public LogSearchEventArgs(int id, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> data)
			: this (id, data, SearchFinishType.None)
		{
		}
        
        public LogSearchEventArgs(int id, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> data, SearchFinishType type)
        {
            this.identity = id;
            this.dataSet = data;
            this.searchFinishType = type;
        }

        public int ID
        {
            get
            {
                return this.identity;
            }
            set
            {
                this.identity = value;
            }
        }

	    /// <summary>
	    /// Any finish type other than None counts as finished.
	    /// </summary>
	    public bool IsFinished
	    {
		    get
		    { 
		        return (this.searchFinishType != SearchFinishType.None);
            }
	    }

	    /// <summary>
	    /// True only for LimitedResultSet; every other finish type, including None, gives false.
	    /// </summary>
	    public bool HaveNextData
	    {
		    get
		    {
		        return (this.searchFinishType == SearchFinishType.LimitedResultSet);
            }
	    }
        
	    public SearchFinishType FinishType
        {
            get { return searchFinishType; }
            set { searchFinishType = value; }
        }
        
		public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> DataSet
        {
            get { return dataSet; }
            set { dataSet = value; }
        }
	}
}

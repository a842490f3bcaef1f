/*
 * Two row types: BookMarksRecord simply holds a bookmark's values for a grid. EmptyRecord is a
 * tree node that carries only a number; its ID is that number, its display text is blank, its type
 * is Undefined and its Guid is made on first read.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;



namespace Teldalia.Client.Shared.Controls.AlarmManager.RecordFields
{
    /// <summary>
    /// Grid row for a bookmark. It does not implement ITeldaliaTreeNode. Start and end times are
    /// stored as given, with no ordering check.
    /// </summary>
    public class BookMarksRecord
    {
        /// <summary>
        /// Holds the value passed as no and exposed as No.
        /// </summary>
        private int fCount;
        private string fCameraName;
        private string fName;
        private string fDescription;
        private DateTime fStartTime;
        private DateTime fEndTime;

        #region constructors

        /// <summary>
        /// initialize new instance.
        /// </summary>
        /// <param name="no">no item</param>
        public BookMarksRecord(int no, string cameraName, string name, string description, DateTime startTime, DateTime endTime)
        {
            // Every value is stored as given; null strings are kept as null.
            fCount = no;
            fCameraName = cameraName;
            fName = name;
            fDescription = description;
            fStartTime = startTime;
            fEndTime = endTime;

        }

        #endregion constructors

        #region public properities

        /// <summary>
        /// get/set no item
        /// </summary>

        public int No
        {
          	get { return fCount; }
          	set { fCount = value; }
        }

        public string CameraName
        {
            get { return fCameraName; }
            set { fCameraName = value; }
        }

        public string Name
        {
            get    {return fName; }
            set    {fName = value; }
        }

        public string Description
        {
          	get { return fDescription; }
          	set { fDescription = value; }
        }

        public DateTime StartTime
        {
          	get { return fStartTime; }
          	set { fStartTime = value; }
        }

        public DateTime EndTime 
        {
          	get { return fEndTime; }
          	set { fEndTime = value; }
        }
		#endregion public properities
	}

    /// <summary>
    /// Tree node with no content beyond its number.
    /// </summary>
    public class EmptyRecord : ITeldaliaTreeNode
    {
        private int fCount;


        #region "For Common InterFace"
        
        private SortedBindingList<ITeldaliaTreeNode> _childNodes;
        /// <summary>
        /// Guid.Empty means "not generated yet"; the Guid getter replaces it once.
        /// </summary>
        private Guid _Guid = Guid.Empty;
        
        #endregion "For Common InterFace"

        #region constructors

        /// <summary>
        /// initialize new instance.
        /// </summary>
        /// <param name="no">no item</param>
        public EmptyRecord(int no)
        {
            fCount = no;
        }

        #endregion constructors

        #region public properities

        /// <summary>
        /// get/set no item
        /// </summary>
        public int No
        {
            get { return fCount; }
            set { fCount = value; }
        }

        #endregion public properities


        #region ITeldaliaTreeNode Members


        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        public TeldaliaNodeType GetImageType()
        {
            return this.GetNodeType();
        }

        public Guid Guid
        {
            get
            {
                // The first read creates the Guid; every later read returns that same value.
                if (_Guid == Guid.Empty)
                {
                    _Guid = Guid.NewGuid();
                }
                return _Guid;
            }
        }

        public int ID
        {
            // Mirrors No, so setting No also changes the node ID.
            get { return fCount; }
        }

        public string DisplayText
        {
            // Always "", never null.
            get
            { return ""; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // Null until a caller assigns a list; the constructor creates none.
                return _childNodes;
            }
            set
            {
                _childNodes = value;
            }

        }

        /// <summary>
        /// Not set anywhere in this class.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }


        #endregion ITeldaliaTreeNode Members

    }

}

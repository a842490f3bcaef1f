/*
 * Holds a display text with an associated value and tag for list or combobox items; all three stay
 * writable after construction, so a bound control can show DisplayText while code reads Value or
 * Tag.
 */
using System;

namespace Teldalia.Common.Client
{
    /// <summary>
    /// Generic combobox item class
    /// </summary>
	[Serializable]
	public class GenericListItem
	{

		#region fields
		private string displayText;
        private object itemValue, itemTag;
		#endregion fields

		#region ctors
		/// <summary>
		/// The two-argument form stores the value as the tag too.
		/// </summary>
		public GenericListItem(string text, object value):this(text,value,value){}
		public GenericListItem(string text,  object value, object tag)
		{
			displayText= text;
			itemValue = value;
            itemTag = tag;
		}
		#endregion ctors


		#region properties


		[NodeColumn("Displayed Text")]
		public string DisplayText
		{
			get{return displayText;}
            set { displayText = value; }
		}
		public object Value
		{
			get{return itemValue;}
			set{itemValue = value;}
		}
        public object Tag
        {
            get { return itemTag; }
            set { itemTag = value; }
        }
		#endregion properties


	}



}

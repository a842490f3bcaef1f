using System;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Attribute used to mark which property contains the name of the id used to lookup the mapped value.
    /// </summary>
    /// <remarks>
    /// Example: 
    /// ColourId is the mapped value. RelatedType is the type to join and ForeignKeyField is the value to use in the where clause to filter the parent mapping list. 
    /// 
    /// [ForeignKey("ColourId", typeof(PartyType))]
    /// public string Colour { get; set; }
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        /// <summary>
        /// Property name holding the key value used to look up the mapped value, as "ColourId" in
        /// the example above.
        /// </summary>
        private string foreignKeyField;
        /// <summary>
        /// Type joined to resolve the lookup; not checked against the key field here.
        /// </summary>
        private Type relatedType;

        /// <summary>
        /// Both values are stored as given, with no null check; both remain settable after
        /// construction.
        /// </summary>
        public ForeignKeyAttribute(string _foreignKeyField, Type _relatedType)
        {
            foreignKeyField = _foreignKeyField;
            relatedType = _relatedType;
        }
        /// <summary>
        /// Name of the field containing the Foreign Key for Database Lookup
        /// </summary>
        public string ForeignKeyField
        {
            get { return foreignKeyField; }
            set { foreignKeyField = value; }
        }
        /// <summary>
        /// The Database type to use for the Lookup
        /// </summary>
        public Type RelatedType
        {
            get { return relatedType; }
            set { relatedType = value; }
        }
    }
}

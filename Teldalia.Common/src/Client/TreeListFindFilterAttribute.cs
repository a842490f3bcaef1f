namespace Teldalia.Common.Client
{
    using System;

    /// <summary>
    /// Marks a property with the name of another property to use for find filtering.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TreeListFindFilterAttribute : Attribute
    {
        private string _findFilterProperty;

        public TreeListFindFilterAttribute(string propertyName)
        {
            this._findFilterProperty = propertyName;
        }

        public string FindFilterProperty
        {
            get => 
                this._findFilterProperty;
            set => 
                this._findFilterProperty = value;
        }
    }
}

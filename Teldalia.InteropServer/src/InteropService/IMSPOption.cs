/*
 * Holds one named string option and is XML-serialized as an "Option" element with Name and Value
 * children. It is the item type that IMSPOptionInfos indexes by name.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// Represents the IMSP option.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute("Option")]

    public class IMSPOption
    {
        #region Private fields
        private string _name;
        private string _value;
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IMSPOption()
        {
            
        }

        /// <summary>
        /// Neither argument is checked, so null names or values are kept as given.
        /// </summary>
        public IMSPOption(string name, string value)
        {
            _name = name;
            _value = value;
        }

        #region Public attibutes of option
        /// <summary>
        /// Option name.
        /// </summary>
        public string Name 
        { 
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// Option value.
        /// </summary>
        public string Value 
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
        #endregion
    }
}

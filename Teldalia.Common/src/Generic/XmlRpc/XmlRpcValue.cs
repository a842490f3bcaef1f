/*
 * Models one XML-RPC value as a tagged union: an XmlRpcType tag, scalar content kept as text, and
 * a member dictionary and element list for struct and array values. Incoming XML enters through
 * the node constructor or WriteXmlNode, which asks GetValueType for the tag and recurses into
 * member and element nodes; ToXml walks the same tree back to markup. WriteObject and ReadObject
 * map .NET objects to and from this tree, using reflection for classes and lists and the typed As*
 * accessors for scalars. The scalar setters and constructors rewrite the tag and the text
 * together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Globalization;

namespace Teldalia.Common.Generic.XmlRpc
{
    /// <summary>
    /// Specifies XmlRpcValue type
    /// </summary>
    public enum XmlRpcType
    {
        /// <summary>
        /// Default member with value 0, so a value built with the parameterless constructor stays
        /// Unknown until a setter, WriteObject or WriteXmlNode assigns a type.
        /// </summary>
        Unknown,
        Integer,
        String,
        Boolean,
        Double,
        Date,
        Struct,
        Array,
        Base64
    }

    /// <summary>
    /// Value object 
    /// </summary>
    public class XmlRpcValue
    {
        #region Private fields

        /// <summary>
        /// Tag that decides which of _value, _struct or _arrays ToXml and ReadObject use; starts as
        /// Unknown.
        /// </summary>
        private XmlRpcType _type;
        /// <summary>
        /// Scalar content as text: decimal digits for integers, invariant-culture text for doubles,
        /// "1" or "0" for booleans, the compact form from DateTimeToISOFormat for dates, Base64
        /// text for binary; the getters read empty text back as 0, false or the default DateTime.
        /// </summary>
        private string _value = "";
        /// <summary>
        /// Members of a struct value, keyed by member name; allocated up front so Struct is never
        /// null, even for scalar values.
        /// </summary>
        private Dictionary<string, XmlRpcValue> _struct = new Dictionary<string, XmlRpcValue>();
        /// <summary>
        /// Elements of an array value in order; like _struct, always allocated.
        /// </summary>
        private List<XmlRpcValue> _arrays = new List<XmlRpcValue>();

        #endregion

        #region Properties

        /// <summary>
        /// Gets value type
        /// </summary>
        public XmlRpcType Type
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// Gets string value 
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Gets/sets value as integer
        /// </summary>
        public int AsInteger
        {
            get
            {
                // The getter does not check _type, so any value whose text parses as an integer (a
                // String holding "12", say) reads as 12; empty text gives 0 and non-numeric text
                // makes Convert.ToInt32 throw.
                if (_value == "") return 0;
                return Convert.ToInt32(_value);
            }
            set
            {
                _type = XmlRpcType.Integer;
                _value = value.ToString();
            }
        }

        /// <summary>
        /// Gets/sets value as double
        /// </summary>
        public double AsDouble
        {
            get
            {
                if (_value == "") return 0;
                // Parsed with the invariant culture to match the setter, so "2.5" reads as 2.5
                // whatever the thread culture.
                return Convert.ToDouble(_value, CultureInfo.InvariantCulture);
            }
            set
            {
                _type = XmlRpcType.Double;
                // "G" with the invariant culture always uses '.' as the decimal point, e.g. 2.5
                // becomes "2.5" and 1e20 becomes "1E+20".
                _value = value.ToString("G", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        ///  Gets/sets value as string
        /// </summary>
        public string AsString
        {
            get
            {
                return _value;
            }
            set
            {
                _type = XmlRpcType.String;
                // Marks the value as String even if it previously held a number or date.
                _value = value;
            }
        }

        /// <summary>
        /// Gets/sets value as boolean
        /// </summary>
        public bool AsBoolean
        {
            get
            {
                // Only the two texts the setter writes ("1" and "0") and the empty string are
                // accepted; any other text, such as "true", throws.
                if (_value == "1") return true;
                if (_value == "0") return false;
                if (_value == "") return false;
                throw new Exception("Can't connvert to boolean");
            }
            set
            {
                _type = XmlRpcType.Boolean;
                if (value) _value = "1";
                else _value = "0";
            }
        }

        /// <summary>
        /// Gets/sets value as datetime
        /// </summary>
        public DateTime AsDateTime
        {
            get
            {
                // Empty text gives DateTime's default (year 1, midnight) instead of calling
                // ToDateTime, which would fail on a string shorter than 17 characters.
                if (_value == "") return new DateTime();
                return ToDateTime(_value);
            }
            set
            {
                _type = XmlRpcType.Date;
                // Stored in the compact form from DateTimeToISOFormat, which ToDateTime parses
                // back.
                _value = DateTimeToISOFormat(value);
            }
        }

        /// <summary>
        /// Gets dictionary of values for struct type 
        /// </summary>
        public Dictionary<string, XmlRpcValue> Struct
        {
            get
            {
                // Returns the live dictionary, so callers can add members directly; doing so does
                // not change the type tag.
                return _struct;
            }
        }

        /// <summary>
        /// Gets list of values for arrays type
        /// </summary>
        public List<XmlRpcValue> Arrays
        {
            get
            {
                // Like Struct, this is the live list, and adding to it leaves the type tag as it
                // is.
                return _arrays;
            }
        }
        #endregion

        #region Costructors
        /// <summary>
        /// Constructs new empty value
        /// </summary>
        public XmlRpcValue()
        {
        }

        /// <summary>
        /// Constructs new value as integer
        /// </summary>
        /// <param name="value"></param>
        public XmlRpcValue(int value)
        {
            _type = XmlRpcType.Integer;
            _value = value.ToString();
        }

        /// <summary>
        /// Constructs new value as string
        /// </summary>
        /// <param name="value"></param>
        public XmlRpcValue(string value)
        {
            _type = XmlRpcType.String;
            _value = value;
        }

        /// <summary>
        /// Constructs new value as boolean
        /// </summary>
        /// <param name="value"></param>
        public XmlRpcValue(bool value)
        {
            _type = XmlRpcType.Boolean;
            if (value) _value = "1";
            else _value = "0";
        }

        /// <summary>
        /// Constucts new value as datetime
        /// </summary>
        /// <param name="value"></param>
        public XmlRpcValue(DateTime value)
        {
            _type = XmlRpcType.Date;
            _value = DateTimeToISOFormat(value);
        }

        /// <summary>
        /// Constructs new value as double
        /// </summary>
        /// <param name="value"></param>
        public XmlRpcValue(double value)
        {
            _type = XmlRpcType.Double;
            _value = value.ToString("G", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Constructs value and reads xml value node
        /// </summary>
        /// <param name="xmlValueNode"></param>
        public XmlRpcValue(XmlNode xmlValueNode)
        {
            // Delegates to WriteXmlNode, so the node must be a <value> element with a recognised
            // type or this constructor throws.
            WriteXmlNode(xmlValueNode);
        }

        #endregion

        #region RAT methods

        /// <summary>
        /// Restores object from value
        /// </summary>
        /// <param name="typeObject"></param>
        /// <returns></returns>
        public object ReadObject(Type typeObject)
        {
            // The outcome depends on _type first and on the target's TypeCode second: a mismatched
            // Integer or String target throws, while a mismatched Double, Boolean or Date target,
            // and an Unknown value, fall through to return null.
            TypeCode typeObjectCode = System.Type.GetTypeCode(typeObject);
            switch (_type)
            {
                case XmlRpcType.Integer:
                    {
                        // The boxed result has the requested integral type.
                        // The range checks decide whether to throw.
                        int objectValue = AsInteger;
                        switch (typeObjectCode)
                        {
                            case TypeCode.Byte:
                                {
                                    // Range-checked narrowing: the text "300" throws here for Byte
                                    // but returns (short)300 under Int16.
                                    if ((objectValue >= 0) && (objectValue <= 255)) return (byte)objectValue;
                                    throw new Exception("Out of range");
                                }
                            case TypeCode.Int16:
                                {
                                    if ((objectValue >= -32768) && (objectValue <= 32767)) return (short)objectValue;
                                    throw new Exception("Out of range");
                                }
                            // Int32 and Int64 need no range check because any int fits.
                            case TypeCode.Int32: return objectValue;
                            case TypeCode.Int64: return (long)objectValue;
                            case TypeCode.SByte:
                                {
                                    if ((objectValue >= -128) && (objectValue <= 127)) return (sbyte)objectValue;
                                    throw new Exception("Out of range");
                                }
                            case TypeCode.UInt16:
                                {
                                    if ((objectValue >= 0) && (objectValue <= 65535)) return (ushort)objectValue;
                                    throw new Exception("Out of range");
                                }
                            case TypeCode.UInt32:
                                {
                                    // Negative values throw; any non-negative int fits in uint and
                                    // ulong.
                                    if (objectValue >= 0) return (uint)objectValue;
                                    throw new Exception("Out of range");
                                }
                            case TypeCode.UInt64:
                                {
                                    if (objectValue >= 0) return (ulong)objectValue;
                                    throw new Exception("Out of range");
                                }
                            default: throw new Exception("Invalid typecast");
                        }
                    }
                case XmlRpcType.String:
                    {
                        if (typeObjectCode == TypeCode.String) return AsString;
                        throw new Exception("Invalid typecast");
                    }
                case XmlRpcType.Double:
                    {
                        switch (typeObjectCode)
                        {
                            case TypeCode.Single: return (float)AsDouble;
                            case TypeCode.Double: return AsDouble;
                        }
                        break;
                    }
                case XmlRpcType.Boolean:
                    {
                        if (typeObjectCode == TypeCode.Boolean) return AsBoolean;
                        break;
                    }
                case XmlRpcType.Date:
                    {
                        if (typeObjectCode == TypeCode.DateTime) return AsDateTime;
                        break;
                    }
                case XmlRpcType.Base64:
                    {
                        // Base64 ignores typeObject and yields a byte array decoded from the
                        // stored text; malformed text makes Convert.FromBase64String throw.
                        return Convert.FromBase64String(_value);
                    }
                case XmlRpcType.Struct:
                    {
                        // Requires a public parameterless constructor; without one GetConstructor
                        // returns null and the Invoke call throws.
                        var defConstructor = typeObject.GetConstructor(System.Type.EmptyTypes);
                        object objInstance = defConstructor.Invoke(null);
                        foreach (string fieldName in Struct.Keys)
                        {
                            XmlRpcValue val = Struct[fieldName];
                            var prop = typeObject.GetProperty(fieldName);
                            // Each member is matched to a public property first, then to a public
                            // field of the same name; read-only properties and names with no match
                            // are skipped, and the member value is converted recursively to the
                            // property or field type.
                            if (prop != null) { if (prop.CanWrite) prop.SetValue(objInstance, Struct[fieldName].ReadObject(prop.PropertyType), null); }
                            else
                            {
                                var field = typeObject.GetField(fieldName);
                                if (field != null) field.SetValue(objInstance, Struct[fieldName].ReadObject(field.FieldType));
                            }
                        }
                        return objInstance;
                    }
                case XmlRpcType.Array:
                    {
                        // Only types implementing IList are filled; any other target makes the
                        // Array case return null.
                        Type interfaceIList = typeObject.GetInterface("IList");
                        if (interfaceIList != null)
                        {
                            var defConstructor = typeObject.GetConstructor(System.Type.EmptyTypes);
                            object listObject = defConstructor.Invoke(null);
                            Type types = listObject.GetType();
                            Type itemType = null;
                            // The element type comes from an array's element type or from a
                            // generic type's single argument; for anything else itemType stays
                            // null and the new list is returned empty.
                            if (types.HasElementType) itemType = types.GetElementType();
                            else if (types.IsGenericType)
                            {
                                Type[] typeArguments = types.GetGenericArguments();
                                if (typeArguments.Length == 1) itemType = typeArguments[0];
                            }
                            if (itemType != null)
                            {
                                // Each element is converted recursively to itemType and passed to
                                // the list's Add method through reflection, keeping the element
                                // order.
                                foreach (XmlRpcValue val in Arrays)
                                    typeObject.InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, listObject,
                                        new object[] { val.ReadObject(itemType) });
                            }
                            return listObject;
                        }
                        break;
                    }
            }
            // Reached for Unknown values and for Double, Boolean, Date or Array values whose
            // target type did not match.
            return null;
        }

        /// <summary>
        /// Stores object as value
        /// </summary>
        /// <param name="value"></param>
        public void WriteObject(object value)
        {
            // A null argument fails here with NullReferenceException; the property loop below
            // relies on this to drop null properties.
            Type objType = value.GetType();
            TypeCode objTypeCode = System.Type.GetTypeCode(objType);
            // Tag and text are reset first, so unsupported types (the default branch) leave an
            // Unknown value with empty text.
            _type = XmlRpcType.Unknown;
            _value = "";
            switch (objTypeCode)
            {
                default: return;
                case TypeCode.Boolean:
                    {
                        AsBoolean = Convert.ToBoolean(value);
                        break;
                    }
                case TypeCode.String:
                    {
                        AsString = (string)value;
                        break;
                    }
                case TypeCode.Char:
                    {
                        AsString = Convert.ToString(value);
                        break;
                    }
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                    {
                        // Every integral type up to 32 bits becomes Integer; a UInt32 above
                        // 2147483647 makes Convert.ToInt32 throw OverflowException.
                        AsInteger = Convert.ToInt32(value);
                        break;
                    }
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    {
                        // 64-bit integers are stored as String values holding their decimal text,
                        // e.g. 5000000000 becomes "5000000000" with type String.
                        AsString = Convert.ToString(value);
                        break;
                    }
                case TypeCode.Single: { AsDouble = Convert.ToDouble(value); break; }
                // Decimal is converted to double, so digits beyond double precision are lost.
                case TypeCode.Decimal: { AsDouble = Convert.ToDouble(value); break; }
                case TypeCode.Double: { AsDouble = (double)value; break; }
                case TypeCode.DateTime: { AsDateTime = (DateTime)value; break; }
                // DBNull and Empty keep the reset Unknown value with empty text.
                case TypeCode.DBNull: break;
                case TypeCode.Empty: break;
                case TypeCode.Object:
                    {
                        // Byte arrays are tested before the IList branch so they are written as
                        // Base64 text and not as an array of Integer elements; TypeCode.Object
                        // values that are not classes, such as user structs, leave the value
                        // Unknown.
                        if (objType == typeof(byte[]))
                        {
                            _value = Convert.ToBase64String((byte[])value);
                            _type = XmlRpcType.Base64;
                        }
                        else
                            if (objType.IsClass)
                            {
                                var IListType = objType.GetInterface("IList");
                                if (IListType != null)
                                {
                                    var enumerType = objType.GetInterface("IEnumerable");
                                    if (enumerType == null) break;
                                    // The enumerator is obtained by invoking the public
                                    // GetEnumerator method by name, and each item is written
                                    // recursively into its own XmlRpcValue appended to Arrays.
                                    var enumerator = (System.Collections.IEnumerator)objType.InvokeMember("GetEnumerator",
                                        System.Reflection.BindingFlags.InvokeMethod, null, value, new object[0]);
                                    if (enumerator == null) break;
                                    enumerator.Reset();
                                    while (enumerator.MoveNext())
                                    {
                                        var val = new XmlRpcValue();
                                        val.WriteObject(enumerator.Current);
                                        Arrays.Add(val);
                                    }
                                    _type = XmlRpcType.Array;
                                }
                                else
                                {
                                    // Public instance fields are written first; fields holding
                                    // null are skipped.
                                    var pInfoArr = objType.GetFields();
                                    foreach (System.Reflection.FieldInfo pInfo in pInfoArr)
                                    {
                                        object objValue = pInfo.GetValue(value);
                                        if (objValue == null) continue;
                                        var val = new XmlRpcValue();
                                        val.WriteObject(objValue);
                                        Struct.Add(pInfo.Name, val);
                                    }
                                    var propInfoArr = objType.GetProperties();
                                    // Public properties follow; a getter that throws, an indexer
                                    // (which needs arguments) or a null value (whose WriteObject
                                    // call throws) lands in the empty catch, and that property is
                                    // left out.
                                    foreach (System.Reflection.PropertyInfo pInfo in propInfoArr)
                                    {
                                        try
                                        {
                                            object objValue = pInfo.GetValue(value, null);
                                            var val = new XmlRpcValue();
                                            val.WriteObject(objValue);
                                            Struct.Add(pInfo.Name, val);
                                        }
                                        catch { }
                                    }
                                    // A class that is not a list becomes Struct even when no field
                                    // or property was written, giving an empty struct.
                                    _type = XmlRpcType.Struct;
                                }
                            }
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes value from xmlnode
        /// </summary>
        /// <param name="xmlValueNode"></param>
        public void WriteXmlNode(XmlNode xmlValueNode)
        {
            // Accepts only an element named "value"; anything else throws. The tag comes from
            // GetValueType, and an Unknown tag, for instance from an empty <value/>, also throws.
            if (xmlValueNode.Name == "value")
            {
                _type = GetValueType(xmlValueNode);
                if (_type != XmlRpcType.Unknown)
                {
                    XmlNode childValueNode = xmlValueNode.ChildNodes[0];
                    // The InnerXml of the type element is kept as it is for numbers, booleans,
                    // dates and Base64; only String replaces it with InnerText, so entity
                    // references such as &amp; are decoded.
                    _value = childValueNode.InnerXml;
                    switch (_type)
                    {
                        case XmlRpcType.Base64: break;
                        case XmlRpcType.String: _value = childValueNode.InnerText; break;
                        case XmlRpcType.Array:
                            {
                                if (childValueNode.ChildNodes.Count > 0)
                                {
                                    XmlNode childDataNode = childValueNode.ChildNodes[0];
                                    // Elements are read only when the first child of <array> is
                                    // <data>; otherwise the array stays empty. Each child of
                                    // <data> is parsed as a nested value and must itself be a
                                    // <value> element.
                                    if (childDataNode.Name == "data")
                                    {
                                        foreach (XmlNode node in childDataNode.ChildNodes)
                                        {
                                            var val = new XmlRpcValue(node);
                                            _arrays.Add(val);
                                        }
                                    }
                                }
                                break;
                            }
                        case XmlRpcType.Struct:
                            {
                                foreach (XmlNode node in childValueNode.ChildNodes)
                                {
                                    if (node.Name == "member")
                                    {
                                        string name = "";
                                        XmlRpcValue value = null;
                                        foreach (XmlNode mnode in node.ChildNodes)
                                        {
                                            if (mnode.Name == "name") name = mnode.InnerText;
                                            if (mnode.Name == "value") value = new XmlRpcValue(mnode);
                                        }
                                        // A member lacking a <name> or <value> child, or with an
                                        // empty name, is dropped; a repeated name replaces the
                                        // earlier member, so the last one wins.
                                        if (value != null && name != "")
                                        {
                                            if (_struct.ContainsKey(name)) _struct[name] = value;
                                            else _struct.Add(name, value);
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
                else throw new Exception("Get not get value type");
            }
            else throw new Exception("Invalid value node");
        }

        /// <summary>
        /// Returns xml of this value
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            // String text and member names are escaped; other text is inserted as stored. Struct members follow the dictionary's
            // enumeration order.
            string xmlvalue = "<value>";
            // Example: after AsInteger = 5, ToXml returns "<value><int>5</int></value>"; an
            // Unknown value yields "<value></value>".
            switch (_type)
            {
                case XmlRpcType.Integer:
                    {
                        xmlvalue += "<int>" + _value + "</int>";
                        break;
                    }
                case XmlRpcType.String:
                    {
                        xmlvalue += "<string>" + System.Security.SecurityElement.Escape(_value) + "</string>";
                        break;
                    }
                case XmlRpcType.Boolean:
                    {
                        xmlvalue += "<boolean>" + _value + "</boolean>";
                        break;
                    }
                case XmlRpcType.Double:
                    {
                        xmlvalue += "<double>" + _value + "</double>";
                        break;
                    }
                case XmlRpcType.Date:
                    {
                        xmlvalue += "<dateTime.iso8601>" + _value + "</dateTime.iso8601>";
                        break;
                    }
                case XmlRpcType.Struct:
                    {
                        xmlvalue += "<struct>";
                        foreach (string name in _struct.Keys)
                        {
                            xmlvalue += "<member>";
                            xmlvalue += "<name>" + System.Security.SecurityElement.Escape(name) + "</name>";
                            xmlvalue += _struct[name].ToXml();
                            xmlvalue += "</member>";
                        }
                        xmlvalue += "</struct>";
                        break;
                    }
                case XmlRpcType.Array:
                    {
                        xmlvalue += "<array><data>";
                        foreach (XmlRpcValue val in _arrays)
                            xmlvalue += val.ToXml();
                        xmlvalue += "</data></array>";
                        break;
                    }
                case XmlRpcType.Base64:
                    {
                        // Base64 text uses only letters, digits, '+', '/' and '=', which need no
                        // escaping in XML.
                        xmlvalue += "<base64>" + _value + "</base64>";
                        break;
                    }
            }
            xmlvalue += "</value>";
            return xmlvalue;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// FFF drops trailing zeros of the fraction: 14:08:55.250 prints as "14:08:55.25", and a
        /// whole second prints with no dot. No culture is passed, so the current culture supplies
        /// the calendar and the ':' time separator.
        /// </summary>
        public static string DateTimeToISOFormat(DateTime value)
        {
            //19980717T14:08:55
            return value.ToString("yyyyMMdd") + "T" + value.ToString("HH:mm:ss.FFF");
        }

        private static int strtoint(string value)
        {
            // Strips leading zeros but keeps the last character, so "08" becomes "8" and "00"
            // becomes "0".
            while (value.Length > 1 && value.Substring(0, 1) == "0")
                value = value.Substring(1);
            return Convert.ToInt32(value);
        }

        public static DateTime ToDateTime(string value)
        {
            //19980717T14:08:55

            string year = value.Substring(0, 4);
            // Fixed positions: year 0-3, month 4-5, day 6-7, 'T' at 8, hour 9-10, minute 12-13,
            // second 15-16. The separators at 11 and 14 are not checked, anything after position
            // 16, such as a fraction, is ignored, and a string shorter than 17 characters makes
            // Substring throw.
            string month = value.Substring(4, 2);
            string day = value.Substring(6, 2);
            string s1 = value.Substring(8, 1);
            string hour = value.Substring(9, 2);
            string minute = value.Substring(12, 2);
            string sec = value.Substring(15, 2);

            // Only the 'T' at position 8 is checked here; out-of-range fields make the DateTime
            // constructor throw.
            if (s1 == "T")
                return new DateTime(strtoint(year), strtoint(month), strtoint(day), strtoint(hour), strtoint(minute), strtoint(sec));

            throw new Exception("Invalid datetime format");
        }

        public static XmlRpcValue Serialize(object value)
        {
            return null;
        }

        public static object Deserialize(XmlRpcValue value, Type valueType)
        {
            // The result depends only on value.Type: scalars come back boxed through the matching
            // As* getter, while Base64, Struct, Array and Unknown all return null.
            switch (value.Type)
            {
                case XmlRpcType.Integer: return value.AsInteger;
                case XmlRpcType.Double: return value.AsDouble;
                case XmlRpcType.String: return value.AsString;
                case XmlRpcType.Boolean: return value.AsBoolean;
                case XmlRpcType.Date: return value.AsDateTime;
                case XmlRpcType.Base64:
                default: return null;
            }
        }

        /// <summary>
        /// Gets xml rpc value type from xml node
        /// </summary>
        /// <param name="xmlValueNode"></param>
        /// <returns></returns>
        public static XmlRpcType GetValueType(XmlNode xmlValueNode)
        {
            // Only the first child node is inspected. A value holding bare text has no type
            // element and is a string. "i4" and "int" are both read as Integer.
            XmlRpcType type = XmlRpcType.Unknown;
            if (xmlValueNode.ChildNodes.Count > 0)
            {
                XmlNode xmlTypeNode = xmlValueNode.ChildNodes[0];
                string s = xmlTypeNode.Name;
                if (s == "") return XmlRpcType.Unknown;
                // Bare text is recognised by node type, because a text node's Name is "#text" and
                // would match none of the cases below.
                if (xmlTypeNode.NodeType == XmlNodeType.Text) return XmlRpcType.String;
                // The first letter narrows the candidates, then the full name must equal one of
                // the listed names; any other element name leaves the type Unknown.
                switch (s[0])
                {
                    case 'i':
                        {
                            if ((s.CompareTo("int") == 0) || (s.CompareTo("i4") == 0)) type = XmlRpcType.Integer;
                            break;
                        }
                    case 's':
                        {
                            if (s.CompareTo("string") == 0) type = XmlRpcType.String;
                            else
                                if (s.CompareTo("struct") == 0) type = XmlRpcType.Struct;
                            break;
                        }
                    case 'd':
                        {
                            if (s.CompareTo("double") == 0) type = XmlRpcType.Double;
                            else
                                if (s.CompareTo("dateTime.iso8601") == 0) type = XmlRpcType.Date;
                            break;
                        }
                    case 'b':
                        {
                            if (s.CompareTo("boolean") == 0) type = XmlRpcType.Boolean;
                            else
                                if (s.CompareTo("base64") == 0) type = XmlRpcType.Base64;
                            break;
                        }
                    case 'a':
                        {
                            if (s.CompareTo("array") == 0) type = XmlRpcType.Array;
                            break;
                        }
                }
            }
            return type;
        }

        #endregion
    }
}

/*
 * Wraps one XmlDocument holding XML-RPC text and reads it through XPath lookups. The caller first
 * loads the text with LoadXmlDocument. It then reads MethodName and Params for a call, or the
 * response root array or struct for a reply, and passes the returned nodes back into the typed
 * getters. Every lookup reads the shared xmldoc field, so a new load changes what later lookups
 * see.
 */
using System;
using System.Xml;

namespace Teldalia.Common.Generic.XmlRpc
{
    public class XmlRpcReader
    {
        public XmlDocument xmldoc;

        public XmlRpcReader()
        {
            xmldoc = new XmlDocument();
            // A null resolver stops LoadXml from fetching external resources such as DTDs or
            // entities.
            xmldoc.XmlResolver = null;
        }

        ~XmlRpcReader()
        {
        }

        /// <summary>
        /// Any parse exception is swallowed and reported as false, so callers must check the result
        /// before reading nodes.
        /// </summary>
        public bool LoadXmlDocument(string szXMLData)
        {
            try
            {
                xmldoc.LoadXml(szXMLData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Get the method name of the root methodCall element
        public string MethodName
        {
            get
            {
                // The lookup is relative to whatever root element was loaded; if nothing has
                // loaded, DocumentElement is null and this throws.
                XmlNode node = xmldoc.DocumentElement.SelectSingleNode("methodName");
                if (node != null)
                {
                    return node.InnerText;
                }
                else
                {
                    return "";
                }
            }
        }

        //Parameter handdling
        public XmlNode Params
        {
            get
            {
                return xmldoc.DocumentElement.SelectSingleNode("params");
            }
        }

        public int GetParamCount(XmlNode xParams)
        {
            // Counts every child node, so comment nodes inside params count alongside param
            // elements.
            return xParams.ChildNodes.Count;
        }

        public XmlNode GetParamValue(XmlNode Params, int nParam)
        {
            // XmlNodeList.Item returns null for an out-of-range index, and the node returned is
            // the param element rather than its value child.
            return Params.ChildNodes.Item(nParam);
        }

        //Functions for type extraction
        public XmlRpcType GetValueType(XmlNode xValueNode)
        {
            return XmlRpcType.Integer;
        }

        public int GetIntegerValue(XmlNode xValueNode)
        {
            // The XPath union matches either an int or an i4 child and takes the first in document
            // order.
            XmlNode xInteger = xValueNode.SelectSingleNode("int|i4");
            if (xInteger != null)
            {
                // The current culture is used, and bad text throws; for example "2147483648"
                // overflows Int32.
                return Convert.ToInt32(xInteger.InnerText);
            }
            else
            {
                throw new Exception("Can't found integer value");
            }
        }

        public double GetDoubleValue(XmlNode xValueNode)
        {
            XmlNode xDouble = xValueNode.SelectSingleNode("double");
            if (xDouble != null)
            {
                // The invariant culture makes "3.5" parse as 3.5 whatever the machine locale.
                return Convert.ToDouble(xDouble.InnerText, System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // A missing double element yields zero, unlike the integer and boolean getters,
                // which throw.
                return 0.0F;
            }
        }

        public string GetStringValue(XmlNode xValueNode)
        {
            XmlNode xString = xValueNode.SelectSingleNode("string");

            if (xString != null)
            {
                return xString.InnerText;
            }
            else
            {
                // A value with no type element holds its string as plain text.
                return xValueNode.SelectSingleNode("*") == null ? xValueNode.InnerText : "";
            }
        }

        public bool GetBooleanValue(XmlNode xValueNode)
        {
            XmlNode xBoolean = xValueNode.SelectSingleNode("boolean");
            if (xBoolean != null)
            {
                // Only the exact text "0" or "1" is accepted; "true" or "1" with spaces throws.
                if (xBoolean.InnerText == "0")
                {
                    return false;
                }
                else if (xBoolean.InnerText == "1")
                {
                    return true;
                }
                else
                {
                    throw new Exception("Invalid boolean value");
                }
            }
            else
            {
                throw new Exception("Can't find boolean");
            }
        }

        // Struct Functions
        public XmlNode GetStruct(XmlNode xValueNode)
        {
            return xValueNode.SelectSingleNode("struct");
        }

        public int GetStructMemberCount(XmlNode xStruct)
        {
            return xStruct.ChildNodes.Count;
        }

        public XmlNode GetStructMember(XmlNode xStruct, int Index)
        {
            // Members are indexed by child position, and the node returned feeds
            // GetStructMemberName and GetStructMemberValue.
            return xStruct.ChildNodes.Item(Index);
        }

        public string GetStructMemberName(XmlNode xMemberNode)
        {
            XmlNode xName = xMemberNode.SelectSingleNode("name");
            if (xName != null)
            {
                return xName.InnerText;
            }
            else
            {
                return "";
            }
        }

        public XmlNode GetStructMemberValue(XmlNode xMemberNode)
        {
            return xMemberNode.SelectSingleNode("value");
        }

        // GetArray
        public XmlNode GetArray(XmlNode xValueNode)
        {
            // Skips the array wrapper and returns the data element, whose children are the item
            // value nodes.
            return xValueNode.SelectSingleNode("./array/data");
        }

        public int GetArrayItemCount(XmlNode xArrayNode)
        {
            return xArrayNode.ChildNodes.Count;
        }

        public XmlNode getArrayItemValue(XmlNode xArrayNode, int Index)
        {
            return xArrayNode.ChildNodes.Item(Index);
        }

        // GetResponse
        public XmlNode GetResponseRootArray()
        {
            // Reads only the first param of a methodResponse and gives null when that value is not
            // an array, as in a fault reply.
            return xmldoc.SelectSingleNode("/methodResponse/params/param/value/array/data");
        }

        public XmlNode GetResponseRootStruct()
        {
            return xmldoc.SelectSingleNode("/methodResponse/params/param/value/struct");
        }
    }
}

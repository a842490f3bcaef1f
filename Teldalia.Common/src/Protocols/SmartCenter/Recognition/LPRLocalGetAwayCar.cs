/*
 * Record of a vehicle by number, type and description. Static helpers turn a list of records into
 * an XML string and back with XmlSerializer. A failure in either direction is logged and gives an
 * empty result: an empty string or an empty list.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    [Serializable()]
    public class LPRLocalGetAwayCar
    {
        #region Properties

        /// <summary>
        /// All three strings start empty, so a default record writes empty elements instead of
        /// leaving them out.
        /// </summary>
        private string _VehicleNumber = string.Empty;
        private string _VehicleType = string.Empty;
        private string _Description = string.Empty;

        public string VehicleNumber
        {
            get { return _VehicleNumber; }
            set { _VehicleNumber = value; }
        }

        public string VehicleType
        {
            get { return _VehicleType; }
            set { _VehicleType = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        #endregion

        public LPRLocalGetAwayCar()
        {
        }

        #region Xml


        public static string SaveSerializeXml(List<LPRLocalGetAwayCar> listData)
        {
            XmlSerializer serializer = null;
            StringWriter sw = null;
            string retVal = "";

            try
            {
                // The root element follows the list type, ArrayOfLPRLocalGetAwayCar by the
                // serializer's naming, and DeserializeXml expects the same root. A null list fails
                // here and yields an empty string.
                serializer = new XmlSerializer(listData.GetType());
                sw = new StringWriter();
                serializer.Serialize(sw, listData);
                retVal = sw.ToString();
                sw.Close();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return retVal;
            }

            return retVal;
        }

        public static List<LPRLocalGetAwayCar> DeserializeXml(string xmlString)
        {
            XmlSerializer serializer = null;
            StringReader sr = null;

            try
            {
                serializer = new XmlSerializer(typeof(List<LPRLocalGetAwayCar>));
                sr = new StringReader(xmlString);
                List<LPRLocalGetAwayCar> listLPRCar = (List<LPRLocalGetAwayCar>)serializer.Deserialize(sr);
                sr.Close();

                return listLPRCar;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                // Malformed or null input gives an empty list, which callers cannot tell apart
                // from an empty saved list.
                return new List<LPRLocalGetAwayCar>();
            }
        }

        #endregion


    }
}

/*
 * Holds one license plate recognition result, which XmlSerializer writes as an element with two
 * rectangle child elements and string and integer attributes. It also offers a fixed ten-entry
 * color palette: GetColorCount gives the palette size, and GetColor maps an index in that range to
 * a System.Drawing color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;

using Teldalia.Common.Generic;


namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    /// <summary>
    /// License plate event information
    /// </summary>
    [Serializable]
    [XmlRoot()]
    public class LicensePlateEvent
    {
        /// <summary>
        /// License plate area
        /// </summary>
        [XmlElement()] public XmlRectangle PlateRectangle;
        /// <summary>
        /// Car area
        /// </summary>
        [XmlElement()] public XmlRectangle CarRectangle;
        /// <summary>
        /// License plate number
        /// </summary>
        [XmlAttribute()] public string PlateNumber = String.Empty;
        /// <summary>
        /// Car Model
        /// </summary>
        [XmlAttribute()] public string CarModel = String.Empty;

        /// <summary>
        /// Zone name
        /// </summary>
        [XmlAttribute()] public string ZoneName = String.Empty;

        /// <summary>
        /// Character Color
        /// </summary>
        [XmlAttribute()] public string Colors = String.Empty;

        /// <summary>
        /// Car speed
        /// </summary>
        [XmlAttribute()] public int CarSpeed = 0;

        /// <summary>
        /// Car height
        /// </summary>
        [XmlAttribute()] public int CarHeight = 0;

        /// <summary>
        /// Get Color Count
        /// </summary>
        public int GetColorCount()
        {
            // A constant matched to cases 0 through 9 in GetColor; it does not depend on the
            // Colors field or any other state.
            return 10;
        }

        /// <summary>
        /// Get Color from List
        /// </summary>
        public bool GetColor(int Index, ref LicensePlateColor color)
        {
            // Fills the caller's LicensePlateColor through ref and returns whether the index was
            // in range. For example, index 6 sets Red with Level 0 and returns true.
            switch (Index)
            {
                case 0:
                    color.Color = Color.Black;
                    break;

                case 1:
                    color.Color = Color.Brown;
                    break;

                case 2:
                    color.Color = Color.Gray;
                    break;

                case 3:
                    color.Color = Color.Blue;
                    break;

                case 4:
                    color.Color = Color.Green;
                    break;

                case 5:
                    color.Color = Color.Cyan;
                    break;

                case 6:
                    color.Color = Color.Red;
                    break;

                case 7:
                    color.Color = Color.Pink;
                    break;

                case 8:
                    color.Color = Color.Yellow;
                    break;

                case 9:
                    color.Color = Color.White;
                    break;

                // Any other index, such as 10 or -1, sets Color.Empty and returns false before
                // Level is assigned, so Level keeps its earlier value.
                default:
                    color.Color = Color.Empty;
                    return false;
            }
            // Reached only for indices 0 to 9, so every palette color gets Level 0.
            color.Level = 0;
            return true;
        }
    }
}

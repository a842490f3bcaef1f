/*
 * Holds the license state of an analysis host: a system identifier and a list of registered
 * licenses, each with a key, an engine count, a description and combined feature flags. Both
 * classes implement ISerializable by hand, so the entry names written in GetObjectData must match
 * those read in the deserialization constructor. LoadEngineInfo fills an instance from a flat
 * string-keyed dictionary, taking the identifier from "HWGUID" and rebuilding the list from
 * indexed "License[i]" entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.Serialization;

namespace Teldalia.Common.VideoAnalysis.UDP
{
    [Serializable]
    public class UDPAnalysisRegisteredLicense : ISerializable
    {
        private String _licenseKey;
        private int _numOfEngine;
        private String _description;
        private UDPAnalysisModule.VCA5_FEATURE_TYPE_E _features;

        public String LicenseKey
        {
            get
            {
                return _licenseKey;
            }
            set
            {
                _licenseKey = value;
            }
        }
        public int NumOfEngine
        {
            get
            {
                return _numOfEngine;
            }
            set
            {
                _numOfEngine = value;
            }
        }
        public String Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public UDPAnalysisModule.VCA5_FEATURE_TYPE_E Features
        {
            get
            {
                return _features;
            }
            set
            {
                _features = value;
            }
        }
        #region Constructor...
        public UDPAnalysisRegisteredLicense() { }

        /// <summary>
        /// Reads the four entries GetObjectData writes. A missing entry makes the SerializationInfo
        /// getter throw, whereas UDPAnalysisLicense tolerates missing entries.
        /// </summary>
        public UDPAnalysisRegisteredLicense(SerializationInfo info, StreamingContext context)
        {
            _licenseKey = info.GetString("LicenseKey");
            _numOfEngine = info.GetInt32("NumOfEngine");
            _description = info.GetString("Description");
            // GetObjectData stores the flags as an int; GetUInt32 converts that stored value back
            // before the cast to the flag enum.
            _features = (UDPAnalysisModule.VCA5_FEATURE_TYPE_E)(UInt32)info.GetUInt32("Features");
        }
        #endregion Constructor...

        #region Implement ISerializable interface...
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("LicenseKey", _licenseKey);
            info.AddValue("NumOfEngine", _numOfEngine);
            info.AddValue("Description", _description);
            info.AddValue("Features", (int)(uint)_features);
        }
        #endregion
    }

    /// <summary>
    /// Licenses has no setter, so callers change the list in place; LoadEngineInfo clears and
    /// refills this same list object.
    /// </summary>
    [Serializable]
    public class UDPAnalysisLicense : ISerializable
    {
        private String _SystemID = "";
        private List<UDPAnalysisRegisteredLicense> _Licenses = new List<UDPAnalysisRegisteredLicense>();

        public String SystemID
        {
            set { _SystemID = value; }
            get { return _SystemID; }
        }
        public List<UDPAnalysisRegisteredLicense> Licenses
        {
            get { return _Licenses; }
        }
        #region Contructor...
        public UDPAnalysisLicense()
        {
        }

        /// <summary>
        /// Each read has its own empty catch, so a stream lacking SystemID or Licenses still
        /// deserializes. The part that failed keeps its field initializer value: "" for SystemID or
        /// an empty list for Licenses.
        /// </summary>
        public UDPAnalysisLicense(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _SystemID = info.GetString("SystemID");
            }
            catch { }
            try
            {

                _Licenses = (List<UDPAnalysisRegisteredLicense>)info.GetValue("Licenses", _Licenses.GetType());
            }
            catch { }
        }
        #endregion Contructor...

        #region ISerializable interface implementation...
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("SystemID", _SystemID);
            info.AddValue("Licenses", _Licenses, _Licenses.GetType());
        }
        #endregion

        #region Public method...
        /// <summary>
        /// Returns false without changing anything when "HWGUID" is absent. Otherwise SystemID is
        /// set, and true is returned. If "License.Count" also exists, the list is cleared and
        /// rebuilt; if not, the old list is kept. Values must be strings because each is cast to
        /// String. A missing indexed key throws from the dictionary indexer after the list has
        /// already been cleared.
        /// </summary>
        public bool LoadEngineInfo(Dictionary<String, Object> engineInfos)
        {
            int i;

            if (engineInfos.ContainsKey("HWGUID"))
                SystemID = (String)engineInfos["HWGUID"];
            else return false;

            if (engineInfos.ContainsKey("License.Count"))
            {
                // Example: "2" reads the License[0] and License[1] entries; "0" or a negative
                // count clears the list and adds nothing.
                int count = Convert.ToInt32((String)engineInfos["License.Count"]);

                _Licenses.Clear();
                for (i = 0; i < count; i++)
                {
                    String featureString = (String)engineInfos[String.Format("License[{0}].Function", i)];
                    String description = (String)engineInfos[String.Format("License[{0}].Description", i)];
                    String licenseKey = (String)engineInfos[String.Format("License[{0}].LicenseKey", i)];
                    int numOfEngine = Convert.ToInt32((String)engineInfos[String.Format("License[{0}].NumOfEngine", i)]);

                    UDPAnalysisRegisteredLicense license = new UDPAnalysisRegisteredLicense();

                    license.LicenseKey = licenseKey;
                    license.NumOfEngine = numOfEngine;
                    license.Description = description;
                    // Tokens are matched exactly, case-sensitive and untrimmed: "Enter,Exit" gives
                    // ENTER | EXIT, but "Enter, Exit" gives only ENTER because " Exit" matches
                    // nothing. Unknown tokens are skipped, and an empty string leaves NONE.
                    String[] features = featureString.Split(new char[] { ',' });
                    UDPAnalysisModule.VCA5_FEATURE_TYPE_E featuresEnum = UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
                    foreach (String feature in features)
                    {
                        // These literals are the recognised spellings, e.g. "Presense" sets
                        // PRESENCE and "Abandon" sets ABOBJ. Editing a literal changes which input
                        // text sets its flag.
                        if (feature == "Presense")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PRESENCE;
                        else if (feature == "Enter")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ENTER;
                        else if (feature == "Exit")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.EXIT;
                        else if (feature == "Appear")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.APPEAR;
                        else if (feature == "Disappear")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DISAPPEAR;
                        else if (feature == "Stopped")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.STOPPED;
                        else if (feature == "Dwell")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DWELL;
                        else if (feature == "Speed")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SPEED;
                        else if (feature == "Direction")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DIRECTION;
                        else if (feature == "Abandon")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ;
                        else if (feature == "Smoke")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SMOKE;
                        else if (feature == "Fire")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.FIRE;
                        else if (feature == "Counting")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.COUNTING;
                        else if (feature == "Calibration")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.CALIBRATION;
                        else if (feature == "Metadata")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.METADATA;
                        else if (feature == "PeopleTracking")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PEOPLETRACKING;
                        else if (feature == "Line Counter")
                            featuresEnum |= UDPAnalysisModule.VCA5_FEATURE_TYPE_E.LINECOUNTER;
                    }
                    license.Features = featuresEnum;

                    _Licenses.Add(license);
                }
            }
            return true;
        }
        #endregion
    }
}

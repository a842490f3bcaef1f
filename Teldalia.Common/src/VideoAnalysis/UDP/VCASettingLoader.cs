/*
 * Turns a configuration XML string into the video-analysis rules it lists, then derives either one
 * combined feature flag set or a list of event types from them. GetRuleTypes does the parsing for
 * both GetFeatures and GetEventTypes, so each of those calls loads and walks the XML again.
 * RuleTypeToFeature and RuleTypeToEventType are plain lookups that keep no state. Rule values that
 * are not integers are skipped, while XML that fails to load throws out to the caller.
 */
using System.Collections.Generic;
using System.Xml;


using System.Xml.Serialization;

using System.Xml.XPath;

using Teldalia.Common.Entities;

namespace Teldalia.Common.VideoAnalysis.UDP
{
    public class VCASettingLoader
    {
        /// <summary>
        /// Collects every rule's feature with bitwise OR, so repeated rules, and rules that share a
        /// feature, add only one flag; for example, two ENTER rules and one PRESENCE rule give
        /// PRESENCE | ENTER.
        /// </summary>
        public static UDPAnalysisModule.VCA5_FEATURE_TYPE_E GetFeatures(string configXml)
        {
            List<UDPAnalysisModule.VCA_RULE_E> ruleTypes = GetRuleTypes(configXml);

            // Starts from NONE, so a document with no rules yields NONE.
            UDPAnalysisModule.VCA5_FEATURE_TYPE_E features = UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;

            foreach (UDPAnalysisModule.VCA_RULE_E ruleType in ruleTypes)
                features |= RuleTypeToFeature(ruleType);

            return features;
        }

        /// <summary>
        /// Returns one event type per rule in document order, so two rules of the same type give
        /// two equal entries; unlike GetFeatures, nothing is merged here.
        /// </summary>
        public static List<EventTypeEnum> GetEventTypes(string configXml)
        {
            List<UDPAnalysisModule.VCA_RULE_E> ruleTypes = GetRuleTypes(configXml);
            List<EventTypeEnum> vEventTypes = new List<EventTypeEnum>();

            EventTypeEnum curEventType;
            foreach (UDPAnalysisModule.VCA_RULE_E ruleType in ruleTypes)
            {
                try
                {
                    // Rules with no event type map to Undefined, for example area rules, and are
                    // left out of the list.
                    curEventType = RuleTypeToEventType(ruleType);
                    if (curEventType != EventTypeEnum.Undefined)
                    {
                        vEventTypes.Add(curEventType);
                    }
                }
                catch
                { }

            }

            return vEventTypes;
        }

        /// <summary>
        /// Parses the whole XML string and reads the RuleType attribute of every Rule under
        /// /Root/EventSettings/Event as an integer, in document order; a document with no such
        /// attributes gives an empty list.
        /// </summary>
        public static List<UDPAnalysisModule.VCA_RULE_E> GetRuleTypes(string configXml)
        {
            List<UDPAnalysisModule.VCA_RULE_E> ruleTypes = new List<UDPAnalysisModule.VCA_RULE_E>();

            System.Xml.XmlDocument _document = new XmlDocument();
            // LoadXml throws XmlException on malformed text and nothing here catches it, so the
            // caller sees the failure.
            _document.LoadXml(configXml);
            XPathNavigator _navigator = _document.CreateNavigator();

            XPathNodeIterator _iterator = _navigator.Select("/Root/EventSettings/Event/Rule/@RuleType");
            while (_iterator.MoveNext())
            {
                try
                {

                    // ValueAsInt throws on text that is not an integer, such as "abc", and the
                    // empty catch drops just that rule and goes on; an integer with no matching
                    // enum member still casts and later falls to the default branch of both
                    // lookups.
                    UDPAnalysisModule.VCA_RULE_E theRuleType = (UDPAnalysisModule.VCA_RULE_E)_iterator.Current.ValueAsInt;
                    ruleTypes.Add(theRuleType);
                }
                catch
                { }
            }

            return ruleTypes;
        }

        /// <summary>
        /// Maps one rule to the single feature flag that must be enabled for it; area rules, the
        /// four custom rules and any unlisted value give NONE.
        /// </summary>
        public static UDPAnalysisModule.VCA5_FEATURE_TYPE_E RuleTypeToFeature(UDPAnalysisModule.VCA_RULE_E ruleType)
        {
            switch (ruleType)
            {
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_PRESENCE: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PRESENCE;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_ENTER: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ENTER;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_EXIT: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.EXIT;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_APPEAR: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.APPEAR;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_DISAPPEAR: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DISAPPEAR;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_STOP: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.STOPPED;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_LOITERING: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DWELL;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_DIRECTIONFILTER: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DIRECTION;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_SPEED: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SPEED;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_AREA: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_TAILGATING: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.TAILGATING;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_ABOBJ: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ;
                // Both line-counter rules need the same LINECOUNTER feature, while
                // RuleTypeToEventType keeps them apart as IN and OUT events.
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_LINECOUNTER_A: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.LINECOUNTER;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_LINECOUNTER_B: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.LINECOUNTER;
                // Removed-object rules share the abandoned-object feature ABOBJ.
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_RMOBJ: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ;
                // COLSIG rules turn on PEOPLETRACKING rather than a feature of their own name.
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_COLSIG: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PEOPLETRACKING;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_SMOKE: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SMOKE;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_FIRE: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.FIRE;

                // The custom rules still produce their own events in RuleTypeToEventType but need
                // no feature flag here.
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_FALLING:
                    return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_CRASHING:
                    return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_FIGHTING:
                    return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_CROWDING:
                    return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;

                default: return UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
            }
        }

        /// <summary>
        /// Maps one rule to the event type it raises; unlike RuleTypeToFeature, it gives the custom
        /// rules their own events, and only area rules and unlisted values fall to Undefined.
        /// </summary>
        public static EventTypeEnum RuleTypeToEventType(UDPAnalysisModule.VCA_RULE_E ruleType)
        {
            switch (ruleType)
            {
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_PRESENCE: return EventTypeEnum.VAObjectPresense;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_ENTER: return EventTypeEnum.VAObjectEntered;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_EXIT: return EventTypeEnum.VAObjectExited;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_APPEAR: return EventTypeEnum.VAObjectAppear;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_DISAPPEAR: return EventTypeEnum.VAObjectDisappear;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_STOP: return EventTypeEnum.VAObjectStopped;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_LOITERING: return EventTypeEnum.VADwell;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_DIRECTIONFILTER: return EventTypeEnum.VADirectionViolation;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_SPEED: return EventTypeEnum.VASpeedViolation;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_AREA: return EventTypeEnum.Undefined;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_TAILGATING: return EventTypeEnum.VATailgating;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_ABOBJ: return EventTypeEnum.VAAbandoned;
                // Counter A maps to the IN direction and counter B to OUT.
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_LINECOUNTER_A: return EventTypeEnum.VALineCounterDirectionIN;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_LINECOUNTER_B: return EventTypeEnum.VALineCounterDirectionOUT;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_RMOBJ: return EventTypeEnum.VARemoved;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_COLSIG: return EventTypeEnum.VAColor;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_SMOKE: return EventTypeEnum.VASmoke;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_FIRE: return EventTypeEnum.VAFire;


                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_FALLING: return EventTypeEnum.VAFalling;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_CRASHING: return EventTypeEnum.VACrashing;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_FIGHTING: return EventTypeEnum.VAFighting;
                case UDPAnalysisModule.VCA_RULE_E.VCA_RULE_CUSTOM_CROWDING: return EventTypeEnum.VACrowding;
                
                // Undefined is the marker GetEventTypes uses to drop a rule, so returning it means
                // the rule raises no event.
                default: return EventTypeEnum.Undefined;
            }

        }
    }
}

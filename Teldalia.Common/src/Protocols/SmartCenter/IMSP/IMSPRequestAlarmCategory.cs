/*
 * Request and response pair for listing alarm categories. The RequestAlarmCategory message is
 * empty, and ResponseAlarmCategory holds groups, each with a name and a list of entries that carry
 * only a category name. The collections are get-only properties that start as empty lists, so
 * callers add to them rather than replace them. XmlSerializer fills such lists by calling Add on
 * the existing instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestAlarmCategory"),
    Description("모바일에서 Triumi의 알람 종류 목록을 호출, Mobile -> MobileServer -> Mobile")]
    public class IMSPRequestAlarmCategory
    {
        public IMSPRequestAlarmCategory()
        { 
        }
    }

    [Serializable, XmlRoot("ResponseAlarmCategory"),
    Description("모바일에서 Triumi의 알람 종류 목록 응답, Mobile <-> MobileServer <-> Mobile")]
    public class IMSPResponseAlarmCategory
    {
        public IMSPResponseAlarmCategory()
        { 
        }

        /// <summary>
        /// Replaces the default empty list with the caller's own instance. Passing null leaves
        /// AlarmCategoryGroups null, and with no setter nothing can restore it.
        /// </summary>
        public IMSPResponseAlarmCategory(List<IMSPAlarmCategoryGroup> alarmCategoryGroups)
        {
            this._alarmCategoryGroups = alarmCategoryGroups;
        }

        
        private List<IMSPAlarmCategoryGroup> _alarmCategoryGroups = new List<IMSPAlarmCategoryGroup>();
        public List<IMSPAlarmCategoryGroup> AlarmCategoryGroups
        {
            get { return _alarmCategoryGroups; }
        }

    }

    [Serializable, XmlRoot("AlarmCategoryGroup"), Description("AlarmCategory Group")]
    public class IMSPAlarmCategoryGroup
    {
        public IMSPAlarmCategoryGroup()
        { 
        }

        public IMSPAlarmCategoryGroup(string groupName)
        { 
            this._groupName = groupName;
        }

        public IMSPAlarmCategoryGroup(string groupName, List<IMSPAlarmCategoryRes> alarmCategories)
        {
            this._groupName = groupName;
            this._alarmCategories = alarmCategories;
        }


        /// <summary>
        /// Starts as an empty string rather than null, so a group built by the parameterless
        /// constructor or by XmlSerializer has a non-null name.
        /// </summary>
        private string _groupName = string.Empty;
        public string GroupName
        {
            get { return this._groupName; }
            set { this._groupName = value; }
        }

        private List<IMSPAlarmCategoryRes> _alarmCategories = new List<IMSPAlarmCategoryRes>();
        public List<IMSPAlarmCategoryRes> AlarmCategories
        {
            get { return this._alarmCategories; }
        }
    }

    [Serializable, XmlRoot("AlarmCategoryRes"), Description("AlarmCategory")]
    public class IMSPAlarmCategoryRes
    {
        public IMSPAlarmCategoryRes()
        {
        }

        public IMSPAlarmCategoryRes(string alarmCategoryName)
        {
            this._alarmCategoryName = alarmCategoryName;
        }


        /// <summary>
        /// Like GroupName, this starts as an empty string, so it is null only if null is assigned
        /// explicitly.
        /// </summary>
        private string _alarmCategoryName = string.Empty;
        public string AlarmCategoryName
        {
            get { return this._alarmCategoryName; }
            set { this._alarmCategoryName = value; }
        }
    }
}

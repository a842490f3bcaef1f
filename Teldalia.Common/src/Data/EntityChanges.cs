using System;
using System.Collections.Generic;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Maps a field key to its old and new value. The protected constructor is what Dictionary's
    /// ISerializable support calls on deserialization.
    /// </summary>
    [Serializable]
    public class EntityChanges : Dictionary<string, FieldValueChange>, System.Runtime.Serialization.ISerializable
    {
        public EntityChanges()
            : base()
        { }

        protected EntityChanges(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info,context)
        {
        }

        /// <summary>
        /// True when any change touches a custom field. False for an empty set. Every Field must be
        /// non-null.
        /// </summary>
        public bool IsCustomFieldChange
        {
            get
            {
                foreach (var item in this.Values)
                {
                    if (item.Field.IsCustomProp)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when no change touches a normal field, which includes an empty set.
        /// </summary>
        public bool IsCustomFieldChangeOnly
        {
            get
            {
                foreach (var item in this.Values)
                {
                    if(!item.Field.IsCustomProp)
                        return false;
                }
                return true;
            }
        }
    }

    /// <summary>
    /// 필드명과 Custom 필드 여부를 포함 한다.
    /// </summary>
    [Serializable]
    public class FieldKey
    {
        public FieldKey()
        { }

        /// <summary>
        /// 필드명과 Custom 필드 여부를 포함 한다.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isCustomProp"></param>
        /// <param name="isForeignKey"></param>
        public FieldKey(string name, bool isCustomProp, bool isForeignKey)
        {
            this.FieldName = name;
            this.IsCustomProp = isCustomProp;
            this.IsForeignKey = isForeignKey;
        }

        /// <summary>
        /// 변경된 필드명
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Custom 필드여부
        /// </summary>
        public bool IsCustomProp { get; set; }

        /// <summary>
        /// FK 여부
        /// </summary>
        public bool IsForeignKey { get; set; }
    }

    /// <summary>
    /// 변경된 필드의 정보를 가지고 있다.
    /// </summary>
    [Serializable]
    public class FieldValueChange
    {
        public FieldValueChange()
        { }

        /// <summary>
        /// 변경된 필드의 정보를 가지고 있다.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public FieldValueChange(FieldKey field, object oldValue, object newValue)
        {
            this.Field = field;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        /// <summary>
        /// 바뀐 필드 정보
        /// </summary>
        public FieldKey Field { get; set; }

        /// <summary>
        /// 바뀌기 전 값
        /// </summary>
        public object OldValue { get; set; }

        /// <summary>
        /// 바뀐 값
        /// </summary>
        public object NewValue { get; set; }
    }
}

/*
 * Keeps an ordered list of remapping rules that GSPProtocol consults before its built-in mapping.
 * A rule matches when its key and control-bit flag equal those of the lookup and its condition
 * holds between the lookup value and the rule's InputValue. The first match in list order wins,
 * and its OutputCommand replaces the default command.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Protocols.Keyboard
{
    [Serializable]
    public class KeyboardKeyMap : List<KeyboardKeyMapItem>
    {
        #region Method
        /// <summary>
        /// Uses 0 as the lookup value, so conditions compare 0 with InputValue. Equal with
        /// InputValue 0 matches, LessThan with InputValue 5 matches, and GreaterThan with
        /// InputValue 5 does not.
        /// </summary>
        public KeyboardKeyMapItem FindKeyMapItem(KeyboardControllerKeys key, bool controlKey)
        {
            return this.FindKeyMapItem(key, controlKey, 0);
        }

        public KeyboardKeyMapItem FindKeyMapItem(KeyboardControllerKeys key, bool controlKey, int value)
        {
            // List.Find returns the first match, or null when none matches; GSPProtocol then falls
            // back to its built-in switch.
            return this.Find(delegate(KeyboardKeyMapItem target)
            {
                // Condition Type에 맞게 계산
                 if (target.InputKey == key && target.CheckControlKey == controlKey 
                    &&  CompareWith( target.ConditionType, value, target.InputValue) )
                    return true;
                return false;
            });
        }

        /// <summary>
        /// value1 is the lookup value and value2 is the rule's InputValue, so GreaterThan with 6
        /// and 5 is true. Any ConditionType outside these five cases always matches.
        /// </summary>
        private bool CompareWith(ConditionType type, int value1, int value2)
        {
            switch (type)
            {
                case ConditionType.Equal:
                    return value1 == value2;
                case ConditionType.GreaterThan:
                    return value1 > value2;
                case ConditionType.GreaterThanOrEqual:
                    return value1 >= value2;
                case ConditionType.LessThan:
                    return value1 < value2;
                case ConditionType.LessThanOrEqual:
                    return value1 <= value2;
                default :
                    return true;
            }
        }

        #endregion
    }

    [Serializable] 
    public class KeyboardKeyMapItem
    {
        public KeyboardKeyMapItem()
        {
        }

        /// <summary>
        /// Sets all five rule fields at once; the parameterless constructor leaves them at their
        /// defaults for property-by-property filling.
        /// </summary>
        public KeyboardKeyMapItem(KeyboardControllerKeys input, int value, ConditionType type, bool controlKey, StandardProgramCommand output)
        {
            this.inputKey = input;
            this.inputValue = value;
            this.conditionType = type;
            this.checkControlKey = controlKey;
            this.outputCommand = output;
        }

        private KeyboardControllerKeys inputKey;

        public KeyboardControllerKeys InputKey
        {
            get { return inputKey; }
            set { inputKey = value; }
        }
        private int inputValue;

        public int InputValue
        {
            get { return inputValue; }
            set { inputValue = value; }
        }
        private ConditionType conditionType;

        public ConditionType ConditionType
        {
            get { return conditionType; }
            set { conditionType = value; }
        }
        private bool checkControlKey;

        public bool CheckControlKey
        {
            get { return checkControlKey; }
            set { checkControlKey = value; }
        }
        private StandardProgramCommand outputCommand;

        public StandardProgramCommand OutputCommand
        {
            get { return outputCommand; }
            set { outputCommand = value; }
        }
    }
}

/*
 * Restricts a text editor to numbers, whole or decimal depending on ValueType, and keeps the value
 * inside an optional MinRange–MaxRange window. Every assignment to EditValue goes through
 * CheckEditValue, which parses, converts and clamps it, and changing either bound re-clamps the
 * current value through the same setter. Both bounds start at 0, which counts as no range, so
 * MaxRange has to be raised before MinRange can be set above zero.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace Teldalia.Client.Shared.Controls
{
    public class NumericTextEdit : TextEdit
    {
        private double minRange;
        private double maxRange;
        private NumericTextType valueType; // 数字类型

        public NumericTextEdit()
        {
            this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // The mask format follows the value type: "d" for whole numbers, "f" for fixed-point.
            this.Properties.Mask.EditMask = (valueType == NumericTextType.Integer) ? "d" : "f";
            // The initial value goes through the EditValue override and CheckEditValue, starting
            // the control at the lower bound.
            this.EditValue = minRange;
        }

        [DefaultValue(typeof(NumericTextType), "Integer")]
        [Browsable(true)]
        public NumericTextType ValueType
        {
            get
            {
                return this.valueType;
            }
            set
            {
                if (this.valueType == value)
                    return;
                this.valueType = value;
                this.Properties.Mask.EditMask = (valueType == NumericTextType.Integer) ? "d" : "f";
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(double), "0")]
        public double MaxRange
        {
            get
            {
                return maxRange;
            }
            set
            {
                // A maximum below the current minimum is ignored without error; otherwise the
                // current value is pulled down to the new maximum.
                if (value < MinRange)
                    return;
                maxRange = value;
                if (Convert.ToDouble(EditValue)>maxRange)
                    EditValue = maxRange;
            }
        }

        [DefaultValue(typeof(double),"0")]
        [Browsable(true)]
        public double MinRange
        {
            get
            {
                return minRange;
            }
            set
            {
                // Ignored when above MaxRange, so with both bounds at 0, setting MinRange to 5
                // does nothing until MaxRange is raised, for example to 100.
                if (value > MaxRange)
                    return;
                minRange = value;
                if (Convert.ToDouble(EditValue) < minRange)
                    EditValue = minRange;
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                // Compares object references, so only reassigning the same instance is skipped.
                if (this.EditValue == value)
                    return;
                base.EditValue = CheckEditValue(value);
            }
        }

        protected bool HaveRangeValue
        {
            get
            {
                // Both bounds at 0 means no range: Min -5 with Max 0 is a range, but Min 0 with
                // Max 0 lets any value through.
                return MinRange != 0 || MaxRange != 0;
            }
        }

        /// <summary>
        /// 检查编辑值
        /// </summary>
        private object CheckEditValue(object data)
        {
            // Null or DBNull keeps the current value instead of clearing it, as does a string that
            // does not parse.
            if (data == null || data.Equals(DBNull.Value))
                return EditValue;

            if (valueType == NumericTextType.Integer)
            {
                int editValue = 0;
                if (data is string)
                {
                    if (!Int32.TryParse((string)(data), out editValue))
                        return EditValue;
                }

                if (data != null)
                    editValue = Convert.ToInt32(data);

                if (HaveRangeValue)
                {
                    // Bounds are rounded to whole numbers too, so a MinRange of 1.6 clamps to 2.
                    if (editValue < Convert.ToInt32(minRange))
                        return Convert.ToInt32(minRange);
                    if (editValue > Convert.ToInt32(maxRange))
                        return Convert.ToInt32(maxRange);
                }
                // Integer mode stores an int and decimal mode a double, so readers of EditValue
                // see different boxed types.
                return editValue;
            }

            double editValueDouble = 0.0;
            if (data is string)
            {
                if (!Double.TryParse((string)(data), out editValueDouble))
                    return EditValue;
            }

            if (data != null )
                editValueDouble = Convert.ToDouble(data);

            if (HaveRangeValue)
            {
                if (editValueDouble < minRange)
                    return minRange;
                if (editValueDouble > maxRange)
                    return maxRange;
            }
            return editValueDouble;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keypad minus is blocked while MinRange is 0 or more, the default no-range state
            // included, so negatives cannot be typed with it.
            if(e.KeyCode==Keys.Subtract)
            {
                if (this.MinRange >= 0.0)
                {
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }
    }
}

using System;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Teldalia.Client.Shared.Controls
{
	public class TeldaliaSpinEdit : DevExpress.XtraEditors.SpinEdit
    {
		public TeldaliaSpinEdit()
		{
		}
		#region Своиства
		public bool HaveValueRange
		{
			get
			{
				// Both bounds zero is read as "no range set", so a 0..0 range is treated as
				// unrestricted.
				if (Properties.MinValue == 0 && Properties.MaxValue == 0)
				{
					return false;
				}
				return true;
			}
		}
		public bool IsPositiveValue
		{
			get
			{
				// A minus sign is blocked only when a range is set and its minimum is zero or
				// above.
				if (HaveValueRange && Properties.MinValue >= 0)
				{
					return true;
				}
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Installs the inner text box below, so that typed characters and text changes are checked
		/// against this editor's range.
		/// </summary>
		protected override TextBoxMaskBox CreateMaskBoxInstance()
		{
			return new CustomTextBoxMaskBox(this);
		}
	}
	public class CustomTextBoxMaskBox: DevExpress.XtraEditors.TextBoxMaskBox
    {
		public CustomTextBoxMaskBox(DevExpress.XtraEditors.TextEdit ownerEdit):base(ownerEdit)
		{
		}
		#region Свойства
		protected TeldaliaSpinEdit CustomOwnerEdit
		{
			get
			{
				if (OwnerEdit == null)
				{
					return null;
				}
				return OwnerEdit as TeldaliaSpinEdit;
			}
		}
		#endregion
		#region Реализация методов
		protected override void WndProc(ref Message msg)
		{
			if (CustomOwnerEdit != null)
			{
				TeldaliaSpinEdit spinEdit = CustomOwnerEdit;
				// WM_CHAR. Returning without calling base drops the typed character.
				if (msg.Msg == 0x102) // WM_CHAR
				{
					char c = Convert.ToChar(msg.WParam.ToInt32());
					switch (c)
					{
						case '-': // условие целевого ограничения по диапазону допустимых значений
							if (spinEdit.IsPositiveValue)
							{
								// Запрет на ввод '-' при положительном диапазоне значений
								return;
							}
							break;
						default:
							// условие целевого ограничения по максимальной длине числа
							if (MaskBoxSelectionLength <= 0 && c != '\b')
							{
								if (EditText.Length >= ((TextBoxBase)this).MaxLength)
								{
									// Запрет на ввод любого символа при полном контроле значений в диапазоне
									// в случае превышения диапазона значений при вводе с клавиатуры
									return;
								}
							}
							break;
					}
				}
			}
			base.WndProc(ref msg);
		}
		protected override void RaiseEditTextChanged()
		{
			if (CustomOwnerEdit != null)
			{
				// условие целевого ограничения по диапазону допустимых значений
				TeldaliaSpinEdit spinEdit = CustomOwnerEdit;
				if (spinEdit.HaveValueRange && EditValue is decimal)
				{
					// A typed value outside the range is clamped to the nearest bound before
					// text-change listeners are notified.
					if ((decimal)EditValue > spinEdit.Properties.MaxValue)
					{
						// Запрет на ввод числа превышающего максимальное значение
						EditValue = spinEdit.Properties.MaxValue;
					}
					else if ((decimal)EditValue < spinEdit.Properties.MinValue)
					{
						// Запрет на ввод числа меньше минимального значения
						EditValue = spinEdit.Properties.MinValue;
					}
				}
			}
			base.RaiseEditTextChanged();
		}
		#endregion
	}
}

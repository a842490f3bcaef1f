/*
 * Shows an address as four small octet editors separated by three read-only dot editors, all
 * created as children of one TextEdit whose own EditValue holds the joined address string. The
 * children are built in OnLoaded, resized on every paint, and wired so each keystroke in an octet
 * is filtered while navigation keys move focus between octets. Data flows both ways through the
 * same state: assigning EditValue validates the string and splits it into the octet boxes, while
 * any text change in a box rebuilds the joined string and writes it straight to the base value.
 * Data bindings update on property change, so a bound source sees each keystroke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// The outer editor takes no tab stop and only provides the frame; input, focus and key
    /// handling all live on the child editors.
    /// </summary>
    public class IPController: TextEdit
    {
        private System.ComponentModel.IContainer components;

        public IPController()
            : this(null)
        { 
        }

        /// <summary>
        /// Four octet editors in left-to-right order, empty until OnLoaded, so code that runs
        /// before loading finds no boxes and touches only the base value; the index in this list is
        /// the octet position every key handler works with.
        /// </summary>
        private List<TextEdit> addrEdits = new List<TextEdit>(); // 地址列表
        /// <summary>
        /// Three separator editors; dot i sits between octet i and octet i+1, which
        /// dotEdit_GotFocus relies on.
        /// </summary>
        private List<TextEdit> dotEdits = new List<TextEdit>(); // 小数点列表
        private char separateChar = '.'; // 分隔符
        private string ipString = ""; // 当前IP地址的字符窗

        /// <summary>
        /// Adding the control to a container lets that container dispose it; the parameterless
        /// constructor passes null and skips this.
        /// </summary>
        public IPController(System.ComponentModel.IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            InitializeComponent();
        }

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                string ipString="";
                if ( value != null )
                    ipString = value.ToString();
                if (IsValidIpAddress(ipString))
                {
                    base.EditValue = ipString;
                    // Before OnLoaded there are no boxes, and InitControls later seeds them from
                    // the base value stored here.
                    if (addrEdits.Count > 0)
                    {
                        string[] addrs = ipString.Split('.');
                        int i = 0;
                        foreach (TextEdit edit in addrEdits)
                        {
                            // Boxes past the last split part are emptied; each assignment raises
                            // addrEdit_TextChanged, which rewrites base.EditValue from the boxes,
                            // so after the loop the base value is the boxes joined with dots.
                            edit.Text = (i < addrs.Length) ? addrs[i++] : string.Empty;
                        }
                    }
                }
                else
                {
                    base.EditValue = "";
                    foreach (TextEdit edit in addrEdits)
                    {
                        edit.Text = string.Empty;
                    }
                }
            }
        }

        public bool HaveValidIPAddress
        {
            get
            {
                string data = ((string)(this.EditValue));
                // Empty means nothing entered; partial text such as "10..." written by the boxes
                // is rechecked here with the same parser the setter uses.
                if (String.IsNullOrEmpty(data))
                    return false;
                return IsValidIpAddress(data);
            }
        }

        protected List<TextEdit> AddrEdits
        {
            get
            {
                return this.addrEdits;
            }
        }

        protected List<TextEdit> DotEdits
        {
            get
            {
                return this.dotEdits;
            }
        }


        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Children are created only after the base control has loaded, so a value assigned
            // earlier is already in place to seed the boxes.
            InitControls();
        }

        /// <summary>
        /// 初始化controls
        /// </summary>
        private void InitControls()
        {
            TextEdit edit = null;
            int i = 0;

            // 添加分隔符
            for (i = 0; i < 3; i++)
            {
                edit = new TextEdit();
                edit.Parent = this;
                edit.Font = this.Font;
                // No border and no auto height let OnPaint size each child to the parent's client
                // area.
                edit.Properties.AutoHeight = false;
                edit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                edit.Text = Convert.ToString(separateChar);
                // Dots cannot take focus or a tab stop; if one still gets focus, its handler
                // passes focus on to the next octet.
                edit.Properties.AllowFocused = false;
                edit.BringToFront();
                edit.GotFocus += new System.EventHandler(dotEdit_GotFocus);
                edit.TabStop = false;
                edit.Anchor = AnchorStyles.None;
                dotEdits.Add(edit);
            }

            // Splits the value stored before loading, so an address assigned before the form shows
            // appears in the boxes.
            string[] addrs = (string.IsNullOrEmpty(((string)(this.EditValue)))) ? null : ((string)(this.EditValue)).Split('.');

            // 添加输入框
            for (i = 0; i < 4; i++)
            {
                edit = new TextEdit();
                edit.Parent = this;
                edit.Properties.AutoHeight = false;
                edit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                edit.Font = this.Font;
                edit.KeyDown += new System.Windows.Forms.KeyEventHandler(addrEdit_KeyDown);
                edit.TextChanged += new EventHandler(addrEdit_TextChanged);
                // EditValueChanging rejects text that is not a number from 0 to 255, KeyDown
                // handles navigation and auto-advance, and TabIndex 0 to 3 gives left-to-right tab
                // order.
                edit.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
                // Three digits is the octet width OnPressedNumericKey compares against to decide
                // when to clamp and advance.
                edit.Properties.MaxLength = 3;
                edit.TabIndex = i;
                if (addrs != null && i < addrs.Length)
                    edit.Text = addrs[i];
                edit.BringToFront();
                edit.Anchor = AnchorStyles.None;
                addrEdits.Add(edit);
            }
            // Keeps the outer editor out of the tab order even if a property change turns TabStop
            // back on.
            this.PropertiesChanged += new EventHandler(IPController_PropertiesChanged);
            this.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.TabStop = false;
        }

        /// <summary>
        /// 剪贴板复制IP地址
        /// </summary>
        private void PasteIPFromClipboard()
        {
            // Whole-address paste: text that fails to parse is ignored and the current value
            // stays, while a valid one goes through the EditValue setter and fills the boxes.
            string ipText = Clipboard.GetText().Trim();
            if (IsValidIpAddress(ipText))
            {
                this.EditValue = ipText;
            }
        }

        /// <summary>
        /// 更改IP字符串
        /// </summary>
        private void UpdateIPString()
        {
            ipString = GetIPAddressToString();
            // Writes the base value directly, past the validating setter, so partly filled
            // addresses such as "192.168.." are kept while the user types.
            base.EditValue = ipString;
        }

        /// <summary>
        /// 按Home键响应
        /// </summary>
        private bool OnPressedHomeKey()
        {
            if (addrEdits.Count <= 0)
                return false;
            addrEdits[0].Focus();
            addrEdits[0].Select(0, 0);
            return false;
        }

        /// <summary>
        /// 按End键响应
        /// </summary>
        private bool OnPressedEndKey()
        {
            if (addrEdits.Count <= 0)
                return false;
            addrEdits[addrEdits.Count - 1].Focus();
            addrEdits[addrEdits.Count - 1].Select(addrEdits[addrEdits.Count - 1].Text.Length, 0);
            return false;
        }


        /// <summary>
        /// 按向左方向键相应
        /// </summary>
        private bool OnPressedLeftKey(int index)
        {
            // The return value of each key helper becomes SuppressKeyPress, and false lets the
            // arrow still move the caret inside the box.
            if (addrEdits.Count <= 0)
                return false;
            // Jumps to the end of the previous octet only when the caret is already at the start
            // of this one and this is not the first box.
            if (index - 1 >= 0 && addrEdits[index].SelectionStart == 0)
            {
                addrEdits[index - 1].Focus();
                addrEdits[index - 1].Select(addrEdits[index - 1].Text.Length, 0);
            }
            return false;
        }

        /// <summary>
        /// 按向右键方向相应
        /// </summary>
        private bool OnPressedRightKey(int index)
        {
            if (addrEdits.Count <= 0)
                return false;
            // Mirror of the left case: at the end of a box, move to the start of the next; in the
            // last box nothing happens.
            if (index + 1 < addrEdits.Count && addrEdits[index].SelectionStart == addrEdits[index].Text.Length)
            {
                addrEdits[index + 1].Focus();
                addrEdits[index + 1].Select(0, 0);
            }
            return false;
        }

        /// <summary>
        /// 转移到下一个
        /// </summary>
        private bool OnPressedCedeFocusKey(int index)
        {
            if (addrEdits.Count <= 0)
                return false;
            // Advances only when the box has text and not all of it is selected, so a dot typed in
            // an empty octet leaves focus where it is; the next box's text is selected so typing
            // replaces it.
            if (index + 1 < addrEdits.Count && addrEdits[index].Text.Length > addrEdits[index].SelectionLength)
            {
                addrEdits[index].Select(addrEdits[index].Text.Length, 0);
                addrEdits[index + 1].Focus();
                addrEdits[index + 1].Select(0, addrEdits[index + 1].Text.Length);
            }

            // Always true, so the dot or space itself never enters an octet.
            return true;
        }

        private bool OnPressedBackKey(int index)
        {
            if (addrEdits.Count <= 0)
                return false;
            // Backspace in an empty box moves to the previous one and selects its whole text, so
            // the next Backspace clears that octet.
            if (index - 1 >= 0 && addrEdits[index].Text.Length == 0)
            {
                addrEdits[index - 1].Focus();
                addrEdits[index - 1].Select(0, addrEdits[index - 1].Text.Length);
            }
            return false;
        }

        /// <summary>
        /// 按数字键
        /// </summary>
        private bool OnPressedNumericKey(int index, int number)
        {
            if (addrEdits.Count <= 0)
                return false;

            bool overRange = false;

            // Text before this key is applied, since KeyDown fires before the character is
            // inserted; the checks below predict the result from it.
            string addr = (string)addrEdits[index].Text.Clone();

            // With two digits present and at most one selected, this digit completes the octet;
            // "26" plus 7 gives 267, above 255, so the box becomes "255" and the digit is
            // suppressed.
            if (addr.Length + 1 == addrEdits[index].Properties.MaxLength && addrEdits[index].SelectedText.Length <= 1)
            {
                string newaddr = addr + number.ToString();
                if (System.Convert.ToInt32(newaddr) > 255)
                {
                    addrEdits[index].Text = "255";
                    overRange = true;
                }
                addrEdits[index].Select(addrEdits[index].Text.Length, 0);
            }
            // Auto-advance: when this key fills or overflows a box that is not the last and
            // nothing is selected, focus moves to the next box with its text selected.
            if (index + 1 < addrEdits.Count
                && (addr.Length + 1) >= addrEdits[index].Properties.MaxLength
                && addrEdits[index].SelectedText.Length == 0)
            {
                // The box already held three digits, so the digit is carried into the next box if
                // it has room; "192" then 1 appends "1" to the next octet.
                if (addr.Length + 1 > addrEdits[index].Properties.MaxLength)
                {
                    if (addrEdits[index + 1].Text.Length < addrEdits[index + 1].Properties.MaxLength)
                        addrEdits[index + 1].Text = addrEdits[index+1].Text + number.ToString();
                }
                addrEdits[index + 1].Focus();
                addrEdits[index + 1].Select(0, addrEdits[index + 1].Text.Length);
            }
            // True only after clamping to 255, which keeps the typed digit out of the box.
            return overRange;
        }

        /// <summary>
        /// 按Tab键
        /// </summary>
        private bool OnPressedTabKey(int index)
        {
            if (addrEdits.Count <= 0)
                return false;

            if (index + 1 < addrEdits.Count)
            {
                addrEdits[index + 1].Focus();
                addrEdits[index + 1].Select(0, addrEdits[index + 1].Text.Length);
            }
            return true;
        }

        /// <summary>
        /// 检查是否有效的IP地址
        /// </summary>
        /// <param name="ipText"></param>
        /// <returns></returns>
        private bool IsValidIpAddress(string ipText)
        {
            IPAddress ip = null;
            // Uses the framework parser, so a null or empty string gives false.
            return IPAddress.TryParse(ipText, out ip);
        }

        /// <summary>
        /// 检查输入的IP地址分段数据
        /// </summary>
        private bool CheckData(string data)
        {
            int addr = 0;
            try
            {
                // An empty segment counts as 0 and passes, which lets the user clear an octet;
                // non-numeric text makes Convert throw and is rejected.
                if (data.Length > 0)
                    addr = Convert.ToInt32(data);
                if (addr < 0 || addr > 255)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 绘图操作
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                // Layout is recomputed on every paint from the current client size and font, so
                // resizing or a font change needs no separate step.
                int clientWidth = this.ViewInfo.ClientRect.Width;
                int clientHeight = this.ViewInfo.ClientRect.Height;

                // 设置分隔符控件宽度
                int dot_width = (int)e.Graphics.MeasureString(Convert.ToString(separateChar), this.Font).Width;

                // 设置地址控件宽度
                int addr_width = (clientWidth - dot_width * 3 - 2) / 4;

                // Width left after three dots and a 2-pixel margin is shared by four boxes: for a
                // client width of 200 and a dot width of 6, each box is (200 - 18 - 2) / 4 = 45
                // pixels.
                int index = 0;
                foreach (TextEdit edit in dotEdits)
                {
                    edit.Top = 1;
                    // Dot i starts right after box i: with the numbers above, dot 0 is at 46 and
                    // box 1 at 52, all shifted right by the error icon width.
                    edit.Left = index * dot_width + (index + 1) * addr_width + 1 + this.ViewInfo.ErrorIconBounds.Width;
                    edit.Width = dot_width;
                    edit.Height = clientHeight;
                    // Pinning minimum and maximum width to the computed value stops the child
                    // editors from sizing themselves.
                    edit.MaximumSize = new Size(dot_width, 0);
                    edit.MinimumSize = new Size(dot_width, 0);
                    index++;
                }

                index = 0;
                foreach (TextEdit edit in addrEdits)
                {
                    edit.Top = 1;
                    edit.Left = (addr_width + dot_width) * index + 1 + this.ViewInfo.ErrorIconBounds.Width;
                    edit.Width = addr_width;
                    edit.Height = clientHeight;
                    edit.MaximumSize = new Size(addr_width, 0);
                    edit.MinimumSize = new Size(addr_width, 0);
                    index++;
                }
            }
            catch (Exception ex)
            {
                 // Layout errors are logged instead of thrown, so painting the frame goes on.
                 LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// 改变字号
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Before InitControls both lists are empty and only the base font changes; children
            // created later take this.Font when built.
            foreach (TextEdit edit in dotEdits)
            {
                edit.Font = this.Font;
            }
            foreach (TextEdit edit in addrEdits)
            {
                edit.Font = this.Font;
            }
        }

        /// <summary>
        /// 获取IP字符串
        /// </summary>
        protected string GetIPAddressToString()
        {
            string ipString = string.Empty;
            foreach (TextEdit address in addrEdits)
            {
                // A separator goes before every box but the first even when a box is empty,
                // keeping three dots, so boxes "10", "", "", "1" give "10...1".
                if (addrEdits.IndexOf(address) > 0)
                    ipString = ipString + this.separateChar;
                if (address.Text.Length > 0)
                    ipString = ipString + address.Text;
            }
            // With every box empty the string is just "..." and comes back as empty.
            return ipString.Trim(this.separateChar).Length == 0 ? string.Empty : ipString;
        }

        /// <summary>
        /// 比较编辑改变事件
        /// </summary>
        private void textEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!CheckData(e.NewValue.ToString()))
            {
                // Restoring OldValue cancels the change, so the box keeps its previous text when
                // the new text is not a number from 0 to 255.
                e.NewValue = e.OldValue;
            }
        }

        /// <summary>
        /// 绘图文本
        /// </summary>
        private void OnTextPaint(object sender, PaintEventArgs e)
        {
        }


        /// <summary>
        /// 分割符控件获取焦点响应
        /// </summary>
        private void dotEdit_GotFocus(object sender, EventArgs e)
        {
            // Requires an exact TextEdit, matching the dots created in InitControls.
            if (sender.GetType()!=typeof(TextEdit))
                return;

            TextEdit bindEdit = (TextEdit)sender;

            int index = dotEdits.IndexOf(bindEdit);
            if (index < 0) 
                return;

            // Dot i lies between box i and box i+1, so the caret is parked at the end of the left
            // octet and focus moves to the one right of the dot.
            if (index + 1 <= dotEdits.Count)
            {
                addrEdits[index].Select(addrEdits[index].Text.Length, 0);
                addrEdits[index + 1].Focus();
            }
        }

        /// <summary>
        /// 文字改变
        /// </summary>
        private void addrEdit_TextChanged(object sender, EventArgs e)
        {
            if (sender.GetType() != typeof(TextEdit))
                return;

            TextEdit edit = (TextEdit)sender;
            int index = addrEdits.IndexOf(edit);

            if (index < 0)
                return;

            // Rebuilds the joined value on every octet change, including changes made by the
            // EditValue setter.
            UpdateIPString();
        }

        /// <summary>
        /// 属性改变
        /// </summary>
        private void IPController_PropertiesChanged(object sender, EventArgs e)
        {
            if (this.TabStop)
            {
                this.TabStop = false;
            }
        }

        /// <summary>
        /// 键盘按下响应事件
        /// </summary>
        private void addrEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender.GetType() != typeof(TextEdit))
                return;

            TextEdit edit = (TextEdit)sender;
            int index = addrEdits.IndexOf(edit);

            if (index < 0)
                return;

            // Keys not listed fall to the default and are suppressed, so only digits, navigation
            // and the listed editing keys reach a box.
            switch (e.KeyCode)
            {
                case Keys.Left:
                     // 如果是当前控言的开始字符就后退
                    e.SuppressKeyPress = OnPressedLeftKey(index);
                    break;
                case Keys.Right:
                    // 如果是当前控言的结束字符就前进
                    e.SuppressKeyPress = OnPressedRightKey(index);
                    break;
                case Keys.OemPeriod:
                case Keys.Decimal:
                case Keys.Space:
                    // 跳到下一个域
                    e.SuppressKeyPress = OnPressedCedeFocusKey(index);
                    break;
                case Keys.Back:
                     // 如果是当前控言的开始字符就退格
                    e.SuppressKeyPress = OnPressedBackKey(index);
                    break;
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                    // 下面实现按规则跳到下一个
                    e.SuppressKeyPress = OnPressedNumericKey(index, e.KeyCode - Keys.NumPad0);
                    break;
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    e.SuppressKeyPress = OnPressedNumericKey(index, e.KeyCode - Keys.D0);
                    break;
                // Tab, Delete, Home and End are left to the box's own handling.
                case Keys.Tab:
                    // Tab 放过
                    break;
                case Keys.Delete:
                    break;
                case Keys.Home:
                    break;
                case Keys.End:
                    break;
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    // Up, Down and page keys are swallowed so the box does not react to them.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.V:
                    if ( e.Control )
                        this.PasteIPFromClipboard();
                    break;
                case Keys.C:
                    // Ctrl+C copies the full joined address whenever one is set.
                    if (e.Control && !string.IsNullOrEmpty(Convert.ToString(this.EditValue)))
                        Clipboard.SetText(this.EditValue.ToString());
                    break;
                default:
                    // 不响应键盘操作
                    e.SuppressKeyPress = true;
                    break;
            }
        }


        //-------------------------------------------------------------------------------------------
        // 重载了操作
        //-------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}

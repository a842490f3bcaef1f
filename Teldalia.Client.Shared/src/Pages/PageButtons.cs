using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// Which button of a PageButtons row was clicked.
    /// </summary>
    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(PageButton clickedButtonType, TeldaliaButton button)
        {
            ClickedButtonType = clickedButtonType;
            Button = button;
        }

        public PageButton ClickedButtonType { get; private set; }
        public TeldaliaButton Button { get; private set; }
    }

    /// <summary>
    /// The row of dialog buttons at the foot of a page: one button for each PageButton bit of
    /// PageButtonsType, in the enum's order, aligned by ButtonsAlignment, with a line above them
    /// when ShowHorzBar is set. With UseKeyStroke, Enter clicks OK (or Yes) and Escape clicks
    /// Cancel (or No) on the parent form.
    /// </summary>
    public class PageButtons : XtraUserControl
    {
        const int ButtonWidth = 80, ButtonHeight = 25, Gap = 6;
        PageButtonsType pageButtonsType = PageButtonsType.OKCancel;
        HorzAlignment buttonsAlignment = HorzAlignment.Default;
        bool showHorzBar, autoSizeToText = true;

        public event ButtonEventHandler ButtonClick;

        public PageButtons()
        {
            Height = ButtonHeight + 2 * Gap;
            CreateButtons();
        }

        public PageButtonsType PageButtonsType { get { return pageButtonsType; } set { pageButtonsType = value; CreateButtons(); } }
        public HorzAlignment ButtonsAlignment { get { return buttonsAlignment; } set { buttonsAlignment = value; PlaceButtons(); } }
        public bool ShowHorzBar { get { return showHorzBar; } set { showHorzBar = value; Invalidate(); } }
        public bool AutoSizeToText { get { return autoSizeToText; } set { autoSizeToText = value; PlaceButtons(); } }
        public bool UseKeyStroke { get; set; }

        public void EnableButton(PageButton button, bool enable)
        {
            TeldaliaButton b = GetButton(button);
            if (b != null) b.Enabled = enable;
        }

        public TeldaliaButton GetButton(PageButton button)
        {
            foreach (Control c in Controls)
                if (c is TeldaliaButton && (PageButton)c.Tag == button) return (TeldaliaButton)c;
            return null;
        }

        void CreateButtons()
        {
            Controls.Clear();
            foreach (PageButton button in Enum.GetValues(typeof(PageButton)))
            {
                if (((int)pageButtonsType & (int)button) == 0) continue;
                TeldaliaButton b = new TeldaliaButton();
                b.AutoSizeToImage = false;
                b.Text = button.ToString();
                b.Tag = button;
                b.Size = new Size(ButtonWidth, ButtonHeight);
                b.Click += Button_Click;
                Controls.Add(b);
            }
            PlaceButtons();
        }

        void PlaceButtons()
        {
            int total = 0;
            foreach (Control c in Controls)
            {
                if (autoSizeToText) c.Width = Math.Max(ButtonWidth, TextRenderer.MeasureText(c.Text, Font).Width + 2 * Gap);
                total += c.Width + Gap;
            }
            int x = buttonsAlignment == HorzAlignment.Near ? Gap
                : buttonsAlignment == HorzAlignment.Center ? (Width - total) / 2
                : Width - total;
            foreach (Control c in Controls)
            {
                c.Location = new Point(x, Height - ButtonHeight - Gap);
                x += c.Width + Gap;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceButtons();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showHorzBar) ControlPaint.DrawBorder3D(e.Graphics, 0, 1, Width, 2, Border3DStyle.Etched, Border3DSide.Top);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (UseKeyStroke && (keyData == Keys.Enter || keyData == Keys.Escape))
            {
                TeldaliaButton b = keyData == Keys.Enter ? (GetButton(PageButton.OK) ?? GetButton(PageButton.Yes))
                    : (GetButton(PageButton.Cancel) ?? GetButton(PageButton.No));
                if (b != null && b.Enabled) { b.PerformClick(); return true; }
            }
            return base.ProcessDialogKey(keyData);
        }

        void Button_Click(object sender, EventArgs e)
        {
            TeldaliaButton b = (TeldaliaButton)sender;
            if (ButtonClick != null) ButtonClick(this, new ButtonEventArgs((PageButton)b.Tag, b));
        }
    }
}

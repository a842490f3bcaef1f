using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    /// <summary>
    /// A row (or RowCount rows) of VisibleButtonCount numbered image buttons showing the values
    /// from VisibleMinimumValue on, within MinimumValue..MaximumValue; MovePreviousGroup and
    /// MoveNextGroup page through the values. Check buttons keep a set of checked numbers, Radio
    /// buttons one. BeforeDrawButton may give a button its images and text, BeforeShowToolTip its
    /// tooltip.
    /// </summary>
    public class ImageButtonSlider : UserControl
    {
        private readonly List<int> checkedItems = new List<int>();
        private readonly ToolTip toolTip = new ToolTip();
        private int visibleButtonCount = 1;
        private int buttonImageWidth = 16;
        private int buttonImageHeight = 16;
        private int rowCount = 1;
        private int minimumValue;
        private int maximumValue = 10;
        private int visibleMinimumValue;
        private int overButton = -1;
        private int pressedButton = -1;
        private int toolTipButton = -1;
        private Padding buttonMargin = new Padding(0);
        private ButtonType buttonType = ButtonType.Button;
        private Image buttonImage, buttonImageOver, buttonImageClick, buttonImageDisabled;

        public event DrawButtonEventHandler BeforeDrawButton;
        public event ButtonClickEventHandler ButtonClick;
        public event ShowToolTipEventHandler BeforeShowToolTip;
        public event EventHandler CheckedItemChanged;

        public ImageButtonSlider()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int VisibleButtonCount { get { return visibleButtonCount; } set { visibleButtonCount = Math.Max(1, value); Relayout(); } }
        public int ButtonImageWidth { get { return buttonImageWidth; } set { buttonImageWidth = value; Relayout(); } }
        public int ButtonImageHeight { get { return buttonImageHeight; } set { buttonImageHeight = value; Relayout(); } }
        public int RowCount { get { return rowCount; } set { rowCount = Math.Max(1, value); Relayout(); } }
        public int MinimumValue { get { return minimumValue; } set { minimumValue = value; if (visibleMinimumValue < value) visibleMinimumValue = value; Invalidate(); } }
        public int MaximumValue { get { return maximumValue; } set { maximumValue = value; Invalidate(); } }
        public int VisibleMinimumValue { get { return visibleMinimumValue; } set { visibleMinimumValue = Math.Max(minimumValue, value); Invalidate(); } }
        public ButtonType ButtonType { get { return buttonType; } set { buttonType = value; Invalidate(); } }
        public Padding ButtonMargin { get { return buttonMargin; } set { buttonMargin = value; Relayout(); } }
        public Image ButtonImage { get { return buttonImage; } set { buttonImage = value; Invalidate(); } }
        public Image ButtonImage_Over { get { return buttonImageOver; } set { buttonImageOver = value; Invalidate(); } }
        public Image ButtonImage_Click { get { return buttonImageClick; } set { buttonImageClick = value; Invalidate(); } }
        public Image ButtonImage_Disabled { get { return buttonImageDisabled; } set { buttonImageDisabled = value; Invalidate(); } }

        public bool CanMovePrevious { get { return visibleMinimumValue > minimumValue; } }
        public bool CanMoveNext { get { return visibleMinimumValue + visibleButtonCount <= maximumValue; } }

        public void MovePreviousGroup()
        {
            if (!CanMovePrevious) return;
            visibleMinimumValue = Math.Max(minimumValue, visibleMinimumValue - visibleButtonCount);
            Invalidate();
        }

        public void MoveNextGroup()
        {
            if (!CanMoveNext) return;
            visibleMinimumValue += visibleButtonCount;
            Invalidate();
        }

        public void SetChecks(List<int> checkNumbers)
        {
            checkedItems.Clear();
            if (checkNumbers != null) checkedItems.AddRange(checkNumbers);
            Invalidate();
            OnCheckedItemChanged();
        }

        public void SetCheck(int number, bool check)
        {
            if (check == checkedItems.Contains(number)) return;
            if (check)
            {
                if (buttonType == ButtonType.Radio) checkedItems.Clear();
                checkedItems.Add(number);
            }
            else
                checkedItems.Remove(number);
            Invalidate();
            OnCheckedItemChanged();
        }

        public List<int> GetCheckedItems()
        {
            return new List<int>(checkedItems);
        }

        public void ResetChecks()
        {
            if (checkedItems.Count == 0) return;
            checkedItems.Clear();
            Invalidate();
            OnCheckedItemChanged();
        }

        private void OnCheckedItemChanged()
        {
            if (CheckedItemChanged != null) CheckedItemChanged(this, EventArgs.Empty);
        }

        private int Columns { get { return (visibleButtonCount + rowCount - 1) / rowCount; } }
        private Size Cell { get { return new Size(buttonImageWidth + buttonMargin.Horizontal, buttonImageHeight + buttonMargin.Vertical); } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Columns * Cell.Width + Padding.Horizontal, rowCount * Cell.Height + Padding.Vertical);
        }

        private void Relayout()
        {
            if (AutoSize) Size = GetPreferredSize(Size.Empty);
            Invalidate();
        }

        private Rectangle ButtonBounds(int index)
        {
            Size cell = Cell;
            int column = index % Columns, row = index / Columns;
            return new Rectangle(Padding.Left + column * cell.Width + buttonMargin.Left, Padding.Top + row * cell.Height + buttonMargin.Top, buttonImageWidth, buttonImageHeight);
        }

        /// <summary>The number of the button at a point; -1 where none is.</summary>
        private int ButtonAt(Point point)
        {
            for (int i = 0; i < visibleButtonCount; i++)
            {
                int number = visibleMinimumValue + i;
                if (number > maximumValue) break;
                if (ButtonBounds(i).Contains(point)) return number;
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < visibleButtonCount; i++)
            {
                int number = visibleMinimumValue + i;
                if (number > maximumValue) break;
                DrawButtonEventArgs draw = new DrawButtonEventArgs(number, buttonImage, buttonImageOver, buttonImageClick, buttonImageDisabled);
                if (BeforeDrawButton != null) BeforeDrawButton(this, draw);
                ButtonState state = !Enabled ? ButtonState.Disabled
                    : number == pressedButton || checkedItems.Contains(number) ? ButtonState.Clicked
                    : number == overButton ? ButtonState.Over : ButtonState.None;
                Rectangle bounds = ButtonBounds(i);
                Image image = draw.GetButtonImage(state);
                if (image != null)
                    e.Graphics.DrawImage(image, bounds);
                else
                    ControlPaint.DrawButton(e.Graphics, bounds, state == ButtonState.Clicked ? System.Windows.Forms.ButtonState.Pushed : System.Windows.Forms.ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, draw.ButtonText, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int number = ButtonAt(e.Location);
            if (number != overButton)
            {
                overButton = number;
                Invalidate();
            }
            if (number != toolTipButton)
            {
                toolTipButton = number;
                string text = null;
                if (number >= 0)
                {
                    ShowToolTipEventArgs args = new ShowToolTipEventArgs(number, number.ToString());
                    if (BeforeShowToolTip != null) BeforeShowToolTip(this, args);
                    text = args.ToolTipText;
                }
                toolTip.SetToolTip(this, text);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            overButton = pressedButton = toolTipButton = -1;
            toolTip.SetToolTip(this, null);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressedButton = ButtonAt(e.Location);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int number = ButtonAt(e.Location);
            bool clicked = number >= 0 && number == pressedButton;
            pressedButton = -1;
            Invalidate();
            if (!clicked) return;
            switch (buttonType)
            {
                case ButtonType.Check:
                    SetCheck(number, !checkedItems.Contains(number));
                    break;
                case ButtonType.Radio:
                    SetCheck(number, true);
                    break;
            }
            if (ButtonClick != null) ButtonClick(this, new ButtonClickEventArgs(number, checkedItems.Contains(number)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

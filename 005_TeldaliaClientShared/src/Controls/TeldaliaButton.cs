namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Custom leaves the text placement to the button itself.
    /// </summary>
    public enum TeldaliaButtonTextStyle
    {
        None,
        Left,
        Center,
        Right,
        Top,
        Bottom,
        Custom
    }

    public enum TeldaliaButtonTypeEnum
    {
        Button,
        Check,
        DropDown,
    }
}

namespace Teldalia.Client.Shared.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Image button: draws ButtonImage, or the over, click and disabled images for those states,
    /// with its text placed by TextStyle. A Check button keeps its Checked state and shows the
    /// click image while checked; ButtonImage_Region is held as given.
    /// </summary>
    public class TeldaliaButton : Button
    {
        Image buttonImage, imageOver, imageClick, imageDisabled, imageRegion;
        bool over, pressed, isChecked, autoSizeToImage = true;
        TeldaliaButtonTextStyle textStyle = TeldaliaButtonTextStyle.Center;

        public event EventHandler CheckedChanged;

        public TeldaliaButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
        }

        public TeldaliaButtonTypeEnum ButtonType { get; set; }

        public Image ButtonImage { get { return buttonImage; } set { buttonImage = value; FitToImage(); Invalidate(); } }
        public Image ButtonImage_Over { get { return imageOver; } set { imageOver = value; Invalidate(); } }
        public Image ButtonImage_Click { get { return imageClick; } set { imageClick = value; Invalidate(); } }
        public Image ButtonImage_Disabled { get { return imageDisabled; } set { imageDisabled = value; Invalidate(); } }

        public Image ButtonImage_Region { get { return imageRegion; } set { imageRegion = value; } }

        public bool AutoSizeToImage { get { return autoSizeToImage; } set { autoSizeToImage = value; FitToImage(); } }
        public TeldaliaButtonTextStyle TextStyle { get { return textStyle; } set { textStyle = value; Invalidate(); } }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        void FitToImage()
        {
            if (autoSizeToImage && buttonImage != null) Size = buttonImage.Size;
        }

        protected override void OnClick(EventArgs e)
        {
            if (ButtonType == TeldaliaButtonTypeEnum.Check) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { over = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { over = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        Image CurrentImage()
        {
            if (!Enabled) return imageDisabled ?? buttonImage;
            if ((pressed || isChecked) && imageClick != null) return imageClick;
            if (over && imageOver != null) return imageOver;
            return buttonImage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = CurrentImage();
            if (image == null) { base.OnPaint(e); return; }
            e.Graphics.DrawImage(image, ClientRectangle);
            if (textStyle == TeldaliaButtonTextStyle.None || string.IsNullOrEmpty(Text)) return;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            switch (textStyle)
            {
                case TeldaliaButtonTextStyle.Left: flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                case TeldaliaButtonTextStyle.Right: flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case TeldaliaButtonTextStyle.Top: flags = TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case TeldaliaButtonTextStyle.Bottom: flags = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }
}

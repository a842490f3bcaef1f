/*
 * Draws an image button that swaps images for disabled, pressed, checked and hover states and can
 * place its text in several ways. The mouse overrides set the over and pressed flags and repaint;
 * OnPaint asks CurrentImage for the image, stretches it over the client area, then draws the text.
 * Checked is the only path that changes the check state, and clicks, group siblings and callers
 * all go through it.
 */
namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Custom leaves the text placement to the button itself.
    /// </summary>
    public enum TeldaliaButtonTextStyle
    {
        /// <summary>
        /// None makes OnPaint skip the text entirely; OnlyText and FontSize15 have no case of their
        /// own, so they draw centred like Center.
        /// </summary>
        None,
        Left,
        Center,
        Right,
        Top,
        Bottom,
        Custom,
        OnlyText,
        FontSize15
    }

    public enum TeldaliaButtonTypeEnum
    {
        /// <summary>
        /// Button is zero, so it is the ButtonType of a new button; only Check toggles on click.
        /// </summary>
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
    using Teldalia.Client.Shared.EventHandlers;

    /// <summary>
    /// Image button: draws ButtonImage, or the over, click and disabled images for those states,
    /// with its text placed by TextStyle. A Check button keeps its Checked state and shows the
    /// click image while checked; ButtonImage_Region is held as given. Check buttons of one
    /// GroupIndex above zero act as radio buttons; BeforeCheckedChanged may cancel a change. A
    /// DropDown button drops its DropDownControl down. The text takes the font and colour of
    /// Appearance where its options say so; a Custom TextStyle draws it at TextPosition.
    /// </summary>
    public class TeldaliaButton : DevExpress.XtraEditors.DropDownButton
    {
        Image buttonImage, imageOver, imageClick, imageDisabled, imageRegion;
        /// <summary>
        /// over and pressed exist only to pick the image in CurrentImage; autoSizeToImage starts
        /// true, so setting ButtonImage resizes the button to the image.
        /// </summary>
        bool over, pressed, isChecked, autoSizeToImage = true;
        TeldaliaButtonTextStyle textStyle = TeldaliaButtonTextStyle.Center;

        public event EventHandler CheckedChanged;
        public event BeforeEventHandler BeforeCheckedChanged;

        public TeldaliaButton()
        {
            // SupportsTransparentBackColor must be set before the next line, because WinForms
            // rejects a transparent BackColor without it; UserPaint and AllPaintingInWmPaint let
            // OnPaint draw the whole button.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
        }

        public TeldaliaButtonTypeEnum ButtonType { get; set; }

        public Image ButtonImage { get { return buttonImage; } set { buttonImage = value; FitToImage(); Invalidate(); } }
        public Image ButtonImage_Over { get { return imageOver; } set { imageOver = value; Invalidate(); } }
        public Image ButtonImage_Click { get { return imageClick; } set { imageClick = value; Invalidate(); } }
        public Image ButtonImage_Disabled { get { return imageDisabled; } set { imageDisabled = value; Invalidate(); } }

        public Image ButtonImage_Region { get { return imageRegion; } set { imageRegion = value; } }

        /// <summary>
        /// Turning this on resizes at once; turning it off keeps the current size.
        /// </summary>
        public bool AutoSizeToImage { get { return autoSizeToImage; } set { autoSizeToImage = value; FitToImage(); } }
        public TeldaliaButtonTextStyle TextStyle { get { return textStyle; } set { textStyle = value; Invalidate(); } }
        public Point TextPosition { get; set; }
        public int GroupIndex { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // The early return keeps a repeated value from raising events, and stops a sibling
                // being unchecked from looping back into the group pass.
                if (isChecked == value) return;
                if (BeforeCheckedChanged != null)
                {
                    BeforeEventArgs before = new BeforeEventArgs();
                    BeforeCheckedChanged(this, before);
                    if (before.IsCancel) return;
                }
                // The state is stored before the group pass, so siblings are unchecked first. With
                // A and B in group 2 and A checked, checking B raises A's CheckedChanged, then
                // B's.
                isChecked = value;
                // Only checking acts on the group, only buttons in the same Parent count, and a
                // GroupIndex of zero or less leaves the button independent.
                if (isChecked && GroupIndex > 0 && Parent != null)
                    foreach (Control control in Parent.Controls)
                    {
                        TeldaliaButton other = control as TeldaliaButton;
                        if (other != null && other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                    }
                Invalidate();
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        void FitToImage()
        {
            if (autoSizeToImage && buttonImage != null) Size = buttonImage.Size;
        }

        /// <summary>
        /// The toggle runs before base.OnClick, so Click handlers already see the new Checked
        /// value.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // A checked button of a group stays down until another of the group is checked.
            if (ButtonType == TeldaliaButtonTypeEnum.Check && !(isChecked && GroupIndex > 0)) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { over = true; Invalidate(); base.OnMouseEnter(e); }
        /// <summary>
        /// pressed is cleared on leave too, so dragging out of the button drops the click image.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) { over = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        /// <summary>
        /// Disabled wins over every other state, then pressed or checked, then hover; a missing
        /// state image falls back to ButtonImage.
        /// </summary>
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
            // With no image at all, the DevExpress button paints itself normally.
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
            Font font = Appearance.Options.UseFont ? Appearance.Font : Font;
            Color color = Enabled ? (Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor) : SystemColors.GrayText;
            // Custom draws the text with its top-left corner at TextPosition, in client
            // coordinates, and ignores the alignment flags.
            if (textStyle == TeldaliaButtonTextStyle.Custom)
                TextRenderer.DrawText(e.Graphics, Text, font, TextPosition, color);
            else
                TextRenderer.DrawText(e.Graphics, Text, font, ClientRectangle, color, flags);
        }
    }
}

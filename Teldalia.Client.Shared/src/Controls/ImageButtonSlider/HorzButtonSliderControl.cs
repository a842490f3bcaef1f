/*
 * Wraps an image-button slider between a previous and a next arrow button, which sit in a
 * three-column table built by the designer code. Most properties pass straight through to the
 * inner slider. The setters that can change the range, the window size, the first visible value or
 * the auto-hide flag also call UpdateNavigatorControls, so the arrows follow CanMovePrevious and
 * CanMoveNext. The slider's four events are raised again with this control as the sender. An arrow
 * click pages the slider by one group and then refreshes both arrows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    public partial class HorzButtonSliderControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event DrawButtonEventHandler BeforeDrawButton;

        /// <summary>
        /// Passes on the args instance the inner slider raised without copying it, so subscribers
        /// get the same object the slider created. With no subscribers nothing happens.
        /// </summary>
        private void OnBeforeDrawButton(DrawButtonEventArgs e)
        {
            if (BeforeDrawButton == null)
                return;

            BeforeDrawButton(this, e);
        }

        public event ButtonClickEventHandler ButtonClick;

        private void OnButtonClick(ButtonClickEventArgs e)
        {
            if (ButtonClick == null)
                return;

            ButtonClick(this, e);
        }

        public event ShowToolTipEventHandler BeforeShowToolTip;

        private void OnBeforeShowToolTip(ShowToolTipEventArgs e)
        {
            if (BeforeShowToolTip == null)
                return;

            BeforeShowToolTip(this, e);
        }

        /// <summary>
        /// Raised with EventArgs.Empty, so whatever args the inner slider supplied are not passed
        /// on to subscribers.
        /// </summary>
        public event EventHandler CheckedItemChanged;

        private void OnCheckedItemChanged()
        {
            if (CheckedItemChanged == null)
                return;

            CheckedItemChanged(this, EventArgs.Empty);
        }

        public HorzButtonSliderControl()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// DefaultValue only affects designer serialization and Reset; it does not set the value.
        /// The designer code assigns 7 directly to the inner slider, which skips this setter and
        /// its arrow refresh.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public int VisibleButtonCount
        {
            get { return imageButtonSlider1.VisibleButtonCount; }
            set
            {
                // Returns early when the value is unchanged, so both the assignment and the arrow
                // refresh are skipped.
                if (imageButtonSlider1.VisibleButtonCount == value)
                    return;

                imageButtonSlider1.VisibleButtonCount = value;
                UpdateNavigatorControls();
            }
        }

        /// <summary>
        /// Unlike the range setters, this one and the height and row-count setters do not refresh
        /// the arrows.
        /// </summary>
        [System.ComponentModel.DefaultValue(16)]
        public int ButtonImageWidth
        {
            get { return imageButtonSlider1.ButtonImageWidth; }
            set { imageButtonSlider1.ButtonImageWidth = value; }
        }

        [System.ComponentModel.DefaultValue(16)]
        public int ButtonImageHeight
        {
            get { return imageButtonSlider1.ButtonImageHeight; }
            set { imageButtonSlider1.ButtonImageHeight = value; }
        }

        [System.ComponentModel.DefaultValue(1)]
        public int RowCount
        {
            get { return imageButtonSlider1.RowCount; }
            set { imageButtonSlider1.RowCount = value; }
        }

        [System.ComponentModel.DefaultValue(10)]
        public int MaximumValue
        {
            get { return imageButtonSlider1.MaximumValue; }
            set
            {
                if (imageButtonSlider1.MaximumValue == value)
                    return;

                imageButtonSlider1.MaximumValue = value;
                UpdateNavigatorControls();
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        public int MinimumValue
        {
            get { return imageButtonSlider1.MinimumValue; }
            set
            {
                if (imageButtonSlider1.MinimumValue == value)
                    return;

                imageButtonSlider1.MinimumValue = value;
                UpdateNavigatorControls();
            }
        }

        [System.ComponentModel.DefaultValue(typeof(ButtonType), "Button")]
        public ButtonType ButtonType
        {
            get { return imageButtonSlider1.ButtonType; }
            set { imageButtonSlider1.ButtonType = value; }
        }

        public System.Windows.Forms.Padding ButtonMargin
        {
            get { return imageButtonSlider1.ButtonMargin; }
            set { imageButtonSlider1.ButtonMargin = value; }
        }

        /// <summary>
        /// Only read inside UpdateNavigatorControls. It decides whether an arrow that cannot page
        /// is hidden or only disabled.
        /// </summary>
        bool autoHideNavigatorButton = false;
        
        [System.ComponentModel.DefaultValue(false)]
        public bool AutoHideNavigatorButton
        {
            get { return autoHideNavigatorButton; }
            set 
            {
                if (autoHideNavigatorButton == value)
                    return;

                autoHideNavigatorButton = value;
                UpdateNavigatorControls();
            }
        }

        [System.ComponentModel.Description("Gets or sets normal button image")]
        public System.Drawing.Image ButtonImage
        {
            get { return imageButtonSlider1.ButtonImage; }
            set { imageButtonSlider1.ButtonImage = value; }
        }

        [System.ComponentModel.Description("Gets or sets button image of when mouse over on button")]
        public System.Drawing.Image ButtonImage_Over
        {
            get { return imageButtonSlider1.ButtonImage_Over; }
            set { imageButtonSlider1.ButtonImage_Over = value; }
        }

        [System.ComponentModel.Description("Gets or sets button image of when mouse clicked on button")]
        public System.Drawing.Image ButtonImage_Click
        {
            get { return imageButtonSlider1.ButtonImage_Click; }
            set { imageButtonSlider1.ButtonImage_Click = value; }
        }

        [System.ComponentModel.Description("Gets or sets button image of when disabled")]
        public System.Drawing.Image ButtonImage_Disabled
        {
            get { return imageButtonSlider1.ButtonImage_Disabled; }
            set { imageButtonSlider1.ButtonImage_Disabled = value; }
        }

        /// <summary>
        /// There is no equality check here, so assigning the current value still reaches the slider
        /// and refreshes the arrows.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets visible minimum value")]
        public int VisibleMinimumValue
        {
            get { return imageButtonSlider1.VisibleMinimumValue; }
            set
            {
                imageButtonSlider1.VisibleMinimumValue = value;
                UpdateNavigatorControls();
            }
        }

        /// <summary>
        /// Enabled always mirrors the slider's ability to page. Visible either mirrors it too
        /// (auto-hide) or is forced to true, which undoes an earlier ShowNavigatorButtons(false).
        /// For example, at the first group CanMovePrevious is false: with auto-hide the previous
        /// arrow is hidden and disabled, and without it the arrow is shown but disabled.
        /// </summary>
        private void UpdateNavigatorControls()
        {
            butPrevious.Enabled = imageButtonSlider1.CanMovePrevious;

            if (autoHideNavigatorButton)
                butPrevious.Visible = imageButtonSlider1.CanMovePrevious;
            else
                butPrevious.Visible = true;
            
            butNext.Enabled = imageButtonSlider1.CanMoveNext;

            if (autoHideNavigatorButton)
                butNext.Visible = imageButtonSlider1.CanMoveNext;
            else
                butNext.Visible = true;
        }

        /// <summary>
        /// The designer code sets values straight on the inner slider, skipping the setters above,
        /// so the arrows are first brought in line with the slider here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateNavigatorControls();
        }

        /// <summary>
        /// Copies the new back color to the inner slider so it matches this control.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.imageButtonSlider1.BackColor = this.BackColor;
        }

        /// <summary>
        /// Copies this control's font to the inner slider after every font change.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            this.imageButtonSlider1.Font = this.Font;
        }

        /// <summary>
        /// Sets visibility directly. The next UpdateNavigatorControls call (paging, a change to
        /// VisibleButtonCount, VisibleMinimumValue, MinimumValue, MaximumValue or
        /// AutoHideNavigatorButton, or load) reassigns Visible, so this holds only until then.
        /// </summary>
        public void ShowNavigatorButtons(bool visible)
        {
            butPrevious.Visible = visible;
            butNext.Visible = visible;
        }

        #region ControlMethods

        /// <summary>
        /// The check helpers below call the inner slider directly and do not refresh the arrows.
        /// </summary>
        public void SetChecks(List<int> checkNumbers)
        {
            imageButtonSlider1.SetChecks(checkNumbers);
        }

        public void SetCheck(int number, bool check)
        {
            imageButtonSlider1.SetCheck(number, check);
        }

        public List<int> GetCheckedItems()
        {
            return imageButtonSlider1.GetCheckedItems();
        }

        public void ResetChecks()
        {
            imageButtonSlider1.ResetChecks();
        }
        #endregion

        /// <summary>
        /// Pages first and refreshes second, because CanMovePrevious and CanMoveNext must be read
        /// after the move has taken effect.
        /// </summary>
        private void butPrevious_Click(object sender, EventArgs e)
        {
            imageButtonSlider1.MovePreviousGroup();
            UpdateNavigatorControls();
        }

        /// <summary>
        /// Same order as the previous arrow: page forward, then update both arrows from the
        /// slider's new position.
        /// </summary>
        private void butNext_Click(object sender, EventArgs e)
        {
            imageButtonSlider1.MoveNextGroup();
            UpdateNavigatorControls();
        }

        /// <summary>
        /// Each slider handler below raises the matching public event again, so subscribers see
        /// this control as the sender rather than the inner slider.
        /// </summary>
        private void imageButtonSlider1_BeforeDrawButton(object sender, DrawButtonEventArgs e)
        {
            OnBeforeDrawButton(e);
        }

        private void imageButtonSlider1_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            OnButtonClick(e);
        }

        private void imageButtonSlider1_BeforeShowToolTip(object sender, ShowToolTipEventArgs e)
        {
            OnBeforeShowToolTip(e);
        }

        private void imageButtonSlider1_CheckedItemChanged(object sender, EventArgs e)
        {
            OnCheckedItemChanged();
        }


    }
}

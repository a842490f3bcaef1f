/*
 * Keeps a zoom track bar and a spin editor showing one shared value, exposed as CurrentValue.
 * Dragging the track bar only copies its value into the spin editor. The value is committed to
 * CurrentValue on mouse up, key up, mouse wheel or validation of either editor, or when the spin
 * editor's value changes. The CurrentValue setter writes the value back to both editors and raises
 * CurrentValueChanged only on a real change. Minimum and Maximum keep both editors' limits in step
 * and rebuild the "(min ~ max)" range label unless CustomRangeText is set.
 */
using System;
using System.ComponentModel;

using Teldalia.Common.Generic;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    public partial class TeldaliaTrackBar : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables

        /// <summary>
        /// When empty, the range label shows the generated "(min ~ max)" text; otherwise it shows
        /// this text as given.
        /// </summary>
        private string customRangeText = "";
        /// <summary>
        /// Saved track bar width and X used by VisibleUnitLabel to restore the layout; the width is
        /// kept current by trkControl_SizeChanged.
        /// </summary>
        private int oldTrackBarWidth = 0;
        private int oldTrackBarX = 0;
        /// <summary>
        /// Starts as a boxed int 0. object.Equals compares type as well as value, so an int 0 and a
        /// decimal 0 count as different values.
        /// </summary>
        private object currentValue = 0;
        /// <summary>
        /// Requested visibility of both labels, kept apart from the labels' own Visible so the
        /// panel's visibility can be worked out from these two flags.
        /// </summary>
        private bool nameLabelShown = true;
        private bool rangeLabelShown = true;

        #endregion

        #region Events

        public event EventHandler CurrentValueChanged;

        #endregion

        #region Constructor And Desstructor

        public TeldaliaTrackBar()
        {
            // Must run first: the designer code creates every child control that the rest of the
            // constructor reads.
            this.InitializeComponent();

            this.Disposed += new EventHandler(TeldaliaTrackBar_Disposed);

            nameLabelShown = this.lblName.Visible;
            rangeLabelShown = this.lblRange.Visible;

            // Event Handler 등록 또는 Call
            ChangedMinimumValue(trkControl.Properties.Minimum);
            // Copies the designer's track bar range into the spin editor's limits and the range
            // label.
            ChangedMaximumValue(trkControl.Properties.Maximum);

            // Captures the designer geometry that VisibleUnitLabel later restores.
            oldTrackBarX = trkControl.Location.X;
            oldTrackBarWidth = trkControl.Width;

            // 범위 라벨을 업데이트한다.
            if (this.CustomRangeText.Length > 0)
            {
                this.lblRange.Text = this.CustomRangeText;
            }
            else
            {
                // For example, Minimum 0 and Maximum 10 give "(0 ~ 10)".
                this.lblRange.Text = string.Format("({0} ~ {1})", trkControl.Properties.Minimum,
                    trkControl.Properties.Maximum);
            }
        }

        #endregion

        #region Properties

        public int Minimum
        {
            get
            {
                return this.trkControl.Properties.Minimum;
            }
            set
            {
                // Skipping an equal value avoids rewriting the spin limit and the label for
                // nothing.
                if (trkControl.Properties.Minimum == value) return;

                // 컨트롤의 최소값을 변경하고 이벤트 핸들러를 호출한다.
                this.trkControl.Properties.Minimum = value;
                this.spinControl.Properties.MinValue = value;
                ChangedMinimumValue(value);
            }
        }

        public int Maximum
        {
            get
            {
                return this.trkControl.Properties.Maximum;
            }
            set
            {
                if (trkControl.Properties.Maximum == value)
                    return;

                // 컨트롤의 최대값을 변경하고 이벤트 핸들러를 호출한다.
                this.trkControl.Properties.Maximum = value;
                this.spinControl.Properties.MaxValue = value;
                ChangedMaximumValue(value);
            }
        }

        [Localizable(true)]
        public string NameText
        {
            get
            {
                return this.lblName.Text;
            }
            set
            {
                if (this.lblName.Text == value) return;
                this.lblName.Text = value;
            }
        }

        [Localizable(true)]
        public string UnitText
        {
            get
            {
                return this.lblUnit.Text;
            }
            set
            {
                if (this.lblUnit.Text == value) return;
                this.lblUnit.Text = value;
            }
        }

        public bool VisibleNameLabel
        {
            get
            {
                return this.lblName.Visible;
            }
            set
            {
                this.lblName.Visible = value;
                nameLabelShown = value;
                // The panel is hidden only when both labels are hidden. For example, hiding the
                // name while the range stays visible keeps the panel shown.
                this.panelControl1.Visible = nameLabelShown || rangeLabelShown;
            }
        }

        public bool VisibleRangeLabel
        {
            get
            {
                return this.lblRange.Visible;
            }
            set
            {
                this.lblRange.Visible = value;
                rangeLabelShown = value;
                this.panelControl1.Visible = nameLabelShown || rangeLabelShown;
            }
        }

        public bool VisibleUnitLabel
        {
            get
            {
                return this.lblUnit.Visible;
            }
            set
            {
                this.lblUnit.Visible = value;
                if (value == true)
                {
                    // SizeChanged is detached while the track bar is moved and resized, so the
                    // saved width is not overwritten by this layout change.
                    this.trkControl.SizeChanged -= new EventHandler(trkControl_SizeChanged);
                    this.trkControl.Location = new Point(oldTrackBarX, this.trkControl.Location.Y);
                    this.trkControl.Width = oldTrackBarWidth;
                    this.trkControl.SizeChanged += new EventHandler(trkControl_SizeChanged);
                }
                else
                {
                    this.trkControl.SizeChanged -= new EventHandler(trkControl_SizeChanged);
                    // For example, with the track bar at X 120 and the unit label at X 80,
                    // changedVal is 40. The bar moves to 80 and grows by 40, so its right edge
                    // stays put and it takes over the unit label's space.
                    int changedVal = this.trkControl.Location.X - this.lblUnit.Location.X;
                    this.trkControl.Location = new Point(this.lblUnit.Location.X, this.trkControl.Location.Y);
                    this.trkControl.Width = oldTrackBarWidth + changedVal;
                    this.trkControl.SizeChanged += new EventHandler(trkControl_SizeChanged);
                }
            }
        }

        public object CurrentValue
        {
            get
            {
                return currentValue;
            }
            set
            {
                // This check ends the feedback loop. Writing to the editors fires their events,
                // which call back here with the same value and return at once, so
                // CurrentValueChanged is raised once per real change.
                if(object.Equals(currentValue, value)) return;
                currentValue = value;
                this.trkControl.EditValue = value;
                // Both editors are updated before the event is raised, so subscribers already see
                // the two editors in sync.
                this.spinControl.EditValue = value;
                this.OnCurrentValueChanged();
            }
        }

        [Localizable(true), DefaultValue("")]
        public string CustomRangeText
        {
            get
            {
                return customRangeText;
            }
            set
            {
                // value must not be null: a null passes this check and then fails on value.Length.
                if(this.customRangeText == value) return;
                customRangeText = value;
                if (value.Length <= 0)
                {
                    this.lblRange.Text = string.Format("({0} ~ {1})", trkControl.Properties.Minimum,
                                        trkControl.Properties.Maximum);
                }
                else
                {
                    this.lblRange.Text = value;
                }
            }
        }

        #endregion

        #region TrackBar Change Event Handler

        private void ChangedMinimumValue(int min)
        {
            this.spinControl.Properties.MinValue = min;
            // The label combines the new minimum with the current Maximum, because the track bar
            // already holds the new value by the time this is called.
            if (CustomRangeText.Length <= 0)
                this.lblRange.Text = string.Format("({0} ~ {1})", min, trkControl.Properties.Maximum);
        }

        private void ChangedMaximumValue(int max)
        {
            this.spinControl.Properties.MaxValue = max;
            if (CustomRangeText.Length <= 0)
                this.lblRange.Text = string.Format("({0} ~ {1})", trkControl.Properties.Minimum, max);
        }

        #endregion

        #region Event Handler

        private void OnCurrentValueChanged()
        {
            if (this.CurrentValueChanged != null)
                this.CurrentValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unhooking the spin editor's handler keeps this copy from queuing a CurrentValue update,
        /// so dragging changes only what is shown until the value is committed.
        /// </summary>
        private void trkControl_EditValueChanged(object sender, EventArgs e)
        {
            // 변경된 이벤트를 발생하지 못하게 해제한다.
            this.spinControl.EditValueChanged -= new EventHandler(spinControl_EditValueChanged);

            // 스핀에 현재 트랙 바의 값을 입력한다.
            this.spinControl.EditValue = this.trkControl.EditValue;

            // 변경된 이벤트를 다시 발생할 수 있도록 연결한다.
            this.spinControl.EditValueChanged += new EventHandler(spinControl_EditValueChanged);
        }

        /// <summary>
        /// Down decreases the value like Left and Up increases it like Right; PageUp moves a large
        /// step up. Handled stops the default handling of these keys.
        /// </summary>
        private void trkControl_KeyDown(object sender, KeyEventArgs e)
        {
            // 방향키의 처리를 커스텀 처리한다.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    this.trkControl.MoveLeft();
                    e.Handled = true;
                    break;
                case Keys.Up:
                case Keys.Right:
                    this.trkControl.MoveRight();
                    e.Handled = true;
                    break;
                case Keys.PageUp:
                    this.trkControl.MoveLargeRight();
                    e.Handled = true;
                    break;
                case Keys.PageDown:
                    this.trkControl.MoveLargeLeft();
                    e.Handled = true;
                    break;
                case Keys.Home:
                    this.trkControl.MoveBegin();
                    e.Handled = true;
                    break;
                case Keys.End:
                    this.trkControl.MoveEnd();
                    e.Handled = true;
                    break;
            }
        }
        /// <summary>
        /// Commits the track bar value once the mouse is released, after any drag.
        /// </summary>
        private void trkControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.CurrentValue = this.trkControl.EditValue;
        }

        private void trkControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.CurrentValue = this.trkControl.EditValue;
        }

        private void trkControl_Properties_MouseWheel(object sender, MouseEventArgs e)
        {
            // Queued with BeginInvoke, so the track bar value is read only after the current wheel
            // message has finished being handled.
            this.BeginInvoke(new VoidDelegate(() =>
                {
                    this.CurrentValue = this.trkControl.EditValue;
                }));
        }

        private void trkControl_Validated(object sender, EventArgs e)
        {
            this.CurrentValue = this.trkControl.EditValue;
        }

        private void trkControl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the saved width current for VisibleUnitLabel. It is not updated while that
            // property is resizing the bar, because the handler is detached then.
            this.oldTrackBarWidth = this.trkControl.Width;
        }

        private void spinControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
        }

        private void spinControl_EditValueChanged(object sender, EventArgs e)
        {
            // 다중 Thread둘 다 갱신하기 위해서 BeginInvoke를 호출
            if (base.IsHandleCreated == true)
            {
                // Deferring the update lets the spin editor finish its own change before
                // CurrentValue writes the value back to both editors.
                this.BeginInvoke(new VoidDelegate(() =>
                    {
                        this.CurrentValue = this.spinControl.EditValue;
                    }));
            }
        }

        private void spinControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Commits typed or arrow-key edits in the spin editor as soon as a key is released.
            this.CurrentValue = this.spinControl.EditValue;
        }

        private void spinControl_Validated(object sender, EventArgs e)
        {
            this.CurrentValue = this.spinControl.EditValue;
        }

        private void TeldaliaTrackBar_Disposed(object sender, EventArgs e)
        {
        }

        #endregion
    }
}

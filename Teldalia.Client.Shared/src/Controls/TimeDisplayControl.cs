/*
 * Draws a single date-and-time value onto a user control, formatting it with the current culture's
 * short date and long time patterns. Each appearance property (fonts, colors, alignments, single
 * or two-line layout) repaints the control only when its value actually changes. OnPaint draws the
 * date across the whole display area. The time is drawn either in that same area or in a band
 * below the date, depending on MultiLine. Painting failures are written to the log instead of
 * propagating.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls {
    /// <summary>
    /// Control that displays a date and a time.
    /// </summary>
    public class TimeDisplayControl : System.Windows.Forms.UserControl {
        private DateTime displayTime;
        private Font dateFont = null;
        private Font timeFont = null;
        private bool multiLine;

        private StringFormat dateTextFormat = new StringFormat();
        private StringFormat timeTextFormat = new StringFormat();
        private Color dateFontColor = Color.Black;
        private Color timeFontColor = Color.Black;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TimeDisplayControl() {
            // Setting the time format to Far here means that, with default alignments and
            // MultiLine off, the date sits at the left and the time at the right of the same
            // rectangle.
            this.timeTextFormat.Alignment = StringAlignment.Far;
            InitializeComponent();
            // Double buffering avoids flicker, since every property change triggers a full
            // repaint.
            DoubleBuffered = true;
        }

        public DateTime DisplayTime {
            get { return this.displayTime; }
            set {
                // Assigning an equal value skips the repaint. Any change calls Invalidate(false),
                // which repaints this control but not its child controls.
                if(this.displayTime == value)
                    return;
                this.displayTime = value;
                this.Invalidate(false);
            }
        }

        public Font DateFont {
            get {
                // Until a date font is assigned, the first read clones the control's Font and
                // keeps that copy. Later changes to Font therefore no longer affect the date text.
                if(dateFont == null)
                    dateFont = (Font)this.Font.Clone();
                return dateFont;
            }
            set {
                // Assigning null clears the cached font, so the next read clones the control's
                // Font again.
                if(dateFont != null && dateFont == value)
                    return;
                dateFont = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// The value is stored in the StringFormat used when drawing, so it controls horizontal
        /// placement within the date rectangle.
        /// </summary>
        public StringAlignment DateTextAllignment {
            get { return this.dateTextFormat.Alignment; }
            set {
                if(this.dateTextFormat.Alignment == value)
                    return;
                this.dateTextFormat.Alignment = value;
                this.Invalidate(false);
            }
        }

        public Color DateFontColor {
            get { return this.dateFontColor; }
            set {
                if(this.dateFontColor == value)
                    return;
                this.dateFontColor = value;
                this.Invalidate(false);
            }
        }

        public Font TimeFont {
            get { if(timeFont == null)
                    timeFont = (Font)this.Font.Clone();
                return timeFont; }
            set {
                if(timeFont != null && timeFont == value)
                    return;
                timeFont = value;
                this.Invalidate(false);
            }
        }

        public StringAlignment TimeTextAllignment {
            get { return this.timeTextFormat.Alignment; }
            set {
                if(this.timeTextFormat.Alignment == value)
                    return;
                this.timeTextFormat.Alignment = value;
                this.Invalidate(false);
            }
        }

        public Color TimeFontColor {
            get { return this.timeFontColor; }
            set {
                if(this.timeFontColor == value)
                    return;
                this.timeFontColor = value;
                this.Invalidate(false);
            }
        }

        public bool MultiLine {
            get { return this.multiLine; }
            set {
                if(this.multiLine == value)
                    return;
                this.multiLine = value;
                this.Invalidate(false);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                SolidBrush dateBrush = new SolidBrush(this.DateFontColor);
                SolidBrush timeBrush = new SolidBrush(this.timeFontColor);

                // get the time
                System.Globalization.CultureInfo cult = System.Globalization.CultureInfo.CurrentCulture;
                // The patterns are read from the current culture on every paint. For example,
                // en-US gives "M/d/yyyy" for the date and "h:mm:ss tt" for the time.
                String dateText = DisplayTime.ToString(cult.DateTimeFormat.ShortDatePattern);
                String timeText = DisplayTime.ToString(cult.DateTimeFormat.LongTimePattern);
                // draw it out

                SizeF dfs = e.Graphics.MeasureString(dateText, DateFont);
                e.Graphics.MeasureString(timeText, TimeFont);
                Rectangle dr = this.DisplayRectangle;
                Rectangle tr = this.DisplayRectangle;

                bool printTime = true;
                if(this.MultiLine)
                {
                    // The time band starts 2 pixels below the measured date height. For example,
                    // with a display height of 35 and a date height of 15, the remaining height is
                    // 18 and the time rectangle starts at y=17. If the date takes 33 pixels or
                    // more, the time is not drawn at all.
                    int remainingHeight = this.DisplayRectangle.Height - (int)dfs.Height - 2;
                    if(remainingHeight > 0)
                        tr = new Rectangle(0, (int)dfs.Height + 2, this.DisplayRectangle.Width, remainingHeight);
                    else
                        printTime = false;
                }

                // The date always uses the full display rectangle. In single-line mode it shares
                // that rectangle with the time, and only the two alignments keep the texts apart.
                e.Graphics.DrawString(dateText, DateFont, dateBrush, dr, dateTextFormat);
                if(printTime)
                    e.Graphics.DrawString(timeText, TimeFont, timeBrush, tr, timeTextFormat);

                dateBrush.Dispose();
                timeBrush.Dispose();
            } catch(Exception ex) {
                // Exceptions thrown while painting are logged and swallowed, so the control stays
                // on screen with whatever was drawn before the failure.
                LogWriter.WriteLogEntry(ex);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TimeDisplayControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "TimeDisplayControl";
            this.Size = new System.Drawing.Size(278, 35);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

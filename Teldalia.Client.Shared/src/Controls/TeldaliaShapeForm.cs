/*
 * Provides a base form with no border and no taskbar entry that does not take focus when shown and
 * can be pinned to another control. After SetParentControl is called, Location becomes an offset
 * from that control's client origin. The form places itself again whenever the parent repaints
 * after moving on screen.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    public class TeldaliaShapeForm : Form
    {
        private Control parentControl;
        private IContainer components;
        /// <summary>
        /// Screen origin of the parent cached at the last placement; parentControl_Paint compares
        /// against it to detect movement.
        /// </summary>
        private Point parentScreenLocation = Point.Empty;
        private Point relativeLocation = Point.Empty;

        public TeldaliaShapeForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Runs before any derived constructor body, so it reaches only the controls present
            // now, not those a subclass's InitializeComponent adds later.
            foreach (Control control in this.Controls)
            {
                control.MouseMove += new MouseEventHandler(this.childControl_MouseMove);
            }
        }

        /// <summary>
        /// Showing the form does not activate it, so the currently active window keeps focus.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Hides Form.Location, so this applies only through a TeldaliaShapeForm reference. With a
        /// parent control set, the value is an offset from the parent's client origin. For example,
        /// (10, 5) on a parent whose origin is at screen (200, 100) places the form at (210, 105).
        /// </summary>
        public new Point Location
        {
            get
            {
                if (this.parentControl == null)
                {
                    return base.Location;
                }
                return this.relativeLocation;
            }
            set
            {
                if (this.parentControl == null)
                {
                    base.Location = value;
                    return;
                }
                this.relativeLocation = value;
                this.SetRelativeLocation();
              
            }
        }
        /// <summary>
        /// Places the form at the parent's screen origin plus relativeLocation and caches that
        /// origin. Any exception is swallowed, so a failed placement gives no sign.
        /// </summary>
        private void SetRelativeLocation()
        {
          try
              {
                    this.parentScreenLocation = this.parentControl.PointToScreen(Point.Empty);
                    base.Location = this.parentControl.PointToScreen(this.relativeLocation);
              }
          catch
            {}
        }

        /// <summary>
        /// Moves the Paint subscription from any previous parent to the new one and places the form
        /// at once. The control must not be null, because it is dereferenced after being stored.
        /// </summary>
        public void SetParentControl(Control control)
        {
            if (this.parentControl != null)
            {
                this.parentControl.Paint -= new PaintEventHandler(this.parentControl_Paint);
            }
            this.parentControl = control;
            this.parentControl.Paint += new PaintEventHandler(this.parentControl_Paint);
            this.SetRelativeLocation();
        }

        /// <summary>
        /// Repositions the form only when the parent's screen origin has changed. If the parent
        /// moves from (200, 100) to (250, 100) with a relative location of (10, 5), the form moves
        /// from (210, 105) to (260, 105). Errors are logged.
        /// </summary>
        private void parentControl_Paint(object sender, PaintEventArgs e) 
        {
          try
              {
                     if (parentScreenLocation != parentControl.PointToScreen(Point.Empty))
                     {
                           this.SetRelativeLocation();
                     }
              }
          catch (Exception ex)
              {
                  LogWriter.WriteLogEntry(ex);
              }
        }

        private void childControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }


        #region Resize

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.SetShape();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.SetShape();
        }


        private void SetShape()
        {
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Unhooks the parent's Paint event, so the parent no longer holds a reference to this
            // form or calls into it after disposal.
            if (disposing && (this.parentControl != null))
            {
                this.parentControl.Paint -= new PaintEventHandler(this.parentControl_Paint);
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}

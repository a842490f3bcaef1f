/*
 * Scrollable panel that can take its outline from a bitmap and lets subscribers intercept keys.
 * Assigning ShapeImage, changing RotateFlipType, resizing and AutoSize changes all rebuild a
 * rotated copy of the bitmap. SetShape can size the control to that copy and sets its Region to a
 * path built from a scaled copy. OnPaint stretches the same copy over the client area.
 * ProcessCmdKey lets BeforeProcessCmdKey handlers claim a key first, and ProcessKeyPreview
 * notifies BeforeProcessKeyPreview for key-up messages.
 */
using System;
using System.ComponentModel;
using System.Text;


using System.Windows.Forms;

using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces;
using System.Drawing;
using System.Drawing.Drawing2D;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    public class TeldaliaScrollableControl : XtraScrollableControl, ISupportBeforeProcessCmdKey
    {
        #region properties

        /// <summary>
        /// Owned by this control: a rotated clone of shapeImage that SetShape disposes before
        /// replacing it.
        /// </summary>
        Bitmap drawImage =null;
        /// <summary>
        /// The caller's bitmap; it is cloned for drawing, never modified or disposed here.
        /// </summary>
        Bitmap shapeImage =null;
        RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("TouchScrolling")]

        public bool TouchScrollingEnabled { get; set; }

        [DefaultValue(false)]
        [Category("TouchScrolling")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]

        public bool InvertTouchScrolling { get; set; }
        #endregion
        public TeldaliaScrollableControl()
            : base()
        {
            // Together with DoubleBuffer and UserPaint, the control paints itself in OnPaint
            // off-screen, without a separate background erase. Selectable lets it take focus and
            // receive keys.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);

        }

       

        #region ISupportBeforeProcessCmdKey

        EventHandler<CmdKeyEventArgs> beforeProcessCmdKey;
        EventHandler<CmdKeyEventArgs> beforeProcessKeyPreview;
        /// <summary>
        /// Wstępnie przetwarza informację o naciśnieciu klawisza w trakcie wykonywania komendy.
        /// </summary>
        public event EventHandler<CmdKeyEventArgs> BeforeProcessCmdKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { beforeProcessCmdKey += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { beforeProcessCmdKey -= value; }
        }
        /// <summary>
        /// Handlers can set IsProcesed on the shared args to stop the default key processing in
        /// ProcessCmdKey.
        /// </summary>
        protected void OnBeforeProcessCmdKey(CmdKeyEventArgs args)
        {
            if (beforeProcessCmdKey != null)
            {
                beforeProcessCmdKey(this, args);
            }
        }
        public event EventHandler<CmdKeyEventArgs> BeforeProcessKeyPreview
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { beforeProcessKeyPreview += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { beforeProcessKeyPreview -= value; }
        }
        protected void OnBeforeProcessKeyPreview(CmdKeyEventArgs args)
        {
            if (beforeProcessKeyPreview != null)
            {
                beforeProcessKeyPreview(this, args);
            }
        }

        #endregion

        #region Shape

        public Bitmap ShapeImage
        {
            get { return shapeImage; }
            set
            {
                shapeImage = value;
                SetShape();
            }
        }

        [DefaultValue(RotateFlipType.RotateNoneFlipNone)]
        public RotateFlipType RotateFlipType
        {
            get { return rotateFlipType; }
            set
            {
                rotateFlipType = value;
                SetShape();
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            // Base runs first so Size already holds the new dimensions when SetShape scales the
            // image.
            base.OnResize(eventargs);
            SetShape();
        }

        protected override void OnAutoSizeChanged(EventArgs e)
        {
            SetShape();
            base.OnAutoSizeChanged(e);
        }

        private void SetShape()
        {
            // With no shape image the method does nothing, so an earlier drawImage and Region stay
            // in effect.
            if (shapeImage != null)
            {
                if (drawImage != null) drawImage.Dispose();
                // Working on a clone keeps RotateFlip from altering the caller's bitmap.
                drawImage = (Bitmap)shapeImage.Clone();
                if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)
                {
                    drawImage.RotateFlip(rotateFlipType);
                }

                if (AutoSize)
                {
                  // Setting Size raises OnResize, which re-enters SetShape; the inner call sets
                  // the same size, so the resizing stops there. Location is saved and restored
                  // around the resize.
                  Point  location = Location;
                  Size = drawImage.Size;
                  Location = location;
                }

                // Zero width or height skips the region, since a Bitmap cannot be created with a
                // zero dimension.
                if (Size.Width > 0)
                {
                    if (Size.Height > 0)
                    {
                        // Scaled to the control's size, matching how OnPaint stretches drawImage
                        // over the client area.
                        Bitmap drawBmp = new Bitmap(drawImage, this.Size);

                        GraphicsPath myPath = BitmapToGraphicsPath.Convert(drawBmp, Color.FromArgb(0));

                        // The old region is disposed only after the new one is assigned, so the
                        // control never holds a disposed Region.
                        Region oldRegion = this.Region;
                        this.Region = new Region(myPath);
                        if (oldRegion != null) oldRegion.Dispose();
                        myPath.Dispose();
                        drawBmp.Dispose();
                    }
                }

                Invalidate();
            }

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Only the background and the image are drawn; any exception is written to the log
                // and not rethrown out of painting.
                base.OnPaintBackground(e);
                if (drawImage != null)
                {
                    e.Graphics.DrawImage(drawImage, this.ClientRectangle);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }


        #endregion

    
    
             

        #region ProcessCmdKey

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Subscribers see the key before the base class; a claimed key returns true and skips
            // base processing.
            CmdKeyEventArgs args = new CmdKeyEventArgs(msg, keyData);
            OnBeforeProcessCmdKey(args);
            if (args.IsProcesed)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x101 is the Windows WM_KEYUP message; handlers are only notified, and the base
            // preview always runs afterwards.
            if (m.Msg == 0x101)
            {
                CmdKeyEventArgs args = new CmdKeyEventArgs(m, Keys.None);
                OnBeforeProcessKeyPreview(args);

            }
            return base.ProcessKeyPreview(ref m);
        }

        #endregion
    }


}

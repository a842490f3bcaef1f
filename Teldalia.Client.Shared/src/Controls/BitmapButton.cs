/*
 * Draws a button from two caller-supplied bitmaps, clipped to a shape traced from the normal
 * image, with a glow that fades in while the mouse is over it. Mouse enter and leave set the state
 * and start a fade timer; each tick steps the shared glow alpha and repaints. OnPaint then picks
 * the bitmap and glow strength from the state and alpha.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    [DefaultEvent("Click")]
    class BitmapButton : UserControl
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Traced from the normal bitmap; it sets the control's Region and also shapes the glow
        /// brush, so it is kept until Dispose.
        /// </summary>
        private GraphicsPath gp;

        private Bitmap imageNormal;
        private Bitmap imagePressed;

        /// <summary>
        /// Both timers tick every 50 ms, and the mouse handlers stop one before starting the other,
        /// so only one changes mGlowAlpha at a time.
        /// </summary>
        private Timer mFadeInTimer = new Timer();
        private Timer mFadeOutTimer = new Timer();

        private Color mGlowColor = Color.FromArgb(141, 189, 255);

        private State mButtonState;
        /// <summary>
        /// Glow opacity from 0 (none) to 255 (full), changed only by the tick handlers.
        /// </summary>
        private int mGlowAlpha = 0;

        private enum State
        {
            None,
            Hover,
            Pressed
        }

        public BitmapButton(Bitmap normalImage, Bitmap pressedImage)
        {
            InitializeComponent();

            //Following lines reduce flickering
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            mFadeInTimer.Interval = 50;
            mFadeOutTimer.Interval = 50;

            imageNormal = normalImage;
            imagePressed = pressedImage;

            // With this Region the control is drawn and receives mouse input only inside the
            // traced shape, so hover and press follow the image outline.
            gp = BitmapToGraphicsPath.Convert(imageNormal, Color.Green);
            this.Region = new Region(gp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The bitmaps are not disposed here, so freeing them is left to the caller.
            if (disposing)
            {
                mFadeInTimer.Dispose();
                mFadeOutTimer.Dispose();
                if (gp != null)
                {
                    gp.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "BitmapButton";
            this.Size = new System.Drawing.Size(100, 32);
            this.MouseEnter += new System.EventHandler(this.BitmapButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.BitmapButton_MouseLeave);
            this.MouseUp += new MouseEventHandler(this.BitmapButton_MouseUp);
            this.MouseDown += new MouseEventHandler(this.BitmapButton_MouseDown);

            mFadeInTimer.Tick += new EventHandler(this.mFadeIn_Tick);
            mFadeOutTimer.Tick += new EventHandler(this.mFadeOut_Tick);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                // If there is no pressed bitmap, a pressed button falls back to the normal image
                // and any glow left over.
                if (mButtonState == State.Pressed && imagePressed != null)
                {
                    g.DrawImage(imagePressed, this.ClientRectangle);
                }
                else
                {
                    g.DrawImage(imageNormal, this.ClientRectangle);

                    if (mGlowAlpha > 0)
                    {
                        // The centre colour at the current alpha and a fully transparent edge make
                        // the glow brightest in the middle of the shape.
                        using (PathGradientBrush brush = new PathGradientBrush(gp))
                        {
                            brush.CenterColor = Color.FromArgb(mGlowAlpha, GlowColor);
                            brush.SurroundColors = new Color[] { Color.FromArgb(0, GlowColor) };
                            g.FillRegion(brush, this.Region);
                        }
                    }
                }

                base.OnPaint(e);
            }
            catch(Exception ex)
            {
                // A failed paint is logged and swallowed rather than thrown from the paint
                // handler.
                Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// The colour that the button glows when the mouse is inside the client area.
        /// </summary>
        [DefaultValue(typeof(Color), "141,189,255")]
        [Category("Appearance")]
        [Description("The colour that the button glows when the mouse is inside the client area.")]
        public Color GlowColor
        {
            get { return mGlowColor; }
            set { mGlowColor = value; this.Invalidate(); }
        }

        private void BitmapButton_MouseEnter(object sender, System.EventArgs e)
        {
            mButtonState = State.Hover;
            mFadeOutTimer.Stop();
            mFadeInTimer.Start();
        }

        private void BitmapButton_MouseLeave(object sender, System.EventArgs e)
        {
            mButtonState = State.None;
            mFadeInTimer.Stop();
            mFadeOutTimer.Start();
        }

        /// <summary>
        /// Only the left button presses, and freezing both timers holds the glow at its current
        /// alpha.
        /// </summary>
        private void BitmapButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mButtonState = State.Pressed;
                mFadeInTimer.Stop();
                mFadeOutTimer.Stop();
                this.Invalidate();
            }
        }

        private void mFadeIn_Tick(System.Object sender, System.EventArgs e)
        {
            // From 0 the alpha goes 60, 120, 180, 240; then 240 + 30 ≥ 255 sets 255 and stops,
            // five ticks in all.
            if (mGlowAlpha + 30 >= 255)
            {
                mGlowAlpha = 255;
                mFadeInTimer.Stop();
            }
            else
            {
                mGlowAlpha += 60;
            }

            this.Invalidate();
        }

        private void mFadeOut_Tick(System.Object sender, System.EventArgs e)
        {
            // From 255 the alpha goes 195, 135, 75, 15; then 15 − 30 ≤ 0 sets 0 and stops the
            // timer.
            if (mGlowAlpha - 30 <= 0)
            {
                mGlowAlpha = 0;
                mFadeOutTimer.Stop();
            }
            else
            {
                mGlowAlpha -= 60;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Release goes back to Hover but restarts neither timer, so the glow stays where the press
        /// froze it.
        /// </summary>
        private void BitmapButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mButtonState = State.Hover;
                mFadeInTimer.Stop();
                mFadeOutTimer.Stop();
                this.Invalidate();
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// A panel that can take the outline of an image: the image is scaled to the panel and its
    /// non-transparent pixels make the panel's region.
    /// </summary>
    public class TeldaliaPanel : DevExpress.XtraEditors.PanelControl, Teldalia.Client.Shared.Interfaces.ISupportBeforeProcessCmdKey
    {
        private Bitmap shapeImage;

        /// <summary>
        /// Raised before a command key is handled, as TeldaliaPageBase does, so a key controller
        /// can target the panel; a subscriber that sets IsProcesed consumes the key.
        /// </summary>
        public event EventHandler<Teldalia.Client.Shared.Interfaces.CmdKeyEventArgs> BeforeProcessCmdKey;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Teldalia.Client.Shared.Interfaces.CmdKeyEventArgs args = new Teldalia.Client.Shared.Interfaces.CmdKeyEventArgs(msg, keyData);
            if (BeforeProcessCmdKey != null)
                BeforeProcessCmdKey(this, args);
            if (args.IsProcesed)
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public Bitmap ShapeImage
        {
            get { return shapeImage; }
            set
            {
                shapeImage = value;
                SetShape();
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            SetShape();
        }

        private void SetShape()
        {
            if (shapeImage == null)
            {
                this.Region = null;
                return;
            }
            if (Width <= 0 || Height <= 0) return;

            Region region = new Region(Rectangle.Empty);
            using (Bitmap scaled = new Bitmap(shapeImage, this.Size))
            {
                // one rectangle per run of non-transparent pixels of a row
                for (int y = 0; y < scaled.Height; y++)
                {
                    int start = -1;
                    for (int x = 0; x <= scaled.Width; x++)
                    {
                        bool opaque = x < scaled.Width && scaled.GetPixel(x, y).A != 0;
                        if (opaque && start < 0) start = x;
                        if (!opaque && start >= 0)
                        {
                            region.Union(new Rectangle(start, y, x - start, 1));
                            start = -1;
                        }
                    }
                }
            }
            Region oldRegion = this.Region;
            this.Region = region;
            if (oldRegion != null) oldRegion.Dispose();
            Invalidate();
        }
    }
}

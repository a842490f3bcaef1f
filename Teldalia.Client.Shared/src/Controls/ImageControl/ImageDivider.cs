/*
 * A WinForms control that splits its client area into a grid of rowCount × columnCount cells. When
 * a source image is set, it slices the image into per-cell bitmaps scaled to each cell's on-screen
 * size. The cell list is built by MakeCellImages: lazily on load or paint when the list is empty,
 * or at once when SourceImage changes. ClearDivisionImages discards it whenever the grid shape or
 * control size changes, so the cells always match the current dimensions. Painting draws each
 * cell's bitmap plus an optional border, centre guide lines and a 1-based number; a click selects
 * the cell under the pointer and raises SelectedCellChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ImageControl
{
    /// <summary>
    /// Every visual property setter returns early on an unchanged value and otherwise goes through
    /// OnPropertyChanged, which both repaints and notifies bound listeners.
    /// </summary>
    public class ImageDivider : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Only read, never disposed here: ClearDivisionImages releases the per-cell bitmaps cut
        /// from it, not this image.
        /// </summary>
        private Image sourceImage = null;
        private bool showCellNumber = false;
        private bool showCellLine = false;
        private bool showCellGuideLine = false;
        /// <summary>
        /// Row-major index into cellImages, matching MakeCellImages' loop order: cell (row, col) is
        /// row * columnCount + col, e.g. row 1, col 2 in a 3-column grid is index 5.
        /// </summary>
        private int selectedCellIndex = 0;

        public event EventHandler SelectedCellChanged;

        /// <summary>
        /// Raised only from the SelectedCellIndex setter, after PropertyChanged, and only when the
        /// value really changes.
        /// </summary>
        protected void OnSelectedCellChanged()
        {
            if (SelectedCellChanged == null) return;
            SelectedCellChanged(this, EventArgs.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propName)
        {
            // Invalidate is skipped until the window handle exists, so setting properties during
            // initialisation causes no paint request.
            if (this.IsHandleCreated) this.Invalidate();
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// One entry per cell in row-major order; the control owns each entry's Bitmap and disposes
        /// it in ClearDivisionImages. An empty list means "rebuild before use".
        /// </summary>
        private List<CellImage> cellImages = new List<CellImage>();

        /// <summary>
        /// Kept at 1 or more by the setters, so the divisions and modulos in MakeCellImages never
        /// see zero.
        /// </summary>
        private int columnCount = 1;
        private int rowCount = 1;
        private float cellLineSize = 2.0f;
        private float cellGuideLineSize = 1.0f;
        private Color cellLineColor = Color.Red;
        private Color cellGuideLineColor = Color.Black;
        private Color selectedCellGuideLineColor = Color.Red;
        private Color cellNumberColor = Color.Blue;
        private Color selectedCellNumberColor = Color.Red;

        public ImageDivider()
        {
            InitializeComponent();
        }

        public Image SourceImage
        {
            get { return sourceImage; }
            set
            {
                if (sourceImage == value)
                {
                    return;
                }

                sourceImage = value;
                // Rebuilds at once rather than waiting for a paint, so SelectedCellImage returns a
                // slice of the new image straight after assignment.
                RefreshCellImages();
                OnPropertyChanged("SourceImage");
            }
        }

        public int ColumnCount
        {
            get { return columnCount; }
            set
            {
                // Values below 1 are clamped, e.g. 0 or -3 becomes 1.
                if (value < 1) value = 1;
                if (columnCount == value)
                {
                    return;
                }

                columnCount = value;
                // Only discards the cells; they are rebuilt on the next paint, so the Selected*
                // getters return null or empty values until then.
                ClearDivisionImages();
                OnPropertyChanged("ColumnCount");
            }
        }

        public int RowCount
        {
            get { return rowCount; }
            set
            {
                if (value < 1) value = 1;
                if (rowCount == value)
                {
                    return;
                }

                rowCount = value;
                ClearDivisionImages();
                OnPropertyChanged("RowCount");
            }
        }

        public bool ShowCellNumber
        {
            get { return showCellNumber; }
            set
            {
                if (showCellNumber == value)
                {
                    return;
                }

                showCellNumber = value;
                OnPropertyChanged("ShowCellNumber");
            }
        }

        public bool ShowCellLine
        {
            get { return showCellLine; }
            set
            {
                if (showCellLine == value)
                {
                    return;
                }

                showCellLine = value;
                OnPropertyChanged("ShowCellLine");
            }
        }

        public bool ShowCellGuideLine
        {
            get { return showCellGuideLine; }
            set
            {
                if (showCellGuideLine == value)
                {
                    return;
                }

                showCellGuideLine = value;
                OnPropertyChanged("ShowCellGuideLine");
            }
        }

        public float CellLineSize
        {
            get { return cellLineSize; }
            set
            {
                if (cellLineSize == value)
                {
                    return;
                }

                cellLineSize = value;
                OnPropertyChanged("CellLineSize");
            }
        }

        public float CellGuideLineSize
        {
            get { return cellGuideLineSize; }
            set
            {
                if (cellGuideLineSize == value)
                {
                    return;
                }

                cellGuideLineSize = value;
                OnPropertyChanged("CellGuideLineSize");
            }
        }

        public int SelectedCellIndex
        {
            get { return selectedCellIndex; }
            set
            {
                if (selectedCellIndex == value)
                {
                    return;
                }

                // The setter does not check the value against CellCount; the Selected* getters
                // below use it directly as a list index.
                selectedCellIndex = value;
                OnPropertyChanged("SelectedCellIndex");
                OnSelectedCellChanged();
            }
        }

        public Color CellLineColor
        {
            get { return cellLineColor; }
            set
            {
                if (cellLineColor == value)
                {
                    return;
                }

                cellLineColor = value;
                OnPropertyChanged("CellLineColor");
            }
        }

        public Color CellGuideLineColor
        {
            get { return cellGuideLineColor; }
            set
            {
                if (cellGuideLineColor == value)
                {
                    return;
                }

                cellGuideLineColor = value;
                OnPropertyChanged("CellGuideLineColor");
            }
        }

        public Color SelectedCellGuideLineColor
        {
            get { return selectedCellGuideLineColor; }
            set
            {
                if (selectedCellGuideLineColor == value)
                {
                    return;
                }

                selectedCellGuideLineColor = value;
                OnPropertyChanged("SelectedCellGuideLineColor");
            }
        }

        public Color CellNumberColor
        {
            get { return cellNumberColor; }
            set
            {
                if (cellNumberColor == value)
                {
                    return;
                }

                cellNumberColor = value;
                OnPropertyChanged("CellNumberColor");
            }
        }

        public Color SelectedCellNumberColor
        {
            get { return selectedCellNumberColor; }
            set
            {
                if (selectedCellNumberColor == value)
                {
                    return;
                }

                selectedCellNumberColor = value;
                OnPropertyChanged("SelectedCellNumberColor");
            }
        }

        [Browsable(false)]
        public Bitmap SelectedCellImage
        {
            get
            {
                // Null when the cells have not been built yet; a built cell's Image is itself null
                // when no source image was set.
                if (cellImages.Count <= 0) return null;
                return cellImages[selectedCellIndex].Image;
            }
        }

        [Browsable(false)]
        public Point SelectedCellLocation
        {
            get
            {
                if (cellImages.Count <= 0) return Point.Empty;
                return cellImages[selectedCellIndex].Position;
            }
        }

        [Browsable(false)]
        public Size SelectedCellSize
        {
            get
            {
                if (cellImages.Count <= 0) return Size.Empty;
                return cellImages[selectedCellIndex].Size;
            }
        }

        protected int CellCount
        {
            get { return rowCount * columnCount; }
        }

        /// <summary>
        /// 디자이너의 lifetime 끝나가고 이벤트 핸들러 없어지기 전에
        /// 반드시 먼저 다스려 주어야 하는....
        /// 이미지 갯수 변경 때문에 이벤트 핸들러가 먼저 없어져 이벤트 실패 날수 있음..
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Cell bitmaps are released whichever way Dispose is reached; the disposing flag is
            // not consulted.
            ClearDivisionImages();
        }

        private void ClearDivisionImages()
        {
            // Each cell bitmap is disposed before the list is emptied, so no slice outlives its
            // entry.
            foreach (CellImage dimg in cellImages)
            {
                if (dimg.Image != null) dimg.Image.Dispose();
            }
            cellImages.Clear();
        }

        protected void DrawLines(Graphics g, int cellIndex, Rectangle cellRect)
        {
            // Selection changes only the guide line and number colours; the border is drawn the
            // same for every cell.
            bool isSelectedCell = cellIndex == selectedCellIndex;

            // draw cell border
            if (showCellLine)
            {
                using (Pen pen = new Pen(cellLineColor, cellLineSize))
                {
                    g.DrawRectangle(pen, cellRect);
                }
            }

            if (showCellGuideLine)
            {
                using (Pen pen = new Pen(isSelectedCell ? selectedCellGuideLineColor : cellGuideLineColor, cellGuideLineSize))
                {
                    // Centre lines use integer halving: a cell at X=0 with Width 101 gets its
                    // vertical line at x=50.
                    g.DrawLine(pen, cellRect.X + cellRect.Width / 2, cellRect.Y, cellRect.X + cellRect.Width / 2, cellRect.Y + cellRect.Height);
                    g.DrawLine(pen, cellRect.X, cellRect.Y + cellRect.Height / 2, cellRect.X + cellRect.Width, cellRect.Y + cellRect.Height / 2);
                }
            }

            // draw cell number
            if (showCellNumber)
            {
                using (SolidBrush brush = new SolidBrush(isSelectedCell ? selectedCellNumberColor : cellNumberColor))
                {
                    // The number is 1-based and drawn at the cell's top-left corner in the
                    // control's Font, set to bold Tahoma in InitializeComponent.
                    g.DrawString((cellIndex + 1).ToString(), Font, brush, cellRect.X, cellRect.Y);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Lazy rebuild after ClearDivisionImages has emptied the list because of a size or
            // grid change.
            if (cellImages.Count <= 0) MakeCellImages();

            int cellIndex = 0;
            Rectangle cellRect;

            foreach (CellImage dimg in cellImages)
            {
                cellRect = new Rectangle(dimg.Position, dimg.Size);

                // Cells outside the invalidated area are skipped, but cellIndex is still advanced
                // so it stays equal to the list position.
                if (Rectangle.Intersect(e.ClipRectangle, cellRect) == Rectangle.Empty)
                {
                    cellIndex++;
                    continue;     // out of clip rectangle
                }

                // Drawn at its position without scaling, because MakeCellImages already sized the
                // bitmap to the cell.
                if (dimg.Image != null) e.Graphics.DrawImage(dimg.Image, dimg.Position);
                DrawLines(e.Graphics, cellIndex, cellRect);
                cellIndex++;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            Point mousePoint = new Point(e.X, e.Y);
            int cellIndex = 0;
            Rectangle cellRect;

            foreach (CellImage dimg in cellImages)
            {
                cellRect = new Rectangle(dimg.Position, dimg.Size);

                // Cells tile without overlap, so at most one contains the point. A click outside
                // every cell, or before the cells are built, leaves the selection unchanged.
                if (cellRect.Contains(mousePoint))
                {
                    SelectedCellIndex = cellIndex;
                    break;
                }
                cellIndex++;
            }

            // A right click also selects the cell under it before the context menu opens at that
            // point, converted to screen coordinates.
            if (e.Button == MouseButtons.Right && ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(PointToScreen(mousePoint));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Cell positions depend on Width and Height, so the list is dropped; the Invalidate
            // makes OnPaint rebuild it for the new size.
            ClearDivisionImages();
            if (IsHandleCreated) this.Invalidate();
            base.OnSizeChanged(e);
        }

        protected void MakeCellImages()
        {
            // Leftover pixels go one each to the first cells. For Width 10 and 3 columns, the unit
            // is 3 with remainder 1, giving widths 4, 3, 3 at x = 0, 4, 7, which covers all 10
            // pixels.
            Size unitCellSize = new Size(Width / columnCount, Height / rowCount);
            Size unitCellSizeRemain = new Size(Width % columnCount, Height % rowCount);
            Size cellImageSize = Size.Empty;
            Size cellImageSizeRemain = Size.Empty;

            if (sourceImage != null)
            {
                cellImageSize = new Size(sourceImage.Width / columnCount, sourceImage.Height / rowCount);
                cellImageSizeRemain = new Size(sourceImage.Width % columnCount, sourceImage.Height % rowCount);
            }

            // Appends to cellImages without clearing it, so callers first empty the list or call
            // this only when it is empty.
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex < columnCount; colIndex++)
                {
                    CellImage dimg = new CellImage();

                    dimg.Position = new Point(
                        (colIndex * unitCellSize.Width) + (colIndex < unitCellSizeRemain.Width ? colIndex : unitCellSizeRemain.Width),
                        (rowIndex * unitCellSize.Height) + (rowIndex < unitCellSizeRemain.Height ? rowIndex : unitCellSizeRemain.Height)
                        );
                    dimg.Size = new Size(
                         unitCellSize.Width + (colIndex < unitCellSizeRemain.Width ? 1 : 0),
                         unitCellSize.Height + (rowIndex < unitCellSizeRemain.Height ? 1 : 0)
                        );

                    if (sourceImage != null)
                    {
                        // Graphics.FromImage cannot draw into indexed pixel formats, so those
                        // sources get a 32bpp ARGB cell bitmap instead; other formats are kept.
                        dimg.Image = new Bitmap(dimg.Size.Width, dimg.Size.Height, (sourceImage.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : sourceImage.PixelFormat);
                        using (Graphics g = Graphics.FromImage(dimg.Image))
                        {
                            // Copies a source slice of cellImageSize, stretched to the cell's
                            // size. Its origin is shifted by the source remainder the same way as
                            // on screen: a 7-pixel-wide source in 3 columns gives slices 2 wide
                            // starting at x = 0, 3, 5.
                            g.DrawImage(sourceImage,
                                new Rectangle(0, 0, dimg.Image.Width, dimg.Image.Height),
                                (colIndex * cellImageSize.Width) + (colIndex < cellImageSizeRemain.Width ? colIndex : cellImageSizeRemain.Width),
                                (rowIndex * cellImageSize.Height) + (rowIndex < cellImageSizeRemain.Height ? rowIndex : cellImageSizeRemain.Height),
                                cellImageSize.Width,
                                cellImageSize.Height,
                                GraphicsUnit.Pixel);
                        }
                    }

                    cellImages.Add(dimg);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Building before the first paint lets the Selected* properties return real values as
            // soon as the control has loaded.
            if (cellImages.Count <= 0) MakeCellImages();

            base.OnLoad(e);
        }

        public void DrawLines(Bitmap bitmap, int cellIndex)
        {
            // An index past the last cell returns without drawing. Otherwise the overlays are
            // drawn into a rectangle at the origin with the size of that cell's Image.
            if (cellImages.Count <= cellIndex) return;

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                DrawLines(g, cellIndex, new Rectangle(new Point(0, 0), cellImages[cellIndex].Image.Size));
            }
        }

        public Bitmap CloneSelectedImage()
        {
            // Null when there are no cells or no source image. The overlays are drawn onto the
            // clone, so the stored cell bitmap stays without lines or numbers.
            if (SelectedCellImage == null) return null;
            Bitmap bmp = SelectedCellImage.Clone() as Bitmap;
            DrawLines(bmp, selectedCellIndex);
            return bmp;
        }

        public void RefreshCellImages()
        {
            // Clears first because MakeCellImages only appends.
            ClearDivisionImages();
            MakeCellImages();
        }

        protected override void Dispose(bool disposing)
        {
            // The cell bitmaps are released before the designer components and the base control
            // are disposed.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Position and Size are in client coordinates. Image is null when the grid was built
        /// without a source image.
        /// </summary>
        public class CellImage
        {
            public Point Position { get; set; }
            public Size Size { get; set; }
            public Bitmap Image { get; set; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Double buffering avoids flicker while the per-cell bitmaps and overlays are redrawn, and
        /// the Font set here is the one DrawLines uses for cell numbers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageDivider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.Name = "ImageDivider";
            this.Size = new System.Drawing.Size(314, 173);
            this.ResumeLayout(false);

        }
    }
}

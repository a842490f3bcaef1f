/*
 * Shows a square grid of 2 to 8 tiles per side as numbered rectangles and lets the user drag
 * across tiles to merge them into larger square blocks. The list of cells is the shared state:
 * InitializeMatrix fills it with single tiles, LayoutMatrix turns each cell's grid position and
 * side length into a pixel rectangle, and OnPaint draws them. Mouse down, move and up drive a
 * selection; each move computes the square block that fits the drag and highlights it, and release
 * replaces those cells with one merged cell. After each rebuild or merge a thumbnail is drawn into
 * an off-screen buffer, which the picture box paints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.GridLayoutDesigner
{
    public partial class GridLayoutDesigner : XtraUserControl
    {
        /// <summary>
        /// Width over height of the area the grid may fill, so tiles stay 4:3 however the panel is
        /// sized.
        /// </summary>
        private const float ASPECT_RATIO = 4.0f / 3.0f;
        /// <summary>
        /// Gap in pixels between neighbouring tiles; merged blocks also span the gaps they cover.
        /// </summary>
        private const int MATRIX_SPACING = 5;
        private Color highlightColor = Color.FromArgb(20, 20, 190);

        /// <summary>
        /// Every cell currently in the grid, in the order used for the numbers drawn on them; a
        /// merged cell takes the list position of the first cell it replaced.
        /// </summary>
        private IList<MatrixCell> matrix = new List<MatrixCell>();
        /// <summary>
        /// Cells highlighted by the current drag; always a subset of the grid list, and merged on
        /// mouse release if not empty.
        /// </summary>
        private IList<MatrixCell> markedCells = new List<MatrixCell>();

        private Point mouseStart = new Point();
        private Point mouseCurr = new Point();
        private Point mouseLast = new Point();

        private MatrixCell origin = null;
        private MatrixCell current = null;

        private bool mouseSelecting = false;

        private Pen mySelectionPen = new Pen(Brushes.Blue);
        private Pen blackPen = new Pen(Color.Black, 1);

        private Font drawFont = new Font("Tahoma", 16);
        private SolidBrush drawBrush = new SolidBrush(Color.LightGray);

        private MouseDirection lastMovement;
        private System.Drawing.BufferedGraphicsContext grfxContext;
        private System.Drawing.BufferedGraphics buffGrfx;

        /// <summary>
        /// Sets up double buffering, then the thumbnail buffer, then the grid; the buffer has to
        /// exist before InitializeMatrix runs, because it calls DrawSmallPicture, which draws into
        /// it.
        /// </summary>
        public GridLayoutDesigner()
        {
            InitializeComponent();

            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                          System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                          System.Windows.Forms.ControlStyles.DoubleBuffer, true);

            grfxContext = System.Drawing.BufferedGraphicsManager.Current;
            grfxContext.MaximumBuffer = new System.Drawing.Size(Width + 1, Height + 1);
            // The buffer is bound to the picture box and sized to it, so DrawSmallPicture draws in
            // picture box coordinates.
            buffGrfx = grfxContext.Allocate(pictureBoxLayoutImage.CreateGraphics(), 
                new Rectangle(0, 0, pictureBoxLayoutImage.Width, pictureBoxLayoutImage.Height));
            
            pictureBoxLayoutImage.Paint += new PaintEventHandler(pictureBoxLayoutImage_Paint);

            InitializeMatrix();
            DrawSmallPicture();
        }

        #region Public Properties

        /// <summary>
        /// Side length of the grid in tiles, read from the spin editor, whose range is 2 to 8.
        /// </summary>
        public int MatrixSize
        {
            get
            {
                return Convert.ToInt16(spinMatrixSize.EditValue);
            }
        }

        /// <summary>
        /// Widest grid that fits the panel at 4:3. With the designer panel of 785 by 507, 507 × 4/3
        /// = 676, which is under 785, so 676.
        /// </summary>
        public int MaxMatrixWidth
        {
            get 
            {
                int width = (int)(panMatrixPosition.Height * ASPECT_RATIO);
                return (width >= panMatrixPosition.Width) ? panMatrixPosition.Width : width;
            }
        }

        /// <summary>
        /// Tallest grid that fits the panel at 4:3. With 785 by 507, 785 / (4/3) = 588, which is
        /// not under 507, so 507.
        /// </summary>
        public int MaxMatrixHeight
        {
            get 
            {
                int height = (int)(panMatrixPosition.Width / ASPECT_RATIO);
                return (height >= panMatrixPosition.Height) ? panMatrixPosition.Height : height;
            }
        }

        #endregion

        #region Control OnPaint

        /// <summary>
        /// Draws each cell and numbers it from 1 in list order, then the drag rectangle while a
        /// selection is active; errors are logged instead of thrown out of painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                int i = 1;
                foreach (MatrixCell cell in matrix)
                    DrawMatrixCell(cell, e.Graphics, i++);

                if (mouseSelecting)
                    DrawMouseSelectRectangle(e.Graphics);

                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Recomputes every cell rectangle after each layout pass, so the grid follows the anchored
        /// panel when the control is resized.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutMatrix();
        }

        #endregion

        #region Drawing Methods

        private void DrawMatrixCell(MatrixCell cell, Graphics graphics, int index)
        {
            using (SolidBrush b = new SolidBrush(cell.Color))
            {
                System.Drawing.SizeF drawStringSize = graphics.MeasureString(index.ToString(), drawFont);

                // Centre of the cell; the label offset below moves the text back by half its
                // measured size so the number is centred there.
                float x = cell.Cell.X + cell.Cell.Width / 2;
                float y = cell.Cell.Y + cell.Cell.Height / 2;
                System.Drawing.Point labelOffset = new System.Drawing.Point(-(int)drawStringSize.Width / 2, -(int)drawStringSize.Height / 2);

                graphics.FillRectangle(b, cell.Cell);
                graphics.DrawString(index.ToString(), drawFont, drawBrush, x + labelOffset.X, y + labelOffset.Y);
            }
        }

        private void DrawMouseSelectRectangle(Graphics graphics)
        {
            graphics.DrawRectangle(mySelectionPen, GetRectangleFromPoints(mouseStart, mouseCurr));
        }

        /// <summary>
        /// Draws each cell as an outline in the thumbnail buffer, using grid positions rather than
        /// pixel rectangles, then invalidates the picture box so its Paint handler copies the
        /// buffer to screen.
        /// </summary>
        private void DrawSmallPicture()
        {
            buffGrfx.Graphics.Clear(BackColor);

            // Two pixels are held back so the outline of the last row and column stays inside the
            // box. For the 82 by 62 box at size 2, tiles are 40 by 30, and a block of side 2 at
            // (0,0) is 80 by 60.
            int cellWidth = (pictureBoxLayoutImage.Width - 2)  / MatrixSize;
            int cellHeight = (pictureBoxLayoutImage.Height - 2)  / MatrixSize;

            foreach (MatrixCell cell in matrix)
            {
                int xPos = cell.StartGridLocation.X * cellWidth;
                int yPos = cell.StartGridLocation.Y * cellHeight;
                int width = cell.AspectSize * cellWidth;
                int height = cell.AspectSize * cellHeight;

                buffGrfx.Graphics.DrawRectangle(blackPen, new System.Drawing.Rectangle(xPos, yPos, width, height));
            }

            pictureBoxLayoutImage.Invalidate();
        }

        private void pictureBoxLayoutImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                buffGrfx.Render(e.Graphics);
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// A selection starts only when the left button is pressed over a cell; a press in the gaps
        /// or outside the grid is ignored.
        /// </summary>
        private void GridLayoutDesigner_MouseDown(object sender, MouseEventArgs e)
        {
            MatrixCell cell = GetCurrentCell(e.Location);

            if (e.Button == MouseButtons.Left && cell != null)
            {
                mouseStart = e.Location;
                mouseCurr = e.Location;
                origin = cell;
                mouseSelecting = true;
            }
        }

        /// <summary>
        /// On left release, merges the highlighted block if there is one, then clears all
        /// highlights; a drag with no valid square merges nothing.
        /// </summary>
        private void GridLayoutDesigner_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseLast = e.Location;
                mouseSelecting = false;

                if (markedCells.Count > 0)
                    CondenseSelectedMatrixCells();

                ResetSelectedMatrixCells();
                Invalidate();
            }
        }

        /// <summary>
        /// Recomputes the candidate block on every move over a cell: highlights are cleared first,
        /// so only the latest square stays marked. The drag rectangle is repainted even when the
        /// pointer is between cells.
        /// </summary>
        private void GridLayoutDesigner_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && mouseSelecting)
            {
                MatrixCell cell = GetCurrentCell(e.Location);
                if (cell != null)
                {
                    mouseCurr = e.Location;
                    current = cell;
                     
                    SetMouseDirection();
                    ResetSelectedMatrixCells();

                    IList<MatrixCell> match = FindAspectGrid();
                    MarkIntersectedGridCell(match);
                }

               Invalidate();
            }
        }

        #endregion

        #region Matrix Calculation

        /// <summary>
        /// Discards all merges and rebuilds the grid as single tiles in row-major order, each at
        /// (column, row) with side 1, then lays out, redraws the thumbnail and repaints.
        /// </summary>
        private void InitializeMatrix()
        {
            btnClear.Enabled = false;

            matrix.Clear();
            for (int i = 0; i < MatrixSize; i++)
            {
                for (int j = 0; j < MatrixSize; j++)
                {
                    MatrixCell cell = new MatrixCell();
                    cell.Color = Color.Black;
                    cell.StartGridLocation = new Point(j, i);
                    cell.AspectSize = 1;
                    matrix.Add(cell);
                }
            }

            LayoutMatrix();
            DrawSmallPicture();

            Invalidate();
        }

        /// <summary>
        /// Tile size comes from the 4:3 area less the gaps. At size 2 with a 676 by 507 area: (676
        /// − 5) / 2 = 335 wide and (507 − 5) / 2 = 251 high; the tile at column 1 starts at 1 × 340
        /// + panel left, and a block of side 2 is 335 × 2 + 5 = 675 wide.
        /// </summary>
        private void LayoutMatrix()
        {
            int spacing = MATRIX_SPACING * (MatrixSize - 1);
            int cellWidth = (MaxMatrixWidth - spacing) / MatrixSize;
            int cellHeight = (MaxMatrixHeight - spacing) / MatrixSize;

            // Shared by all cells and read by FindAspectGrid and GetAspectRectangle to turn pixel
            // extents back into tile counts.
            MatrixCell.DefaultSize = new Size(cellWidth, cellHeight);
            
            foreach (MatrixCell cell in matrix)
            {
                int xPos = cell.StartGridLocation.X * (cellWidth + MATRIX_SPACING) + panMatrixPosition.Left;
                int yPos = cell.StartGridLocation.Y * (cellHeight + MATRIX_SPACING) + panMatrixPosition.Top;
                int width = cellWidth * cell.AspectSize + (cell.AspectSize - 1) * MATRIX_SPACING;
                int height = cellHeight * cell.AspectSize + (cell.AspectSize - 1) * MATRIX_SPACING;

                cell.Cell = new Rectangle(new Point(xPos, yPos), new Size(width, height));
            }
        }

        /// <summary>
        /// The merged cell goes in at the list position of the first marked cell, so it keeps that
        /// cell's number in the drawing.
        /// </summary>
        private void CondenseSelectedMatrixCells()
        {
            btnClear.Enabled = true;

            int index = matrix.IndexOf(markedCells[0]);
            foreach (MatrixCell cell in markedCells)
                matrix.Remove(cell);

            // Must run after the removals so the new cell is not among the cells being removed.
            MatrixCell newCell = GetCondensedCell(markedCells);

            matrix.Insert(index, newCell);
            DrawSmallPicture();
        }

        /// <summary>
        /// Builds one cell whose pixel rectangle is the bounding box of all given cells and whose
        /// grid position is that of the first of them.
        /// </summary>
        private MatrixCell GetCondensedCell(IList<MatrixCell> removeAll)
        {
            MatrixCell first = removeAll[0];
            int left = int.MaxValue;
            int top = int.MaxValue;

            int right = int.MinValue;
            int bottom = int.MinValue;

            // Tracks the columns covered by the blocks. Because the block is square, the column
            // span is also its row span.
            int minSize = int.MaxValue;
            int maxSize = 1;

            foreach (MatrixCell cell in removeAll)
            {
                minSize = (cell.StartGridLocation.X < minSize) ? cell.StartGridLocation.X : minSize;
                maxSize = (cell.StartGridLocation.X + cell.AspectSize - 1 > maxSize) ? cell.StartGridLocation.X + cell.AspectSize - 1 : maxSize;

                left = (cell.Cell.Left < left) ? cell.Cell.Left : left;
                top = (cell.Cell.Top < top) ? cell.Cell.Top : top;
                right = (cell.Cell.Right > right) ? cell.Cell.Right : right;
                bottom = (cell.Cell.Bottom > bottom) ? cell.Cell.Bottom : bottom;
            }

            return new MatrixCell()
            {
                Cell = new Rectangle(left, top, Math.Abs(left - right), Math.Abs(top - bottom)),
                StartGridLocation = first.StartGridLocation,
                AspectSize = maxSize - minSize + 1 //add one for 0 because we need count not diff
            };
        }
        #endregion

        #region Matrix Syncing Methods

        /// <summary>
        /// Clears the marked list and paints every cell black again, undoing any highlight.
        /// </summary>
        private void ResetSelectedMatrixCells()
        {
            markedCells.Clear();
            
            foreach (MatrixCell cell in matrix)
                cell.Color = Color.Black;
        }

        private void MarkIntersectedGridCell(IList<MatrixCell> aspectGridCells)
        {
            markedCells.Clear();
            foreach (MatrixCell cell in aspectGridCells)
            {
                cell.Color = highlightColor;
                markedCells.Add(cell);
            }

        }
        #endregion

        #region Matrix Calculation Methods
  
        /// <summary>
        /// Returns the first cell whose rectangle contains the point, or null. A 1-by-1 rectangle
        /// at the point is intersected with each cell; a hit has X equal to the point's X, so only
        /// points right of X = 0 can match.
        /// </summary>
        private MatrixCell GetCurrentCell(Point location)
        {
            Rectangle mouseRect = new Rectangle(location.X, location.Y, 1, 1);
            foreach (MatrixCell cell in matrix)
            {
                Rectangle intersection = Rectangle.Intersect(cell.Cell, mouseRect);
                if (intersection.X > 0)
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Turns the drag rectangle into the smallest square block of whole cells covering it, or
        /// an empty list when the drag touches only one cell or no valid square exists.
        /// </summary>
        private IList<MatrixCell> FindAspectGrid()
        {
            Rectangle rectFromPoints = GetRectangleFromPoints(mouseStart, mouseCurr);
            IList<MatrixCell> initialCollection = GetIntersectedCells(rectFromPoints);

            if (initialCollection.Count > 0)
            {
                MatrixCell tm = initialCollection[0];
                MatrixCell l = tm;
                MatrixCell r = tm;
                MatrixCell bm = tm;

                foreach (MatrixCell cell in initialCollection)
                {
                    tm = (tm.Cell.Top < cell.Cell.Top) ? tm : cell;
                    bm = (bm.Cell.Bottom < cell.Cell.Bottom) ? cell : bm;
                    l = (l.Cell.Left < cell.Cell.Left) ? l : cell;
                    r = (r.Cell.Right < cell.Cell.Right) ? cell : r;
                }

                // If one cell is topmost, bottommost, leftmost and rightmost at once, only one
                // cell is touched, and there is nothing to merge.
                if (tm != bm || tm != l || tm != r)
                {
                    // Adding one gap turns the pixel span into whole tile pitches. Two tiles 335
                    // wide span 675; (675 + 5) / 340 = 2 columns, while one row of 251 gives (251
                    // + 5) / 256 = 1, so the square has side 2.
                    int width = r.Cell.Right - l.Cell.Left + MATRIX_SPACING;
                    int height = bm.Cell.Bottom + MATRIX_SPACING - tm.Cell.Top;

                    int maxAspectGridSize = ((width / (MatrixCell.DefaultSize.Width + MATRIX_SPACING)) > (height / (MatrixCell.DefaultSize.Height + MATRIX_SPACING))) ?
                                          (width / (MatrixCell.DefaultSize.Width + MATRIX_SPACING)) : (height / (MatrixCell.DefaultSize.Height + MATRIX_SPACING));

                    Rectangle tempRect = GetAspectRectangle(tm, bm, l, r, maxAspectGridSize);
                    IList<MatrixCell> fixedCollection = GetIntersectedCells(tempRect);

                    // The square is kept only if it stays inside the grid area and cuts through no
                    // merged cell.
                    if (CheckCellsFullyInRectangle(tempRect, fixedCollection))
                        return fixedCollection;
                }
            }

            return new List<MatrixCell>();
        }

        /// <summary>
        /// True only when the rectangle lies within the 4:3 grid area and contains each listed cell
        /// entirely.
        /// </summary>
        private bool CheckCellsFullyInRectangle(Rectangle newAspect, IList<MatrixCell> cellsInNewAspectRect)
        {
            if ((newAspect.Top < panMatrixPosition.Top) 
                || (newAspect.Bottom > panMatrixPosition.Top + MaxMatrixHeight) 
                || (newAspect.Left < panMatrixPosition.Left) 
                || (newAspect.Right > panMatrixPosition.Left + MaxMatrixWidth))
                return false;

            foreach (MatrixCell cell in cellsInNewAspectRect)
                if ((newAspect.Top > cell.Cell.Top) 
                    || (newAspect.Bottom < cell.Cell.Bottom) 
                    || (newAspect.Left > cell.Cell.Left) 
                    || (newAspect.Right < cell.Cell.Right))
                    return false;

            return true;
        }

        /// <summary>
        /// Builds a square of the given side in tiles and anchors it at the corner where the drag
        /// began, so it grows in the drag direction. Because Up is 0, a left-and-up drag is just
        /// Left and a right-and-up drag just Right, so the four cases cover every value
        /// SetMouseDirection sets.
        /// </summary>
        private Rectangle GetAspectRectangle(MatrixCell topMost, MatrixCell bottomMost, 
            MatrixCell leftMost, MatrixCell rightMost, int maxAspectGridSize)
        {
            int height = MatrixCell.DefaultSize.Height * maxAspectGridSize + MATRIX_SPACING * (maxAspectGridSize - 1);
            int width = MatrixCell.DefaultSize.Width * maxAspectGridSize + MATRIX_SPACING * (maxAspectGridSize - 1);

            Point pStart = new Point();
            switch (lastMovement)
            {
                case MouseDirection.Left:
                    pStart.X = rightMost.Cell.Right - width;
                    pStart.Y = bottomMost.Cell.Bottom - height;
                    break;
                case MouseDirection.Right:
                    pStart.X = leftMost.Cell.Left;
                    pStart.Y = bottomMost.Cell.Bottom - height;
                    break;
                case MouseDirection.Left | MouseDirection.Down:
                    pStart.X = rightMost.Cell.Right - width;
                    pStart.Y = topMost.Cell.Top;
                    break;
                case MouseDirection.Right | MouseDirection.Down:
                    pStart.X = leftMost.Cell.Left;
                    pStart.Y = topMost.Cell.Top;
                    break;
            }

            return new Rectangle(pStart, new Size(width, height));
        }

        /// <summary>
        /// Collects, in grid order, the cells the rectangle overlaps; a non-empty intersection has
        /// a positive X or Y here because the grid sits inside the panel.
        /// </summary>
        private IList<MatrixCell> GetIntersectedCells(Rectangle intersectingRect)
        {
            IList<MatrixCell> cells = new List<MatrixCell>();
            foreach (MatrixCell cell in matrix)
            {
                Rectangle intersection = Rectangle.Intersect(cell.Cell, intersectingRect);
                if ((intersection.X > 0) || (intersection.Y > 0))
                    cells.Add(cell);
            }
            return cells;
        }

        /// <summary>
        /// Normalises two corners in any order into a rectangle with non-negative size, so dragging
        /// up or left still gives a valid rectangle.
        /// </summary>
        private Rectangle GetRectangleFromPoints(Point p1, Point p2)
        {
            Point p = new Point();
            Size size = new Size();

            p.X = (p1.X < p2.X) ? p1.X : p2.X;
            p.Y = (p1.Y < p2.Y) ? p1.Y : p2.Y;
            size.Width = Math.Abs(p1.X - p2.X);
            size.Height = Math.Abs(p1.Y - p2.Y);

            return new Rectangle(p, size);
        }

        /// <summary>
        /// Compares the current point with the press point; equal X counts as Left and equal Y as
        /// Up.
        /// </summary>
        private void SetMouseDirection()
        {
            lastMovement = (mouseStart.X < mouseCurr.X) ? MouseDirection.Right : MouseDirection.Left;
            lastMovement |= (mouseStart.Y < mouseCurr.Y) ? MouseDirection.Down : MouseDirection.Up;
        }

        private string GetLabel(MatrixCell cell)
        {
            return matrix.IndexOf(cell).ToString();
        }

        #endregion

        #region MatrixCell

        /// <summary>
        /// One tile or merged block: its pixel rectangle, draw colour, top-left position in grid
        /// units (column, row), and side length in tiles.
        /// </summary>
        private class MatrixCell
        {
            /// <summary>
            /// Size of one single tile in pixels; LayoutMatrix overwrites it on every layout.
            /// </summary>
            public static Size DefaultSize = new Size(120, 90);

            public Rectangle Cell { get; set; }
            public Color Color { get; set; }
            public Point StartGridLocation { get; set; }
            public int AspectSize { get; set; }
        }
        #endregion

        /// <summary>
        /// Bit flags that combine a horizontal and a vertical direction; Up has no bit of its own.
        /// </summary>
        enum MouseDirection
        {
            Up = 0,
            Down = 1 << 1,
            Left = 1 << 2,
            Right = 1 << 3
        }

        /// <summary>
        /// Any change to the grid size rebuilds the grid and drops all merges.
        /// </summary>
        private void spinMatrixSize_EditValueChanged(object sender, EventArgs e)
        {
            InitializeMatrix();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            InitializeMatrix();
        }

        private void btnFinished_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void btnAutoName_Click(object sender, EventArgs e)
        {

        }

        private void txtLayoutName_EditValueChanged(object sender, EventArgs e)
        {

        }

       

      
    }
}

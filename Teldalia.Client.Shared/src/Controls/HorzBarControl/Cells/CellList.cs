using System;
using System.Collections;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.HorzBarControl.Cells
{
    /// <summary>
    /// Pseudo array of DrawCell objects
    /// </summary>
    public class CellList : ArrayList
    {
        /// <summary>
        /// This hides the ArrayList indexer, so an out-of-range index returns null instead of
        /// throwing. That only applies through a CellList reference; through an ArrayList reference
        /// the base indexer still throws. It is read-only here, so elements are set through the
        /// base class.
        /// </summary>
        public new DrawCell this[ int index ]
        {
            get
            {
                if ( index < 0 || index >= this.Count )
                    return null;
                return ( DrawCell )base[ index ];
            }
        }


        /// <summary>
        /// Drawa all cells in a list in reverse order so cell that is dragged from below will be at the top.
        /// Also draw string tracker for selected cell.
        /// </summary>
        /// <param name="g">Graphics</param>
        public void Draw( Graphics g )
        {
            int k = Count;

            // Cells are drawn from the last index down, so index 0 is painted last and ends up on
            // top. Each selected cell's tracker is painted right after that cell, so a lower-index
            // cell that overlaps it can cover it.
            for ( int i = k - 1; i >= 0; --i )
            {
                DrawCell cellLocal = this[ i ];

                cellLocal.Draw( g );

                if ( cellLocal.Selected )
                    cellLocal.DrawTracker( g );
            }
        }

        /// <summary>
        /// Returns index of cell that is contain point
        /// </summary>
        /// <param name="point">Point to find</param>
        /// <returns>Index of cell that is contain specified point or -1 if such a cell is not exist.</returns>
        public int Contains( Point point )
        {
            // The search starts at index 0, the topmost painted cell, so hit-testing matches what
            // is seen on screen. Rectangle.Contains excludes the right and bottom edges. An empty
            // list gives -1.
            int containsAt = 0;

            // foreach casts every element to DrawCell, so this method and every other loop here
            // need the list to hold only non-null DrawCell objects.
            foreach ( DrawCell cell in this )
            {
                if ( cell.Bounds.Contains( point ) )
                    return containsAt;

                ++containsAt;
            }

            return -1;
        }

        /// <summary>
        /// Get rectangle of first cell that intersects with specified rectangle
        /// </summary>
        /// <param name="rectangle">Rectangle on items list that repaint at GraphicItemForm</param>
        /// <returns>Rectangle of first cell that intersects with specified rectangle</returns>
        public Rectangle GetFirstRectIntersectsWith( Rectangle rectangle )
        {
            // IntersectsWith is false for rectangles that only touch along an edge.
            // Rectangle.Empty is returned when nothing intersects.
            foreach ( DrawCell cell in this )
            {
                if ( cell.Bounds.IntersectsWith( rectangle ) )
                    return cell.Bounds;
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Get first cell that intersects with specified rectangle
        /// </summary>
        /// <param name="rectangle">Rectangle on items list that repaint at GraphicItemForm</param>
        /// <returns>First cell that intersects with specified rectangle</returns>
        public DrawCell GetFirstCellIntersectsWith( Rectangle rectangle )
        {
            foreach ( DrawCell cell in this )
            {
                if ( cell.Bounds.IntersectsWith( rectangle ) )
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Gets first selected cell in list
        /// </summary>
        public DrawCell GetFirstSelectedCell()
        {
            foreach ( DrawCell cell in this )
            {
                if ( cell.Selected )
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Get rectangle of last cell that intersects with specified rectangle
        /// </summary>
        /// <param name="rectangle">Rectangle on items list that repaint at GraphicItemForm</param>
        /// <returns>Rectangle of last cell that intersects with specified rectangle</returns>
        public Rectangle GetLastRectIntersectsWith( Rectangle rectangle )
        {
            // Searching from the last index finds the bottommost painted cell first.
            for ( int i = Count - 1; i >= 0; --i )
            {
                DrawCell cell = this[ i ];

                if ( cell.Bounds.IntersectsWith( rectangle ) )
                    return cell.Bounds;
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Get last cell that intersects with specified rectangle
        /// </summary>
        /// <param name="rectangle">Rectangle on items list that repaint at GraphicItemForm</param>
        /// <returns>Last cell that intersects with specified rectangle</returns>
        public DrawCell GetLastCellIntersectsWith( Rectangle rectangle )
        {
            for ( int i = Count - 1; i >= 0; --i )
            {
                DrawCell cell = this[ i ];

                if ( cell.Bounds.IntersectsWith( rectangle ) )
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Gets last selected cell in list
        /// </summary>
        public DrawCell GetLastSelectedCell()
        {
            for ( int i = Count - 1; i >= 0; --i )
            {
                DrawCell cell = this[ i ];

                if ( cell.Selected )
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Select all cells that intersects with penRectangle
        /// </summary>
        /// <param name="rectangle">Rectangle to check intersects with items that repaint at GraphicItemForm</param>
        public void Select( Rectangle rectangle )
        {
            foreach ( DrawCell cell in this )
            {
                // This adds to the current selection; cells outside the rectangle keep whatever
                // state they had.
                if ( cell.Bounds.IntersectsWith( rectangle ) )
                    cell.Selected = true;
            }
        }

        /// <summary>
        /// Selects only the first containing cell, which is the topmost one drawn, and leaves any
        /// existing selection unchanged. If no cell contains the point, nothing changes.
        /// </summary>
        public void Select( Point point )
        {
            foreach ( DrawCell cell in this )
            {
                if ( cell.Bounds.Contains( point ) )
                {
                    cell.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Unselect all cells that intersects with penRectangle
        /// </summary>
        /// <param name="rectangle">Rectangle to check intersects with items that repaint at GraphicItemForm</param>
        public void UnselectInRectangle( Rectangle rectangle )
        {
            foreach ( DrawCell cell in this )
            {
                if ( cell.Bounds.IntersectsWith( rectangle ) )
                    cell.Selected = false;
            }
        }

        /// <summary>
        /// Unselect all selected cells
        /// </summary>
        public void UnselectAll()
        {
            foreach ( DrawCell cell in this )
            {
                cell.Selected = false;
            }
        }

        /// <summary>
        /// Select all cells
        /// </summary>
        public void SelectAll()
        {
            foreach ( DrawCell cell in this )
            {
                cell.Selected = true;
            }
        }
    }

}

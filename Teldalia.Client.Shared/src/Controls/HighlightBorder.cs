using System.Drawing;
using System.Windows.Forms;
 
namespace Teldalia.Client.Shared.Controls
{
    public class HighlightBorder
    {
        /// <summary>
        /// Hooks the layout and resize events of both controls, then adds four hidden panels to
        /// parentControl that together form a frame over sizeControl. The frame stays hidden until
        /// Show is called.
        /// </summary>
        public HighlightBorder( Color borderColor, int borderWidth, Control _parentControl, Control _sizeControl )
        {
            //get a reference to the control you want to highlight and its parent
            parentControl = _parentControl;
            sizeControl = _sizeControl;

            //add event handlers to size/reposition the border whent the control or it's parent move/resize
            parentControl.Layout += new LayoutEventHandler( parentControl_Layout );
            sizeControl.Resize += new System.EventHandler( this.sizeControl_Resize );
            sizeControl.Layout += new LayoutEventHandler( sizeControl_Layout );

            //set the border color
            BorderColor = borderColor;

            //set the border width
            BorderWidth = borderWidth;

            //add 4 panels to the control, one for each side of the border
            sides[ LEFT ] = AddPanel();
            sides[ TOP ] = AddPanel();
            sides[ RIGHT ] = AddPanel();
            sides[ BOTTOM ] = AddPanel();

            //indicate that the control had been loaded
            //this must be set before calling SizeBorder or it won't work
            isLoaded = true;

            //size the border
            SizeBorder();
        }

        #region Events
        private void sizeControl_Layout( object sender, LayoutEventArgs e )
        {
            SizeBorder();
        }

        private void parentControl_Layout( object sender, LayoutEventArgs e )
        {
            SizeBorder();
        }

        private void sizeControl_Resize( object sender, System.EventArgs e )
        {
            SizeBorder();
        }
        #endregion

        #region Member Variables
        //array of sides - the index of each panel corresponds to the HighlightBorder constants below
        private Panel[] sides = new Panel[ 4 ];

        //the control that should be highlighted
        private Control sizeControl;

        //the parent of the control to highlight
        private Control parentControl;

        //constants for making it easy to access the panels in the Sides array
        private const int LEFT = 0;
        private const int TOP = 1;
        private const int RIGHT = 2;
        private const int BOTTOM = 3;

        //indicates if the control has loaded
        private bool isLoaded = false;
        #endregion

        #region Properties
        /// <summary>
        /// The setter does not call SizeBorder, so a new width takes effect only at the next layout
        /// or resize.
        /// </summary>
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds a panel to the parent control
        /// </summary>
        private Panel AddPanel()
        {
            Panel panel = new Panel();
            panel.Visible = false;
            parentControl.Controls.Add( panel );
            // The color is copied only once, here, so BorderColor must be set before the panels
            // are added. Assigning BorderColor later does not recolor existing panels.
            panel.BackColor = BorderColor;
            return panel;
        }

        /// <summary>
        /// Sizes the border
        /// </summary>
        private void SizeBorder()
        {
            //check to see if the control has loaded
            if ( !isLoaded )
            {
                //if the control hasn't loaded - then return
                return;
            }

            //get the relative point for the control
            Point relativePoint = GetRelativePoint( Point.Empty );

            //set the size and position for the left panel
            sides[ LEFT ].Location = relativePoint;
            sides[ LEFT ].Size = new Size( BorderWidth, sizeControl.Height );

            //set the size and position for the top panel
            sides[ TOP ].Location = relativePoint;
            sides[ TOP ].Size = new Size( sizeControl.Width, BorderWidth );

            //set the size and position for the right panel
            sides[ RIGHT ].Location = new Point( relativePoint.X + sizeControl.Width - BorderWidth, relativePoint.Y );
            // The right and bottom sides are placed inside the control's width and height, so the
            // frame lies within sizeControl's area and the panels overlap at the corners. For
            // example, a width of 100 with BorderWidth 2 puts the right panel at offset 98,
            // covering columns 98 and 99.
            sides[ RIGHT ].Size = new Size( BorderWidth, sizeControl.Height );

            //set the size and position for the bottom panel
            sides[ BOTTOM ].Location = new Point( relativePoint.X, relativePoint.Y + sizeControl.Height - BorderWidth );
            sides[ BOTTOM ].Size = new Size( sizeControl.Width, BorderWidth );
        }

        /// <summary>
        /// Gets a relative point between the parent control and the control to highlight
        /// </summary>
        private Point GetRelativePoint( Point point )
        {
            // Maps a point from sizeControl's client coordinates to parentControl's client
            // coordinates by way of screen coordinates.
            return parentControl.PointToClient( sizeControl.PointToScreen( point ) );
        }

        /// <summary>
        /// Gets a relative rectangle between the parent control and the control to highlight
        /// </summary>
        private Rectangle GetRelativeRect( Rectangle rect )
        {
            return parentControl.RectangleToClient( sizeControl.RectangleToScreen( rect ) );
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows all the sides
        /// </summary>
        public void Show()
        {
            foreach ( Panel side in sides )
            {
                side.Visible = true;
                // Raises each side to the top of the parent's z-order so that sibling controls,
                // including sizeControl when it shares the parent, do not cover the frame.
                side.BringToFront();
            }
        }

        /// <summary>
        /// Hides all the sides
        /// </summary>
        public void Hide()
        {
            foreach ( Panel side in sides )
            {
                side.Visible = false;
            }
        }

        /// <summary>
        /// Get/Set whether or not all the border is visible
        /// </summary>
        public bool Visible
        {
            // Only the left panel is checked, because Show and Hide always change all four sides
            // together. Control.Visible also returns false while the parent itself is hidden.
            get { return sides[LEFT].Visible; }
            set
            {
                if ( value == true ) Show();
                else Hide();
            }
        }

        #endregion
    }
}

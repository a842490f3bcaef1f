/*
 * Holds the colors, border width and font for drawing a cell, with defaults set by field
 * initializers. The ExpandableObjectConverter lets a property grid expand an instance to edit
 * these values as nested properties. Clone gives an independent copy so one cell's appearance can
 * be changed without affecting another's.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Teldalia.Client.Shared.Controls.HorzBarControl.Cells
{
	/// <summary>
	/// Defines the appearance properties of a cell
	/// </summary>
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class CellAppearance : ICloneable
	{
        /// <summary>
        /// These initial values must match the DefaultValue attributes below, because the designer
        /// compares against those attributes to decide which values to serialize and what Reset
        /// restores.
        /// </summary>
        protected Color backColor = Color.White;
        protected Color foreColor = Color.Black;
        protected Color borderColor = Color.LightGray;
        protected int borderWidth = 2;
        protected Font font = new Font( "Tahoma", 8 );

		public CellAppearance()
		{
		}

        [Description( "Get or set background color." )]
        [DefaultValue( typeof( System.Drawing.Color ), "White" )]
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        [Description( "Get or set foreground color." )]
        [DefaultValue( typeof( System.Drawing.Color ), "Black" )]
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        [Description( "Get or set border color." )]
        [DefaultValue( typeof( System.Drawing.Color ), "LightGray" )]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        [DefaultValue( typeof( int ), "2" )]
        [Description( "Get or set border width." )]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        [Description( "Get or set font." )]
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// Colors and width are value types and copy directly, but the Font is cloned so the copy
        /// gets its own Font object; this requires Font to be non-null.
        /// </summary>
        public object Clone()
        {
            return new CellAppearance() { 
                BackColor = this.BackColor, 
                ForeColor = this.ForeColor,
                Font = ( Font )this.Font.Clone(),
                borderColor  = this.BorderColor,
                BorderWidth = this.BorderWidth };
        }
	}
}

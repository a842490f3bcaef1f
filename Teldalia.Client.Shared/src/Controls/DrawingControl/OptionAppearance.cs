/*
 * Holds the look of a drawn figure: pen colour and width, brush colour and hatch style, tracker
 * colour and an opacity value. Defaults come from the constants, which feed both the DefaultValue
 * attributes and the field initializers, so a property grid can tell edited settings from
 * defaults. The Alpha setter clamps its input, while the other setters store any value as given.
 * Clone copies every property into a new instance, so changes to the copy leave the source
 * untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Teldalia.Client.Shared.Controls.DrawingControl
{
    /// <summary>
    /// Lets a property grid show these settings as expandable sub-properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OptionAppearance : ICloneable
    {
        #region Local variable.

        /// <summary>
        /// Changing a constant here moves the attribute default and the initial field value
        /// together, keeping the pair in step.
        /// </summary>
        private const int DEFAULT_PEN_WIDTH = 2;
        private const HatchStyle DEFAULT_HATCH_STYLE = HatchStyle.Cross;
        private const string DEFAULT_PEN_COLOR = "Red";
        /// <summary>
        /// Pen and brush start with the same colour name but are kept in separate fields, so either
        /// can be changed alone.
        /// </summary>
        private const string DEFAULT_BRUSH_COLOR = "Red"; 
        private const string DEFAULT_TRACKER_COLOR = "Yellow";
        #endregion

        #region Property definitions

        /// <summary>
        /// Each DefaultValue must match its field initializer below, or the designer will treat the
        /// initial value as changed.
        /// </summary>
        [Description("Alpha value for figure.")]
        [DefaultValue(typeof(Single), "0.5")]
        public Single Alpha
        {
            get 
            {
                return this.alpha;
            }
            set 
            {
                // Out-of-range values are clamped rather than rejected: -0.3 becomes 0 and 1.7
                // becomes 1. Alpha always stays within 0 to 1.
                if (value < 0)
                {
                    // When alpha already sits at 0, a further negative value changes nothing and
                    // the setter returns early.
                    if (this.alpha == 0.0) return;
                    this.alpha = 0.0f;
                }
                else if (value > 1.0)
                {
                    // Same for the upper bound: with alpha at 1, a value like 3 leaves it as it
                    // is.
                    if (this.alpha == 1.0) return;
                    this.alpha = 1.0f;
                }
                else
                {
                    // Values inside the range, including exactly 0 and 1, are stored unchanged,
                    // for example 0.25 stays 0.25.
                    this.alpha = value;
                }
            }
        }

        [Description("Pen color for figure.")]
        [DefaultValue(typeof(Color), DEFAULT_PEN_COLOR)]
        public Color Color
        {
            get 
            {
                return this.color;
            }
            set 
            {
                color = value;
            }
        }

        [Description("Pen width for figure.")]
        [DefaultValue(DEFAULT_PEN_WIDTH)]
        public Int32 PenWidth 
        {
            get 
            {
                return this.penWidth;
            }
            // No range check: zero or negative widths are stored as given.
            set 
            {
                this.penWidth = value;
            }
        }

        [Description("Tracker color for figure.")]
        [DefaultValue(typeof(Color), DEFAULT_TRACKER_COLOR)]
        public Color TrackerColor
        {
            get 
            {
                return this.trackerColor;
            }
            set 
            {
                this.trackerColor = value;
            }
        }

        [Description("Brush hatch style for figure.")]
        [DefaultValue(DEFAULT_HATCH_STYLE)]
        public HatchStyle HatchStyle 
        {
            get 
            {
                return this.hatchBrushStyle; 
            }
            set 
            {
                this.hatchBrushStyle = value;
            }
        }

        [Description("Brush color for figure.")]
        [DefaultValue(typeof(Color), DEFAULT_BRUSH_COLOR)]
        public Color BrushColor 
        {
            get 
            {
                return this.brushColor;
            }
            set 
            {
                this.brushColor = value;
            }
        }

        #endregion

        #region ICloneable Support

        /// <summary>
        /// Every property is a value type or an enum, so the copy shares no state with the
        /// original.
        /// </summary>
        public Object Clone()
        {
            // Alpha is copied through its setter, so the clamp runs again, but the source value
            // already lies within 0 to 1 and comes through unchanged.
            var clone = new OptionAppearance
                            {
                                Color = Color,
                                BrushColor = BrushColor,
                                HatchStyle = HatchStyle,
                                PenWidth = PenWidth,
                                TrackerColor = TrackerColor,
                                Alpha = Alpha,
                            };
            return clone;
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// Named colours resolve to the same values the DefaultValue strings above give.
        /// </summary>
        protected Color color = Color.FromName(DEFAULT_PEN_COLOR);
        protected Int32 penWidth = DEFAULT_PEN_WIDTH;
        protected Color trackerColor = Color.FromName(DEFAULT_TRACKER_COLOR);
        protected Color brushColor = Color.FromName(DEFAULT_BRUSH_COLOR);
        protected HatchStyle hatchBrushStyle = DEFAULT_HATCH_STYLE;
        /// <summary>
        /// This literal is not a constant, so it has to be kept equal to the "0.5" string on
        /// Alpha's DefaultValue by hand.
        /// </summary>
        protected Single alpha = 0.5f;
        #endregion
    }
}

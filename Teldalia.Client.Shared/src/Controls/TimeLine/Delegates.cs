using System;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    /// <summary>
    /// represents a drawing a horizontal bitmap image event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">DrawHorzBarEventArgs</param>
    public delegate void DrawHorzBarEventHandler(object sender, DrawHorzBarEventArgs e);

    /// <summary>
    /// represents a drawing a label bitmap image event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">DrawLabelEventArgs</param>
    public delegate void DrawLabelEventHandler(object sender, DrawLabelEventArgs e);

    /// <summary>
    /// represents a drawing a threshold area event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">DrawThresholdEventArgs</param>
    public delegate void DrawThresholdEventHandler(object sender, DrawThresholdEventArgs e);

    /// <summary>
    /// represents a drawing vertical bar event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">DrawVertBarEventArgs</param>
    public delegate void DrawVertBarEventHandler(object sender, DrawVertBarEventArgs e);

    /// <summary>
    /// represents a Selection Range Changing event handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">SelectionRangeChangingEventArgs</param>
    public delegate void SelectionRangeChangingEventHandler(object sender, SelectionRangeChangingEventArgs e);

    /// <summary>
    /// represents Threshold Change Event Handler
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">ThresholdChangeEventArgs</param>
    public delegate void ThresholdChangeEventHandler(object sender, ThresholdChangeEventArgs e);

    /// <summary>
    /// represents a time scale event handler.
    /// </summary>
    /// <param name="sender">event thrower</param>
    /// <param name="e">TimeScaleEventArgs</param>
    public delegate void TimeScaleEventHandler(object sender, TimeScaleEventArgs e);
}

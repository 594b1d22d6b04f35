/*
 * Maps a numeric range onto the widths of the outer grid columns: column 0 is the gap from the
 * left edge to the lower handle and column 4 the gap from the right edge to the upper handle.
 * Setting a current value converts it to a column width through UpdatePositions. Dragging works
 * the other way: the handles and the middle thumb change those widths, and CalculateMinValue and
 * CalculateMaxValue turn the widths back into values. An end-handle drag works in three steps:
 * DragStarted attaches a MouseMove handler, MouseMove resizes the column, and DragCompleted
 * detaches the handler and recalculates both values. ValueChanged is raised only from the
 * recalculation, never from the property setters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Galtania.Silverlight.Extensions.Controls
{
    public partial class IntervalSlider : UserControl
    {
        // Constants used in slider calculations.
        private const double DELTA = 0.0005;

        // Private properties for slider values.
        private double minValue;
        /// <summary>
        /// Outer bounds of the range; every position is a fraction of maxValue - minValue.
        /// </summary>
        private double maxValue;

        /// <summary>
        /// Custom event ValueChanged to be fired when min/max values have changed. 
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Property for minimum slider value.
        /// </summary>
        public double MinValue
        {
            get { return this.minValue; }
            set
            {
                // The bound is stored before CurrentMinValue is set, so UpdatePositions already
                // uses the new bound; the lower handle then jumps to that bound.
                this.minValue = value;
                this.CurrentMinValue = value;
            }
        }

        /// <summary>
        /// Property for maxiumum slider value.
        /// </summary>
        public double MaxValue
        {
            get { return this.maxValue; }
            set
            {
                // Same as MinValue: the upper handle is reset to the new upper bound.
                this.maxValue = value;
                this.CurrentMaxValue = value;
            }
        }

        /// <summary>
        /// Starts as NaN, so UpdatePositions leaves the columns alone and UpdateLabels clears the
        /// text until both current values have been set.
        /// </summary>
        private double currentMinValue = Double.NaN;
        /// <summary>
        /// Property for current minimum slider value.
        /// </summary>
        public double CurrentMinValue
        {
            get { return this.currentMinValue; }
            set
            {
                // Setting the value from code moves the handle and refreshes the labels but does
                // not raise ValueChanged.
                this.currentMinValue = value;
                this.UpdatePositions();
                this.UpdateLabels();
            }
        }

        private double currentMaxValue = Double.NaN;
        /// <summary>
        /// Property for current maxiumum slider value.
        /// </summary>
        public double CurrentMaxValue
        {
            get { return this.currentMaxValue; }
            set
            {
                this.currentMaxValue = value;
                this.UpdatePositions();
                this.UpdateLabels();
            }
        }

        /// <summary>
        /// IntervalSlider constructor.
        /// </summary>
        public IntervalSlider()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Function that is fired when user is done updating the left minimum value
        /// thumb and therefore completed dragging.
        /// </summary>
        /// <param name="sender">Object containing thumb.</param>
        /// <param name="e">Event arguments.</param>
        private void HorizontalThumbCol2_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Detaches the handler attached in DragStarted, so later mouse moves no longer resize
            // column 0.
            this.MouseMove -= this.IntervalSlider_MouseMoveCol2;
            // Both values are recalculated, although this drag changes only column 0; each call
            // raises ValueChanged on its own if its value moved by more than DELTA.
            this.CalculateMinValue();
            this.CalculateMaxValue();
        }

        /// <summary>
        /// Function that is fired when user is done updating the right maximum value
        /// thumb and therefore completed dragging.
        /// </summary>
        /// <param name="sender">Object containing thumb.</param>
        /// <param name="e">Event arguments.</param>
        private void HorizontalThumbCol4_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            this.MouseMove -= this.IntervalSlider_MouseMoveCol4;
            this.CalculateMinValue();
            this.CalculateMaxValue();
        }

        private void HorizontalThumbCol2_DragStarted(object sender, DragStartedEventArgs e)
        {
            // Column 0 is resized on the control's MouseMove for as long as the drag lasts.
            if (sender is Thumb) this.MouseMove += this.IntervalSlider_MouseMoveCol2;
        }

        private void HorizontalThumbCol4_DragStarted(object sender, DragStartedEventArgs e)
        {
            if (sender is Thumb) this.MouseMove += this.IntervalSlider_MouseMoveCol4;
        }

        private void IntervalSlider_MouseMoveCol2(object sender, MouseEventArgs e)
        {
            ColumnDefinition def1 = this.HorizontalTemplate.ColumnDefinitions[0];
            ColumnDefinition def3 = this.HorizontalTemplate.ColumnDefinitions[2];

            double w1 = def1.ActualWidth;

            // The pointer's X relative to LayoutRoot gives the new left gap, minus half the thumb
            // width so the pointer stays at the handle's center.
            double newSize1 = e.GetPosition(this.LayoutRoot).X;
            // The cap is the current gap plus the middle column's width, so the lower handle
            // cannot move past the upper one. Example: pointer at 60 and thumb width 11 give 54.5
            // if the middle column allows it.
            newSize1 = Math.Min(w1 + def3.ActualWidth, newSize1 - this.HorizontalThumbCol2.ActualWidth / 2);
            // Negative results, from pointing left of the control, are clamped to zero width.
            def1.Width = new GridLength(Math.Max(0, newSize1));

            // Forces layout now, so the ActualWidth values read by the next move or by the
            // recalculation are current.
            this.UpdateLayout();
        }

        private void IntervalSlider_MouseMoveCol4(object sender, MouseEventArgs e)
        {
            ColumnDefinition def3 = this.HorizontalTemplate.ColumnDefinitions[2];
            ColumnDefinition def5 = this.HorizontalTemplate.ColumnDefinitions[4];

            double w5 = def5.ActualWidth;

            // Mirrors the left handle: the right gap is measured from the right edge. Example:
            // width 200 and pointer at 150 give 50, then 44.5 after taking off half the thumb
            // width.
            double newSize5 = this.LayoutRoot.ActualWidth - e.GetPosition(this.LayoutRoot).X;
            newSize5 = Math.Min(w5 + def3.ActualWidth, newSize5 - this.HorizontalThumbCol4.ActualWidth / 2);
            def5.Width = new GridLength(Math.Max(0, newSize5));

            this.UpdateLayout();
        }

        private void HorizontalThumbCol3_DragDelta(object sender, DragDeltaEventArgs e)
        {
            ColumnDefinition def1 = this.HorizontalTemplate.ColumnDefinitions[0];
            ColumnDefinition def5 = this.HorizontalTemplate.ColumnDefinitions[4];

            // Moving left shrinks column 0, and column 4 grows by the same amount, so the middle
            // section keeps its width.
            if (e.HorizontalChange < 0)
            {
                // Clamping at zero means column 4 grows only by what column 0 really lost.
                // Example: a gap of 30 and a change of -40 give 0, so column 4 grows by 30, not
                // 40.
                double newWidth1 = Math.Max(0, def1.ActualWidth + e.HorizontalChange);
                def5.Width = new GridLength(def5.ActualWidth + (def1.ActualWidth - newWidth1));
                def1.Width = new GridLength(newWidth1);
            }
            else
            {
                // Mirror case for moving right: column 4 shrinks, clamped at zero, and column 0
                // takes up the difference.
                double newWidth5 = Math.Max(0, def5.ActualWidth - e.HorizontalChange);
                def1.Width = new GridLength(def1.ActualWidth + (def5.ActualWidth - newWidth5));
                def5.Width = new GridLength(newWidth5);
            }

            this.UpdateLayout();

            // Unlike the end handles, the middle thumb updates values and raises ValueChanged on
            // every drag step.
            this.CalculateMinValue();
            this.CalculateMaxValue();
        }

        /// <summary>
        /// Property custom formatter.
        /// </summary>
        public ICustomFormatter LabelFormatter { get; set; }

        /// <summary>
        /// Function to calculate maximum value.
        /// </summary>
        private void CalculateMaxValue()
        {
            double startCurrent = this.currentMaxValue;
            ColumnDefinition definition = this.HorizontalTemplate.ColumnDefinitions[4];

            // Fraction of the width to the left of the upper handle. Example: width 200 with
            // column 4 at 50 gives 0.75, which maps to 75 on a range of 0 to 100.
            double part = (this.LayoutRoot.ActualWidth - definition.ActualWidth) / this.LayoutRoot.ActualWidth;

            double diff = this.maxValue - this.minValue;
            double newCurrentValue = this.minValue + part * diff;
            // Differences of 0.0005 or less are ignored, so ValueChanged does not fire for
            // rounding-sized changes.
            if (Math.Abs(startCurrent - newCurrentValue) > DELTA)
            {
                // Writes the field rather than the property, so the column widths that were just
                // read are not recomputed from the derived value.
                this.currentMaxValue = newCurrentValue;
                this.UpdateLabels();
                this.OnValueChanged();
            }
        }

        /// <summary>
        /// Function to calculate minimum value.
        /// </summary>
        private void CalculateMinValue()
        {
            double startCurrent = this.currentMinValue;
            ColumnDefinition definition = this.HorizontalTemplate.ColumnDefinitions[0];

            // Example: a left gap of 40 on a width of 200 gives 0.2, which maps to 20 on a range
            // of 0 to 100.
            double part = definition.ActualWidth / this.LayoutRoot.ActualWidth;

            double diff = this.maxValue - this.minValue;
            double newCurrentValue = this.minValue + part * diff;
            if (Math.Abs(startCurrent - newCurrentValue) > DELTA)
            {
                this.currentMinValue = newCurrentValue;
                this.UpdateLabels();
                this.OnValueChanged();
            }
        }

        /// <summary>
        /// Function to update displayed labels.
        /// </summary>
        public void UpdateLabels()
        {
            // Labels are filled only when a formatter is set and both values are known; otherwise
            // both are cleared together.
            if ((this.LabelFormatter != null) && !Double.IsNaN(this.currentMinValue) && !Double.IsNaN(this.currentMaxValue))
            {
                // The value is passed to the formatter as a boxed double, with no format string
                // and no provider.
                this.tbRightValue.Text = this.LabelFormatter.Format(null, this.currentMaxValue, null);
                this.tbLeftValue.Text = this.LabelFormatter.Format(null, this.currentMinValue, null);
            }
            else
            {
                this.tbRightValue.Text = String.Empty;
                this.tbLeftValue.Text = String.Empty;
            }
        }

        /// <summary>
        /// Function do update thumb widths using the min/max values.
        /// </summary>
        private void UpdatePositions()
        {
            // Update the first section.
            if ((this.currentMinValue >= this.minValue) && (this.currentMinValue < this.currentMaxValue))
            {
                // Fraction of the range below the lower value. Example: 25 on a range of 0 to 100
                // with width 200 gives a 50-pixel left gap.
                double part = (this.currentMinValue - this.minValue) / (this.maxValue - this.minValue);
                double newValue = (this.LayoutRoot.ActualWidth) * part;
                this.HorizontalTemplate.ColumnDefinitions[0].Width = new GridLength(newValue);
            }

            // Update the fifth section.
            if ((this.currentMaxValue <= this.maxValue) && (this.currentMaxValue > this.currentMinValue))
            {
                double part = (this.currentMaxValue - this.minValue) / (this.maxValue - this.minValue);
                // The right gap is the width not covered up to the upper value. Example: 80 on a
                // range of 0 to 100 with width 200 gives 40.
                double newValue = this.LayoutRoot.ActualWidth - (this.LayoutRoot.ActualWidth * part);
                this.HorizontalTemplate.ColumnDefinitions[4].Width = new GridLength(newValue);
            }
        }

        /// <summary>
        /// This function invokes the custom event ValueChanged.
        /// </summary>
        protected void OnValueChanged()
        {
            // When an eventhandler has been bound, invoke the ValueChanged event to
            // notify the subscribers.
            if (this.ValueChanged != null)
                this.ValueChanged(this, EventArgs.Empty);
        }
    }
}

// Stand-in for Telerik UI for WPF, written from this project's callers: layout values of the
// document model.

namespace Telerik.Windows.Documents.Layout
{
    /// <summary>Distances on the four sides, in device-independent pixels.</summary>
    public struct Padding
    {
        public static readonly Padding Empty = new Padding(0);

        public Padding(double uniform) : this(uniform, uniform, uniform, uniform)
        {
        }

        public Padding(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }

        public double Top { get; }

        public double Right { get; }

        public double Bottom { get; }
    }

    public enum RadTextAlignment
    {
        Left,
        Center,
        Right,
        Justify,
    }
}

namespace Telerik.Windows.Documents.UI
{
    public enum PrintMode
    {
        Native,
    }
}

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The lowest and highest value an item accepts; an item without limits holds null.
    /// </summary>
    public class Limits<T>
    {
        public Limits(T min, T max)
        {
            this.Min = min;
            this.Max = max;
        }

        public T Min { get; private set; }

        public T Max { get; private set; }
    }

    /// <summary>
    /// A pair of values such as an X and Y shift; two points with equal coordinates are equal.
    /// </summary>
    public struct Point<T>
    {
        public Point(T x, T y)
            : this()
        {
            this.X = x;
            this.Y = y;
        }

        public T X { get; private set; }

        public T Y { get; private set; }
    }
}

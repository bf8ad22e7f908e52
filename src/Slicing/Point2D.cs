/*
 * Pair of float coordinates set once by the constructor and read-only afterwards.
 */
namespace Slicing
{
    internal sealed class Point2D
    {
        public Point2D(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; private set; }

        public float Y { get; private set; }
    }
}

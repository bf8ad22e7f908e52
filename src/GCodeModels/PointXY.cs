/*
 * Pair of double coordinates set once by the constructor and read-only afterwards.
 */
namespace GCodeModels
{
    public sealed class PointXY
    {
        public PointXY(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }

        public double Y { get; private set; }
    }
}

/*
 * Point with x, y and z coordinates, set once by the constructor and read through GetX(), GetY() and
 * GetZ(). The hash uses x and y only, as LineSegment compares ends by those two.
 */
using System.Globalization;

namespace Slicing
{
    public class Point3D
    {
        private double x;
        private double y;
        private double z;

        public Point3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Returns the X coordinate.
        /// </summary>
        public double GetX()
        {
            return this.x;
        }

        /// <summary>
        /// Returns the Y coordinate.
        /// </summary>
        public double GetY()
        {
            return this.y;
        }

        /// <summary>
        /// Returns the Z coordinate.
        /// </summary>
        public double GetZ()
        {
            return this.z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", this.x, this.y, this.z);
        }

        public override int GetHashCode()
        {
            return this.x.GetHashCode() ^ this.y.GetHashCode();
        }
    }
}

/*
 * Distance and XY direction between two points.
 */
using System;

namespace Slicing
{
    public static class PointMath
    {
        /// <summary>
        /// Returns the distance between a and b.
        /// </summary>
        public static double Distance(Point3D a, Point3D b)
        {
            double dx = b.GetX() - a.GetX();
            double dy = b.GetY() - a.GetY();
            double dz = b.GetZ() - a.GetZ();
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Returns the direction from a to b in the XY plane, in radians.
        /// </summary>
        public static double Direction(Point3D a, Point3D b)
        {
            return Math.Atan2(b.GetY() - a.GetY(), b.GetX() - a.GetX());
        }
    }
}

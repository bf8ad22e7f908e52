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
        public static double va(Point3D a, Point3D b)
        {
            double dx = b.us() - a.us();
            double dy = b.uu() - a.uu();
            double dz = b.uw() - a.uw();
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Returns the direction from a to b in the XY plane, in radians.
        /// </summary>
        public static double vb(Point3D a, Point3D b)
        {
            return Math.Atan2(b.uu() - a.uu(), b.us() - a.us());
        }
    }
}

/*
 * Four-value box holding min and max X and Y, each with its own type parameter, with value
 * equality and a hash built from all four fields. Because Equals and GetHashCode both use the four
 * fields through the EqualityComparer defaults, equal boxes always hash alike and can serve as
 * dictionary keys.
 */
using System.Collections.Generic;
using System.Text;

namespace Slicing
{
    internal sealed class BoundingBox<T0, T1, T2, T3>
    {
        /// <summary>
        /// Fields are readonly and set only by the constructor, so the stored values never change
        /// after construction.
        /// </summary>
        private readonly T0 minX;
        private readonly T1 maxX;
        private readonly T2 minY;
        private readonly T3 maxY;

        /// <summary>
        /// Returns the value of the MinX
        /// </summary>
        public T0 MinX { get { return minX; } }

        /// <summary>
        /// Returns the value of the MaxX
        /// </summary>
        public T1 MaxX { get { return maxX; } }

        /// <summary>
        /// Returns the value of the MinY
        /// </summary>
        public T2 MinY { get { return minY; } }

        /// <summary>
        /// Returns the value of the MaxY
        /// </summary>
        public T3 MaxY { get { return maxY; } }

        /// <summary>
        /// Tuple class
        /// </summary>
        public BoundingBox(T0 pMinX, T1 pMaxX, T2 pMinY, T3 pMaxY)
        {
            // Values are stored as given; nothing checks that the minimum is below the maximum.
            minX = pMinX;
            maxX = pMaxX;
            minY = pMinY;
            maxY = pMaxY;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The text always starts with "Tuple[", for example Tuple[0, 10, 0, 5] for a box from
            // 0 to 10 in X and 0 to 5 in Y.
            sb.Append("Tuple[");
            sb.Append(minX);
            sb.Append(", ");
            sb.Append(maxX);
            sb.Append(", ");
            sb.Append(minY);
            sb.Append(", ");
            sb.Append(maxY);
            sb.Append("]");
            return sb.ToString();
        }

        public override bool Equals(object value)
        {
            // The as cast yields null for any other type, and for a box with different type
            // arguments, so those compare unequal.
            var box = value as BoundingBox<T0, T1, T2, T3>;
            return box == null ? false : (EqualityComparer<T0>.Default.Equals(minX, box.minX) && EqualityComparer<T1>.Default.Equals(maxX, box.maxX) && EqualityComparer<T2>.Default.Equals(minY, box.minY) && EqualityComparer<T3>.Default.Equals(maxY, box.maxY));
        }

        public override int GetHashCode()
        {
            int result = 1;
            // Base-31 polynomial starting at 1: int fields 0, 10, 0, 5 give 31, then 971, then
            // 30101, then 933136; large values wrap around in the default unchecked context.
            result = 31 * result + EqualityComparer<T0>.Default.GetHashCode(minX);
            result = 31 * result + EqualityComparer<T1>.Default.GetHashCode(maxX);
            result = 31 * result + EqualityComparer<T2>.Default.GetHashCode(minY);
            result = 31 * result + EqualityComparer<T3>.Default.GetHashCode(maxY);
            return result;
        }
    }
}

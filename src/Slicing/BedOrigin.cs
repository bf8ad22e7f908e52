/*
 * Holds one shared XY offset, zero until some caller assigns it.
 */
using System.Drawing;

namespace Slicing
{
    public static class BedOrigin
    {
        public static PointF Offset = new PointF(0f, 0f);
    }
}

/*
 * Static holder for two private callbacks that take a polyline, one also returning an edge, and
 * the conversion of path points to plain points.
 */
using System;
using System.Collections.Generic;

namespace GCodeModels
{
    public static class Callbacks
    {
        private static Action<Polyline> CheckSegmentsAroundPointIfAreExitPrimerSegment;
        private static Func<Polyline, int, Edge> CheckBackwardFloatingSegment;

        /// <summary>
        /// Returns the path points as plain points, in the same order.
        /// </summary>
        internal static List<Point> ToPoints(List<PathPoint> points)
        {
            return new List<Point>(points);
        }
    }
}

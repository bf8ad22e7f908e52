/*
 * Static holder for two private callbacks that take a polyline, one also returning an edge.
 */
using System;

namespace GCodeModels
{
    public static class Callbacks
    {
        private static Action<Polyline> CheckSegmentsAroundPointIfAreExitPrimerSegment;
        private static Func<Polyline, int, Edge> CheckBackwordFloatingSegment;
    }
}

/*
 * Contract for clipping one list of regions against another under a Quadrant value.
 */
using System.Collections.Generic;

namespace Slicing
{
    internal interface IClipper
    {
        List<PolygonRegion> Clip(List<PolygonRegion> toppings, List<PolygonRegion> subject, Quadrant op);
    }
}

/*
 * Models a sliced region as an outer boundary and any number of hole boundaries, each a list of
 * segments. Enumerating the region yields the outer segments first, then each hole's segments in
 * list order.
 */
using System.Collections;
using System.Collections.Generic;

namespace Slicing
{
    public sealed class PolygonRegion : IEnumerable<LineSegment>
    {
        private List<LineSegment> outerPolygon;
        private List<List<LineSegment>> innerPolygons;
        /// <summary>
        /// Both lists start empty, not null, so a new region enumerates to nothing.
        /// </summary>
        public PolygonRegion()
        {
            OuterPolygon = new List<LineSegment>();
            InnerPolygons = new List<List<LineSegment>>();
        }
        public List<LineSegment> OuterPolygon
        {
            get
            {
                return outerPolygon;
            }
            set
            {
                outerPolygon = value;
            }
        }
        public List<List<LineSegment>> InnerPolygons
        {
            get
            {
                return innerPolygons;
            }
            set
            {
                innerPolygons = value;
            }
        }
        public IEnumerator<LineSegment> GetEnumerator()
        {
            foreach (var segment in this.OuterPolygon)
            {
                yield return segment;
            }

            // InnerPolygons may be set to null and is then skipped, but OuterPolygon must stay
            // non-null while the region is enumerated.
            if (this.InnerPolygons != null)
            foreach (var innerPolygon in this.InnerPolygons)
            {
                foreach (var innerSegment in innerPolygon)
                {
                    yield return innerSegment;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

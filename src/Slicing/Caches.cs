/*
 * Static holders, each with one field shared by all code in the assembly: a selector, a segment
 * list, a stream, a byte array, filters, a segment, point and index lists, a profile and a region.
 * The fields start null until assigned. Each holds a single value for the whole process, so a
 * later assignment replaces what earlier code stored.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Slicing
{
    internal sealed class FloatSelectorCache
    {
        internal static Func<LineSegment, float> Selector;
    }

    internal sealed class FacetListCache
    {
        internal static List<LineSegment> Facets;
    }

    internal sealed class StreamCache
    {
        internal static MemoryStream Buffer;
    }

    internal sealed class ByteBufferCache
    {
        internal static byte[] Bytes;
    }

    internal sealed class PolygonFilterCache
    {
        internal static Func<List<LineSegment>, bool> Filter;
    }

    internal sealed class SegmentCache
    {
        internal static LineSegment Segment;
    }

    internal sealed class PointListCache
    {
        internal static List<Point3D> Points;
    }

    internal sealed class IndexListCache
    {
        internal static List<int> Indices;
    }

    internal sealed class StateCache
    {
        /// <summary>
        /// One active Profile for the whole assembly; null until assigned.
        /// </summary>
        internal static Profile Active;
    }

    internal sealed class PolygonCache
    {
        internal static PolygonRegion Region;
    }

    internal sealed class SegmentFilterCache
    {
        internal static Func<LineSegment, bool> Predicate;
    }
}

/*
 * Holds one slice layer: its elevation and thickness, spacing settings, one segment list per kind
 * of path, corner lists and a validity flag, and derives the layer's XY extents from its contours.
 * Every list property hands out and stores the list reference itself, so a caller that edits a
 * returned list edits the layer. Only Contours feeds the extents; outlines, fills, supports and
 * the other lists never widen them. The lists start null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicing
{
    public sealed partial class SliceModel : ICloneable
    {
        /// <summary>
        /// Starts false, so a new layer counts as not valid until whatever fills it sets the flag.
        /// </summary>
        public bool IsValid = false;
        private float elevation;
        private float thickness;
        private float supportOffset;
        private float supportWidth;
        private float clearance;
        private float margin;
        private float spacing;
        private bool isSelected;
        /// <summary>
        /// Source of the four extent properties below; when it is null or empty they all report 0.
        /// </summary>
        private List<LineSegment> contours;
        private List<Shell> shells;
        /// <summary>
        /// Each path kind has its own list, all null at construction, so a reader must check for
        /// null before iterating any of them.
        /// </summary>
        private List<LineSegment> outlines;
        private List<LineSegment> fills;
        private List<LineSegment> supports;
        private List<LineSegment> platforms;
        private List<LineSegment> fillConnectors;
        private List<LineSegment> flatFacets;
        private List<List<Corner>> contourCorners;
        private List<Corner> fillCorners;
        private List<List<Corner>> outlineCorners;

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
            }
        }

        public List<Shell> Shells
        {
            get
            {
                return shells;
            }
            set
            {
                shells = value;
            }
        }

        public float Elevation
        {
            get
            {
                return elevation;
            }
            set
            {
                elevation = value;
            }
        }

        public float Thickness
        {
            get
            {
                return thickness;
            }
            set
            {
                thickness = value;
            }
        }

        public float SupportOffset
        {
            get
            {
                return supportOffset;
            }
            set
            {
                supportOffset = value;
            }
        }

        public float SupportWidth
        {
            get
            {
                return supportWidth;
            }
            set
            {
                supportWidth = value;
            }
        }

        public float Clearance
        {
            get
            {
                return clearance;
            }
            set
            {
                clearance = value;
            }
        }

        public float Margin
        {
            get
            {
                return margin;
            }
            set
            {
                margin = value;
            }
        }

        public float Spacing
        {
            get
            {
                return spacing;
            }
            set
            {
                spacing = value;
            }
        }

        /// <summary>
        /// Extents are recomputed from this list on each read, so assigning a new list or editing
        /// the current one changes them at once.
        /// </summary>
        public List<LineSegment> Contours
        {
            get
            {
                return contours;
            }
            set
            {
                contours = value;
            }
        }

        public List<LineSegment> Outlines
        {
            get
            {
                return outlines;
            }
            set
            {
                outlines = value;
            }
        }

        public List<LineSegment> Fills
        {
            get
            {
                return fills;
            }
            set
            {
                fills = value;
            }
        }

        public List<LineSegment> Supports
        {
            get
            {
                return supports;
            }
            set
            {
                supports = value;
            }
        }

        public List<LineSegment> Platforms
        {
            get
            {
                return platforms;
            }
            set
            {
                platforms = value;
            }
        }

        public List<LineSegment> FillConnectors
        {
            get
            {
                return fillConnectors;
            }
            set
            {
                fillConnectors = value;
            }
        }

        public List<LineSegment> FlatFacets
        {
            get
            {
                return flatFacets;
            }
            set
            {
                flatFacets = value;
            }
        }

        /// <summary>
        /// Holds one inner list per entry, unlike FillCorners, which is a single flat list of
        /// corners.
        /// </summary>
        public List<List<Corner>> ContourCorners
        {
            get
            {
                return contourCorners;
            }
            set
            {
                contourCorners = value;
            }
        }

        public List<Corner> FillCorners
        {
            get
            {
                return fillCorners;
            }
            set
            {
                fillCorners = value;
            }
        }

        public List<List<Corner>> OutlineCorners
        {
            get
            {
                return outlineCorners;
            }
            set
            {
                outlineCorners = value;
            }
        }

        /// <summary>
        /// Returns Maximum X value
        /// </summary>
        public double MaxX
        {
            // Takes the largest SegmentMaxX over all contour segments, for example per-segment
            // values 5 and 9 give 9; the whole list is scanned on every read.
            get
            {
                // The null and empty check keeps Enumerable.Max from throwing on an empty
                // sequence.
                if (contours != null && contours.Count != 0)
                    return Contours.Max(segment => SegmentMaxX(segment));
                // A missing or empty contour list reports 0, which looks the same as a layer whose
                // real extent ends at X = 0.
                return 0;
            }
        }

        /// <summary>
        /// Returns Maximum Y value
        /// </summary>
        public double MaxY
        {
            get
            {
                // Same scan with SegmentMaxY; values 3 and 7 give 7.
                if (contours != null && contours.Count != 0)
                    return Contours.Max(segment => SegmentMaxY(segment));
                return 0;
            }
        }

        /// <summary>
        /// Returns Minimum X value
        /// </summary>
        public double MinX
        {
            get
            {
                // Takes the smallest SegmentMinX, for example values 2 and 4 give 2; contours
                // lying wholly at X > 0 report a positive minimum, while an empty layer reports 0
                // for both ends.
                if (contours != null && contours.Count != 0)
                    return Contours.Min(segment => SegmentMinX(segment));
                return 0;
            }
        }

        /// <summary>
        /// Returns Minimum Y value
        /// </summary>
        public double MinY
        {
            get
            {
                // Same scan as MinX, using SegmentMinY.
                if (contours != null && contours.Count != 0)
                    return Contours.Min(segment => SegmentMinY(segment));
                return 0;
            }
        }

        /// <summary>
        /// Larger X of the segment's two ends.
        /// </summary>
        private static double SegmentMaxX(LineSegment segment)
        {
            return Math.Max(segment.Start.GetX(), segment.End.GetX());
        }

        /// <summary>
        /// Larger Y of the segment's two ends.
        /// </summary>
        private static double SegmentMaxY(LineSegment segment)
        {
            return Math.Max(segment.Start.GetY(), segment.End.GetY());
        }

        /// <summary>
        /// Smaller X of the segment's two ends.
        /// </summary>
        private static double SegmentMinX(LineSegment segment)
        {
            return Math.Min(segment.Start.GetX(), segment.End.GetX());
        }

        /// <summary>
        /// Smaller Y of the segment's two ends.
        /// </summary>
        private static double SegmentMinY(LineSegment segment)
        {
            return Math.Min(segment.Start.GetY(), segment.End.GetY());
        }

        /// <summary>
        /// Member-wise copy: the copy shares the original's lists.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}

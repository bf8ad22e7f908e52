/*
 * Models a segment between two Point3D ends, tagged with a FacetKind and an EdgeRole. Length and
 * Angle are computed on each read from the current ends, so they follow any change to Start or
 * End. Clone builds new end points from each end's three accessors and copies Kind and Role.
 */
using System;

namespace Slicing
{
    public sealed class LineSegment : ICloneable
    {
        /// <summary>
        /// default(EdgeRole) is 0, and every named EdgeRole member starts at 1, so an unassigned
        /// role matches none of them.
        /// </summary>
        private EdgeRole role = default(EdgeRole);
        public Point3D Start;
        public Point3D End;

        public FacetKind Kind { get; set; }

        public LineSegment(Point3D point1, Point3D point2, FacetKind polygonType)
            : this(point1, point2)
        {
            Kind = polygonType;
        }

        public LineSegment(Point3D point1, Point3D point2)
        {
            Start = point1;
            End = point2;
        }

        /// <summary>
        /// Sets only the kind; Start and End keep their field defaults until the caller assigns
        /// them.
        /// </summary>
        public LineSegment(FacetKind polygonType)
        {
            role = default(EdgeRole);
            Kind = polygonType;
        }

        public EdgeRole Role
        {
            get
            {
                return role;
            }
            set
            {
                role = value;
            }
        }

        public float Length
        {
            get
            {
                return (float)PointMath.Distance(Start, End);
            }
        }

        public float Angle
        {
            get
            {
                return (float)PointMath.Direction(Start, End);
            }
        }

        public object Clone()
        {
            var point1 = new Point3D(Start.GetX(), Start.GetY(), Start.GetZ());
            var point2 = new Point3D(End.GetX(), End.GetY(), End.GetZ());

            var c = new LineSegment(point1, point2, Kind);
            c.Role = role;

            return c;
        }

        /// <summary>
        /// Check if lines are equal
        /// </summary>
        public override bool Equals(object obj)
        {
            // Compares GetX() and GetY() of Start with Start and of End with End, ignoring Kind and
            // Role, so a segment and its reversed copy are unequal.
            var l = obj as LineSegment;

            if (l == null)
                return false;

            if (Start.GetX() == l.Start.GetX() && Start.GetY() == l.Start.GetY() && End.GetX() == l.End.GetX() && End.GetY() == l.End.GetY())
                return true;

            return false;
        }

        public override string ToString()
        {
            return Start.ToString() + " - " + End.ToString();
        }

        public override int GetHashCode()
        {
            // XOR of the two end hashes gives the same value when the ends are swapped.
            return Start.GetHashCode() ^ End.GetHashCode();
        }
    }
}

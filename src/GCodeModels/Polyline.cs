/*
 * Models a path of at least two points. It is marked as a travel move unless built from path
 * points, in which case the first point supplies the process. Points can be read, replaced or
 * cloned, and the first and last points mark the path's ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GCodeModels
{
    public sealed partial class Polyline : ICloneable
    {
        #region Inner variables

        private double extrusion;
        private ProcessParameter process;
        private PartType partType;
        private List<Point> points;
        private float extrudeTemperature;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds a two-point path without checks, so null or equal points are accepted.
        /// </summary>
        public Polyline(Point start, Point end)
        {
            this.process = ProcessParameter.travel;
            this.points = new List<Point> { start, end };
        }

        /// <summary>
        /// The checks come before copying: null throws ArgumentNullException and fewer than two
        /// points throws ArgumentException. Because the list is copied, later changes to the
        /// caller's list do not reach this path.
        /// </summary>
        public Polyline(List<Point> Points)
        {
            this.process = ProcessParameter.travel;
            if (Points == null) throw new ArgumentNullException();
            if (Points.Count < 2) throw new ArgumentException("There have to be at least two points");
            this.points = new List<Point>(Points);
        }

        /// <summary>
        /// A null array fails at Points.Length with NullReferenceException rather than
        /// ArgumentNullException.
        /// </summary>
        public Polyline(params Point[] Points)
        {
            this.process = ProcessParameter.travel;
            if (Points.Length < 2) throw new ArgumentException("There have to be at least two points");
            this.points = new List<Point>(Points);
        }

        /// <summary>
        /// Enumerable.First throws InvalidOperationException on an empty list and
        /// ArgumentNullException on null, so both fail before any point is converted. The process
        /// is the first point's, not travel.
        /// </summary>
        public Polyline(List<PathPoint> Points)
        {
            this.process = Points.First<PathPoint>().Process;
            this.partType = Points.First<PathPoint>().Process;
            this.points = Callbacks.ToPoints(Points);
        }

        #endregion

        #region Getters and Setters

        public PartType GetPartType()
        {
            return this.partType;
        }
        public void SetPartType(PartType partType)
        {
            this.partType = partType;
        }

        public ProcessParameter GetProcess()
        {
            return this.process;
        }
        public void SetProcess(ProcessParameter process)
        {
            this.process = process;
        }

        public double GetExtrusion()
        {
            return this.extrusion;
        }
        public void SetExtrusion(double extrusion)
        {
            this.extrusion = extrusion;
        }

        public float ExtrudeTemperature
        {
            get { return this.extrudeTemperature; }
            set { this.extrudeTemperature = value; }
        }

        /// <summary>
        /// Returns the live list, so callers can change the path's points in place.
        /// </summary>
        public List<Point> GetPoints()
        {
            return this.points;
        }
        /// <summary>
        /// There is no length check here, so an empty or one-point list can be set; on an empty
        /// list GetFirstPoint and GetLastPoint then throw.
        /// </summary>
        public void SetPoints(List<Point> points)
        {
            this.points = points;
        }

        public Point GetFirstPoint()
        {
            return this.points.First<Point>();
        }

        public Point GetLastPoint()
        {
            return this.points.Last<Point>();
        }

        #endregion

        /// <summary>
        /// Goes through the list constructor, so the copy gets its own point list and is marked as
        /// travel. Only the extrusion is carried over, not the part type or process.
        /// </summary>
        public object Clone()
        {
            Polyline Copy = new Polyline(this.GetPoints());
            Copy.SetExtrusion(this.extrusion);
            return Copy;
        }
    }
}

/*
 * Models one directed edge between two points, tagged with an integer index, an extrusion amount
 * and a payload object of any type. Every part can be changed through setters, and Clone produces
 * a separate edge with the same values.
 */
using System;

namespace GCodeModels
{
    public sealed partial class Edge : ICloneable
    {
        #region Inner variables

        private int index;
        private double extrusion;
        private object payload;
        private Point startPoint;
        private Point endPoint;

        #endregion

        #region Constructors
        /// <summary>
        /// The extrusion starts at zero; only SetExtrusion or Clone sets it.
        /// </summary>
        public Edge(Point startPoint, Point endPoint, object fileLine, int PointID)
        {
            this.endPoint = endPoint;
            this.startPoint = startPoint;
            this.payload = fileLine;
            this.index = PointID;
        }
        #endregion

        #region Getters and Setters

        public int GetIndex()
        {
            return this.index;
        }
        public void SetIndex(int index)
        {
            this.index = index;
        }

        public double GetExtrusion()
        {
            return this.extrusion;
        }
        public void SetExtrusion(double extrusion)
        {
            this.extrusion = extrusion;
        }

        public object GetPayload()
        {
            return this.payload;
        }
        public void SetPayload(object payload)
        {
            this.payload = payload;
        }

        public Point GetFrom()
        {
            return this.startPoint;
        }
        public void SetFrom(Point startPoint)
        {
            this.startPoint = startPoint;
        }

        public Point GetTo()
        {
            return this.endPoint;
        }
        public void SetTo(Point endPoint)
        {
            this.endPoint = endPoint;
        }

        #endregion

        /// <summary>
        /// Copies all five values. The payload is the same object reference, so changes inside it
        /// show in both edges.
        /// </summary>
        public object Clone()
        {
            Edge segment = new Edge(this.startPoint, this.endPoint, this.payload, this.index);
            segment.SetExtrusion(this.extrusion);
            return segment;
        }
    }
}

/*
 * Mesh triangle with three vertices and an optional colour, compared as an unordered set of
 * vertices.
 */
using System;
using System.Drawing;

namespace Slicing
{
    public sealed partial class Triangle : IEquatable<Triangle>
    {
        public Vertex VertexA;
        public Vertex VertexB;
        public Vertex VertexC;
        /// <summary>
        /// Null means no tint has been assigned.
        /// </summary>
        private Color? tint;

        public Color? Tint
        {
            get
            {
                return tint;
            }
            set
            {
                tint = value;
            }
        }

        /// <summary>
        /// True when ContainsVertex holds for each of the other triangle's three vertices, so order
        /// does not matter.
        /// </summary>
        public bool Equals(Triangle other)
        {
            if (ContainsVertex(other.VertexA))
            {
                if (ContainsVertex(other.VertexB) && ContainsVertex(other.VertexC))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when VertexA, VertexB or VertexC has the vertex index of v.
        /// </summary>
        public bool ContainsVertex(Vertex v)
        {
            return VertexA.VertexIndex == v.VertexIndex || VertexB.VertexIndex == v.VertexIndex || VertexC.VertexIndex == v.VertexIndex;
        }

        public override int GetHashCode()
        {
            // XOR of the three vertex indices ignores their order.
            return VertexA.VertexIndex.GetHashCode() ^ VertexB.VertexIndex.GetHashCode() ^ VertexC.VertexIndex.GetHashCode();
        }
    }
}

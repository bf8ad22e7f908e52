/*
 * Mesh vertex known by its index.
 */
namespace Slicing
{
    /// <summary>
    /// Only VertexIndex identifies a vertex when triangles compare or hash, so two separate Vertex
    /// objects with the same index count as the same corner.
    /// </summary>
    public sealed class Vertex
    {
        private int vertexIndex;

        public Vertex(int vertexIndex)
        {
            this.vertexIndex = vertexIndex;
        }

        public int VertexIndex
        {
            get
            {
                return vertexIndex;
            }
            set
            {
                vertexIndex = value;
            }
        }
    }
}

/*
 * Groups three corners into a value whose corners can be walked in order, and walks a model's
 * chain of links from first to last.
 */
using System.Collections.Generic;


namespace Slicing
{
    public partial struct VertexTriple
    {
        public Corner First;
        public Corner Second;
        public Corner Third;

        public VertexTriple(Corner v1, Corner v2, Corner v3)
        {
            First = v1;
            Second = v2;
            Third = v3;
        }

        public IEnumerable<Corner> Corners()
        {
            // Yields First, Second and Third in that order, lazily, each time the sequence is
            // enumerated.
            yield return First;
            yield return Second;
            yield return Third;
        }
    }

    public static class Chain
    {
        /// <summary>
        /// Returns all links of a chain
        /// </summary>
        public static IEnumerable<ChainLink> Links(this SlicedModel slicedModel)
        {
            // Each enumeration restarts from FirstLink and follows NextLink until it returns null,
            // so a model with no first link yields nothing.
            ChainLink link = slicedModel.FirstLink();
            while (link != null)
            {
                yield return link;
                link = link.NextLink();
            }
        }
    }

}

/*
 * Kinds of geometry a segment carries; Facet is the default 0.
 */
namespace Slicing
{
    public enum FacetKind
    {
        Facet,
        FlatFacet,
        Fill,
        FillConnector,
        Wall,
        Support,
        Platform
    }
}

/*
 * One link of a chain, holding the next link, or null at the end.
 */
namespace Slicing
{
    public sealed class ChainLink
    {
        private ChainLink nextLink;

        public ChainLink(ChainLink nextLink)
        {
            this.nextLink = nextLink;
        }

        public ChainLink NextLink()
        {
            return this.nextLink;
        }
    }
}

/*
 * Sliced model holding the first link of its chain.
 */
namespace Slicing
{
    public sealed class s
    {
        private ChainLink firstLink;

        public s(ChainLink firstLink)
        {
            this.firstLink = firstLink;
        }

        public ChainLink FirstLink()
        {
            return this.firstLink;
        }
    }
}

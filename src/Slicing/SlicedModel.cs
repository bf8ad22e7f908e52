/*
 * Sliced model holding the first link of its chain.
 */
namespace Slicing
{
    public sealed class SlicedModel
    {
        private ChainLink firstLink;

        public SlicedModel(ChainLink firstLink)
        {
            this.firstLink = firstLink;
        }

        public ChainLink FirstLink()
        {
            return this.firstLink;
        }
    }
}

/*
 * Tests of the animation part: a timeline, its copy and its clone.
 */
using System.Collections.Generic;
using System.Linq;
using Animation;
using Slicing;
using Xunit;

namespace ScientificComputing.Tests
{
    public class AnimationTests
    {
        [Fact]
        public void TimelineEnumeratesCopiesAndClonesItsSlices()
        {
            List<SliceModel> slices = new List<SliceModel> { new SliceModel { Elevation = 0.2f }, new SliceModel { Elevation = 0.4f } };
            // The timeline is expected to keep the very list it is given, so AllSlices is that
            // same instance, and enumerating it yields the slices in list order.
            Timeline timeline = new Timeline(slices, 0.2f);
            timeline.Index = 3;

            Assert.Equal(slices, timeline.ToList());
            Assert.Same(slices, timeline.AllSlices);

            // The copy constructor and Clone are both expected to copy deeply: a new list holding
            // new slice objects with the same elevations, plus the same thickness and index.
            foreach (Timeline other in new[] { new Timeline(timeline), (Timeline)timeline.Clone() })
            {
                Assert.NotSame(slices, other.AllSlices);
                Assert.Equal(new[] { 0.2f, 0.4f }, other.Select(slice => slice.Elevation));
                Assert.DoesNotContain(other, slice => slices.Contains(slice));
                Assert.Equal(0.2f, other.Thickness);
                Assert.Equal(3, other.Index);
            }
            // A timeline built from a thickness alone holds no slices.
            Assert.Empty(new Timeline(1f));
        }
    }
}

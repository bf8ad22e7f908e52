/*
 * Layers are held in a slice list kept by TimelineBase. The constructors fill that list in one of
 * three ways: with a list the caller supplies, with a new empty list, or with per-slice clones of
 * another set's layers. Clone builds its copy through the thickness-only constructor and then
 * assigns layers, thickness and index. Enumeration walks AllSlices in list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Animation
{
    public sealed class Timeline : TimelineBase, IEnumerable<Slice>, IEnumerable, ICloneable
    {
        /// <summary>
        /// Stores the caller's list reference rather than a copy, so later changes to that list
        /// show in this set.
        /// </summary>
        public Timeline(List<Slice> slices, float thickness)
        {
            this.slices = slices;
            this.m_thickness = thickness;

            this.defaultColor = Resolver.Resolve(4412);
            this.defaultName = Resolver.Resolve(4416);
        }

        public Timeline(float thickness) : this(new List<Slice>(), thickness)
        {
        }
        public Timeline(TimelineBase source)
        {
            // With a null source, none of the copied values are assigned.
            if (source == null) return;

            List<Slice> newSlices = new List<Slice>();

            foreach (Slice l in source.AllSlices)
                newSlices.Add((Slice)l.Clone());

            this.AllSlices = newSlices;

            this.m_thickness = source.Thickness;
            this.address = source.Address;
            this.color = source.Color;
            this.sourceSlices = source.AllSlices;
            this.index = source.Index;
            this.name = source.Name;

            this.allSlices = source.AllSlices;
        }

        #region Properties
        public List<Segment> AutoEdgeRadius { get; set; }
        public List<Segment> AutoSlidingWalls { get; set; }
        public List<Segment> AutoWallThickness { get; set; }
        public List<Segment> FixedShellPoints { get; set; }
        public List<Segment> FixedShellShortPoints { get; set; }
        public List<Segment> SlidingWalls { get; set; }
        public Metadata SliceAlteration { get; set; }
        #endregion

        #region ICloneable
        /// <summary>
        /// Copies each slice, then passes the current thickness to the thickness-only constructor.
        /// Only layers, thickness and index are assigned on the result.
        /// </summary>
        public object Clone()
        {
            List<Slice> newSlices = new List<Slice>();

            foreach (Slice l in AllSlices)
                newSlices.Add((Slice)l.Clone());

            Timeline copy = new Timeline(Thickness);

            copy.AllSlices = newSlices;
            copy.Thickness = Thickness;
            copy.Index = Index;

            return copy;
        }
        #endregion

        #region IEnumerable
        /// <summary>
        /// Yields slices in AllSlices order. Changing the list mid-loop makes the List enumerator
        /// throw InvalidOperationException.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (Slice slice in AllSlices)
                yield return slice;
        }
        #endregion
    }
}

/*
 * Base of a slice set: the slice list, the layer thickness, an index, an address, a colour and a
 * name, and enumeration of the slices in list order.
 */
using System.Collections.Generic;

namespace Animation
{
    public abstract class TimelineBase
    {
        #region Inner variables

        protected List<Slice> slices;
        protected List<Slice> allSlices;
        protected List<Slice> sourceSlices;
        protected float m_thickness;
        protected int index;
        protected string address;
        protected string color;
        protected string name;
        protected string defaultColor;
        protected string defaultName;

        #endregion

        #region Properties

        public List<Slice> AllSlices
        {
            get { return this.slices; }
            set { this.slices = value; }
        }

        public float Thickness
        {
            get { return this.m_thickness; }
            set { this.m_thickness = value; }
        }

        public int Index
        {
            get { return this.index; }
            set { this.index = value; }
        }

        public string Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        public string Color
        {
            get { return this.color; }
            set { this.color = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        #endregion

        /// <summary>
        /// Yields the slices of AllSlices in list order.
        /// </summary>
        public IEnumerator<Slice> GetEnumerator()
        {
            foreach (Slice slice in AllSlices)
                yield return slice;
        }
    }
}

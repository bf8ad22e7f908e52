/*
 * Loads dimension data from the named file at construction and reports the largest span overall
 * and the largest of the first two spans. Each span is a difference between a pair of base-class
 * values.
 */
using System;
using System.Globalization;

namespace Slicing
{
    public sealed class DimensionCalculator : DimensionBase
    {
        private NumberFormatInfo numberFormat = new NumberFormatInfo();

        public DimensionCalculator(string filename)
        {
            numberFormat.NumberDecimalSeparator = ".";
            // The filename is stored before Load is called, so it is in place when Load runs.
            fileName = filename;
            Load();
        }

        public override double MaxDimension
        {
            get
            {
                // Largest of three spans; for example, spans 10, 40 and 25 give 40.
                return Math.Max(GetMaxX() - GetMinX(), Math.Max(GetMaxY() - GetMinY(), maxZ - minZ));
            }
        }

        public override double MaxPlanarDimension
        {
            get
            {
                //maximum span
                return Math.Max(GetMaxX() - GetMinX(), GetMaxY() - GetMinY());
            }
        }
    }
}

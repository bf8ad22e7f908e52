/*
 * Keeps a lower and upper limit, a step and a shared number format string, together with a fixed
 * US-English culture.
 */
using System;
using System.Globalization;

namespace GCodeModels
{
    public sealed class ValueFormatter
    {
        #region Inner variables

        private double firstValue;
        private double secondValue;
        private double lowerBound;
        private double upperBound;
        private static string format;
        /// <summary>
        /// Field initializers run before the constructor body, so the NumberCodec values for
        /// minimum, maximum and step are always replaced by the constructor arguments.
        /// </summary>
        private int firstCount = NumberCodec.GetInt(4480);
        private int secondCount = NumberCodec.GetInt(4484);
        private double minimum = NumberCodec.GetDouble(4488);
        private double maximum = NumberCodec.GetDouble(4496);
        private double step = NumberCodec.GetDouble(4504);

        #endregion

        /// <summary>
        /// format is static, so each new formatter replaces the format used by all existing ones.
        /// With the defaults, step is 0.05 and format is 0.0000.
        /// </summary>
        public ValueFormatter(double minimum, double maximum, double step = 0.05, string format = "0.0000")
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.step = step;
            ValueFormatter.format = format;
        }

        private static IFormatProvider culture = CultureInfo.GetCultureInfo("en-US");

        #region Getters and Setters

        public double GetMinimum()
        {
            return this.minimum;
        }

        public double GetMaximum()
        {
            return this.maximum;
        }

        #endregion
    }
}

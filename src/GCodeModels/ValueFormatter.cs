/*
 * Keeps an X, Y and Z offset and a shared number format string, together with a fixed US-English
 * culture, and moves the X, Y and Z values of a G-code line by those offsets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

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
        /// Field initializers run before the constructor body, so the NumberCodec values for the
        /// three offsets are always replaced by the constructor arguments.
        /// </summary>
        private int firstCount = NumberCodec.GetInt(4480);
        private int secondCount = NumberCodec.GetInt(4484);
        private double xOffset = NumberCodec.GetDouble(4488);
        private double yOffset = NumberCodec.GetDouble(4496);
        private double zOffset = NumberCodec.GetDouble(4504);

        #endregion

        /// <summary>
        /// format is static, so each new formatter replaces the format used by all existing ones.
        /// With the defaults, zOffset is 0.05 and format is 0.0000.
        /// </summary>
        public ValueFormatter(double xOffset, double yOffset, double zOffset = 0.05, string format = "0.0000")
        {
            this.xOffset = xOffset;
            this.yOffset = yOffset;
            this.zOffset = zOffset;
            ValueFormatter.format = format;
        }

        private static IFormatProvider culture = CultureInfo.GetCultureInfo("en-US");

        #region Getters and Setters

        public double GetXOffset()
        {
            return this.xOffset;
        }

        public double GetYOffset()
        {
            return this.yOffset;
        }

        #endregion

        /// <summary>
        /// Yields the line with each X, Y and Z value before any ';' comment moved by xOffset,
        /// yOffset and zOffset, written with the shared format and culture; every other character
        /// stays as it was.
        /// </summary>
        public IEnumerable<string> Format(string line)
        {
            int comment = line.IndexOf(';');
            string code = comment < 0 ? line : line.Substring(0, comment);
            string moved = Regex.Replace(code, @"([XYZ])([-+]?[0-9]*\.?[0-9]+)", match =>
            {
                double value = double.Parse(match.Groups[2].Value, NumberStyles.Float, culture);
                double shift = match.Groups[1].Value == "X" ? this.xOffset : match.Groups[1].Value == "Y" ? this.yOffset : this.zOffset;
                return match.Groups[1].Value + (value + shift).ToString(format, culture);
            });
            yield return comment < 0 ? moved : moved + line.Substring(comment);
        }
    }
}

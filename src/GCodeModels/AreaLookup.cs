/*
 * Keeps a static map from string keys to PrintingArea values, built once by BuildDictionary during
 * type initialization, and formats an area's name behind one or two leading characters.
 */
namespace GCodeModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Melvidor.GCode.BinaryGCode;

    /// <summary>
    /// Class AreaLookup.
    /// </summary>
    public static partial class AreaLookup
    {
        #region Private fields

        private static readonly Dictionary<string, PrintingArea> _printingDict =
            BuildDictionary();

        #endregion

        #region Methods

        /// <summary>
        /// Maps the name of each PrintingArea to the area.
        /// </summary>
        private static Dictionary<string, PrintingArea> BuildDictionary()
        {
            var dictionary = new Dictionary<string, PrintingArea>();
            foreach (PrintingArea area in Enum.GetValues(typeof(PrintingArea)))
            {
                dictionary.Add(area.ToString(), area);
            }
            return dictionary;
        }

        /// <summary>
        /// Returns the first character, then the second one when withSecond is true, then the
        /// area's name from the dictionary, for example PLUS and Infill.
        /// </summary>
        public static string Format(PrintingArea area, char first, char second, bool withSecond)
        {
            string name = _printingDict.FirstOrDefault(pair => pair.Value == area).Key;
            return withSecond ? first.ToString() + second + name : first + name;
        }

        #endregion
    }
}

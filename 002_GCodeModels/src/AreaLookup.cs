/*
 * Keeps a static map from string keys to PrintingArea values, built once by BuildDictionary during
 * type initialization.
 */
namespace GCodeModels
{
    using System.Collections.Generic;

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
    }
}

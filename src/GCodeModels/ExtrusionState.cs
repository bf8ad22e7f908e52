/*
 * Holds extrusion state. Its class-wide part, a US-English culture and three area strings, is
 * built once by the static constructor before first use, while each instance carries its own
 * extrusion length.
 */
using System;
using System.Globalization;
using System.IO;
using Melvidor.GCode.BinaryGCode;

namespace GCodeModels
{
    public sealed class ExtrusionState
    {
        #region Inner variables

        /// <summary>
        /// These static fields are shared by every instance.
        /// </summary>
        private static float ExtruderTemperature;
        private static int CoolingCount;
        private static int CoolingSpeed;

        private static IFormatProvider ci;

        private static readonly string MINUSBrimInfill;
        private static readonly string MINUSBrimContour;
        private static readonly string MINUSRaftInfill;

        private System.Random rand;
        private bool isCancelled;
        private StreamWriter outputStream;
        private float Z;
        private int LayerCount;
        private double ExtrudeK;

        #endregion

        /// <summary>
        /// Each area string comes from AreaLookup.Format, given a printing area, two characters and
        /// a flag, all read through NumberCodec. ci holds the fixed US-English culture.
        /// </summary>
        static ExtrusionState()
        {
            ci = CultureInfo.GetCultureInfo("en-US");
            MINUSBrimInfill = AreaLookup.Format((PrintingArea)NumberCodec.GetInt(8304), (char)NumberCodec.GetInt(8308), (char)NumberCodec.GetInt(8312), NumberCodec.GetInt(8316) != 0);
            MINUSBrimContour = AreaLookup.Format((PrintingArea)NumberCodec.GetInt(8320), (char)NumberCodec.GetInt(8324), (char)NumberCodec.GetInt(8328), NumberCodec.GetInt(8332) != 0);
            MINUSRaftInfill = AreaLookup.Format((PrintingArea)NumberCodec.GetInt(8336), (char)NumberCodec.GetInt(8340), (char)NumberCodec.GetInt(8344), NumberCodec.GetInt(8348) != 0);
        }

        #region Getters and Setters

        /// <summary>
        /// Unchecked read/write view of ExtrudeK; any double, including a negative one, is
        /// accepted.
        /// </summary>
        public double ExtrudeLength
        {
            get => this.ExtrudeK;
            set => this.ExtrudeK = value;
        }

        #endregion
    }

}

/*
 * Writes extrusion moves for one set of lines to an output stream. The static constructor builds a
 * shared XY offset and three area strings once. Each instance fixes its origin, stream, line
 * width, height and extrusion temperature at construction.
 */
using System.Collections.Generic;
using System.IO;
using Melvidor.GCode.BinaryGCode;

namespace GCodeModels
{
    public sealed partial class ExtrusionWriter
    {
        #region Inner variables

        private static float ExtruderTemperature;
        private static int GraduallyChangeSpeed;
        private static int CoolingCount;
        private static float MinimumSpeed;

        private static readonly string PLUSInfill;
        private static readonly string PLUSMINUSBrimInfill;
        private static readonly string PLUSMINUSBrimContour;
        private static PointXY offset;

        private Point origin;
        private List<Line> controlObject;

        private float LineWidth;
        private float Z;
        private StreamWriter outputStream;
        private float ExtrudeTemperature;
        /// <summary>
        /// Public and static, so one counter is shared by all instances and any code.
        /// </summary>
        public static int Counter;
        private double ExtrudeK;

        #endregion

        #region Constructors
        /// <summary>
        /// The temperature is read from one element of ControlObject, chosen by a NumberCodec
        /// index; a list too short for the index throws ArgumentOutOfRangeException. The list
        /// itself is kept by reference.
        /// </summary>
        public ExtrusionWriter(List<Line> ControlObject, StreamWriter OutStream, float LineWidth, float Z, bool? ExposedSegment)
        {
            this.origin = new Point(NumberCodec.GetDouble(5376), NumberCodec.GetDouble(5384), NumberCodec.GetDouble(5392));
            this.outputStream = OutStream;
            this.ExtrudeTemperature = ControlObject[NumberCodec.GetInt(5400)].ExtrudeTemperature;
            this.LineWidth = LineWidth;
            this.Z = Z;
            this.controlObject = ControlObject;
        }
        #endregion

        static ExtrusionWriter()
        {
            // offset is static and set only here, so every writer uses the same XY offset.
            offset = new PointXY(NumberCodec.GetDouble(5404), NumberCodec.GetDouble(5412));
            PLUSInfill = AreaLookup.Format((PrintingArea)NumberCodec.GetInt(5420), (char)NumberCodec.GetInt(5424), (char)NumberCodec.GetInt(5428), NumberCodec.GetInt(5432) != 0);
            PLUSMINUSBrimInfill = AreaLookup.Format((PrintingArea)NumberCodec.GetInt(5436), (char)NumberCodec.GetInt(5440), (char)NumberCodec.GetInt(5444), NumberCodec.GetInt(5448) != 0);
            PLUSMINUSBrimContour = AreaLookup.Format((PrintingArea)NumberCodec.GetInt(5452), (char)NumberCodec.GetInt(5456), (char)NumberCodec.GetInt(5460), NumberCodec.GetInt(5464) != 0);
        }
        /// <summary>
        /// Unchecked read/write view of ExtrudeK.
        /// </summary>
        public double ExtrudeLength
        {
            get => this.ExtrudeK;
            set => this.ExtrudeK = value;
        }
    }
}

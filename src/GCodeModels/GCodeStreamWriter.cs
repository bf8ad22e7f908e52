/*
 * Writes text to a stream line by line. Each WriteLine argument is split on a set of separators,
 * and every piece goes through a value formatter, which may turn one piece into several output
 * lines.
 */
using System;
using System.IO;

namespace GCodeModels
{
    public sealed class GCodeStreamWriter : StreamWriter
    {
        private static readonly string[] separators;

        private ValueFormatter formatter;

        #region Constructors

        public GCodeStreamWriter(Stream stream, double xOffset, double yOffset, double zOffset)
            : base(stream)
        {
            this.formatter = new ValueFormatter(xOffset, yOffset, zOffset, StringTable.Get(2953));
        }
        #endregion

        static GCodeStreamWriter()
        {
            // The size of the separator array and the slots of its two entries come from
            // NumberCodec; one entry is the Windows line break.
            separators = StringArrays.Create(NumberCodec.GetInt(9240));
            separators[NumberCodec.GetInt(9244)] = "\r\n";
            separators[NumberCodec.GetInt(9248)] = StringTable.Get(2966);
        }

        /// <summary>
        /// Null input writes nothing. The split options, loop start and loop step all come from
        /// NumberCodec, so which pieces are written depends on those values. Write calls go
        /// straight to the base writer unformatted.
        /// </summary>
        public override void WriteLine(string value)
        {
            if (value == null)
                return;
            string[] lines = value.Split(separators, (StringSplitOptions)NumberCodec.GetInt(9228));
            for (int i = NumberCodec.GetInt(9232); i < lines.Length; i += NumberCodec.GetInt(9236))
            {
                foreach (string formatted in this.formatter.Format(lines[i]))
                    base.WriteLine(formatted);
            }
        }
    }
}

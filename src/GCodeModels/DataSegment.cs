/*
 * Represents one binary block carrying a PrintingArea and up to eight optional integer counters.
 * The area is always present and defaults to ZXP2_5. Each counter is nullable, and null means
 * absent. BlockId and BlockName identify the block type. ToString renders the id, the name, the
 * area and only the counters that are set, as a single space-terminated text entry.
 */
namespace GCodeModels
{
    using System.Collections.Generic;

    using Melvidor.GCode.BinaryGCode;

    /// <summary>
    /// Binary block holding a printing area and optional counters.
    /// </summary>
    public sealed class DataSegment : BinaryBlock
    {
        #region Private fields

        /// <summary>
        /// Null marks a counter as absent and ToString omits it, so 0 and null render differently.
        /// </summary>
        private int? _startLine;
        private int? _endLine;
        private int? _feedSpeed;
        private int? _power;
        private int? _pass;
        private int? _repeat;
        private int? _zHeight;
        private int? _tool;

        /// <summary>
        /// This is the area used by the parameterless constructor.
        /// </summary>
        private PrintingArea _printingArea = PrintingArea.ZXP2_5;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSegment"/> class.
        /// </summary>
        public DataSegment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSegment"/> class.
        /// </summary>
        /// <param name="printingArea">The printing area.</param>
        /// <param name="startLine">The start line.</param>
        /// <param name="endLine">The end line.</param>
        /// <param name="feedSpeed">The feed speed.</param>
        /// <param name="power">The power.</param>
        /// <param name="pass">The pass.</param>
        /// <param name="repeat">The repeat.</param>
        /// <param name="zHeight">The Z height.</param>
        /// <param name="tool">The tool.</param>
        public DataSegment(PrintingArea printingArea, int? startLine = null, int? endLine = null, int? feedSpeed = null, int? power = null, int? pass = null, int? repeat = null, int? zHeight = null, int? tool = null)
        {
            // The area is required; any counter not passed stays null.
            _printingArea = printingArea;
            _startLine = startLine;
            _endLine = endLine;
            _feedSpeed = feedSpeed;
            _power = power;
            _pass = pass;
            _repeat = repeat;
            _zHeight = zHeight;
            _tool = tool;
        }

        /// <summary>
        /// Get or Set printing area.
        /// </summary>
        public PrintingArea Area
        {
            get
            {
                return _printingArea;
            }
            set
            {
                _printingArea = value;
            }
        }

        /// <summary>
        /// Get or Set start line.
        /// </summary>
        public int? StartLine
        {
            get
            {
                return _startLine;
            }
            set
            {
                _startLine = value;
            }
        }

        /// <summary>
        /// Get or Set end line.
        /// </summary>
        public int? EndLine
        {
            get
            {
                return _endLine;
            }
            set
            {
                _endLine = value;
            }
        }

        /// <summary>
        /// Get or Set feed speed.
        /// </summary>
        public int? FeedSpeed
        {
            get
            {
                return _feedSpeed;
            }
            set
            {
                _feedSpeed = value;
            }
        }

        /// <summary>
        /// Get or Set power.
        /// </summary>
        public int? Power
        {
            get
            {
                return _power;
            }
            set
            {
                _power = value;
            }
        }

        /// <summary>
        /// Get or Set pass.
        /// </summary>
        public int? Pass
        {
            get
            {
                return _pass;
            }
            set
            {
                _pass = value;
            }
        }

        /// <summary>
        /// Get or Set repeat.
        /// </summary>
        public int? Repeat
        {
            get
            {
                return _repeat;
            }
            set
            {
                _repeat = value;
            }
        }

        /// <summary>
        /// Get or Set Z height.
        /// </summary>
        public int? ZHeight
        {
            get
            {
                return _zHeight;
            }
            set
            {
                _zHeight = value;
            }
        }

        /// <summary>
        /// Get or Set tool.
        /// </summary>
        public int? Tool
        {
            get
            {
                return _tool;
            }
            set
            {
                _tool = value;
            }
        }

        /// <summary>
        /// Gets unique block identifier.
        /// </summary>
        public override byte BlockId
        {
            // The id is fixed for this block type; the int from NumberCodec is cast to byte, which
            // keeps its low 8 bits.
            get { return (byte)NumberCodec.Get(2384); }
        }

        /// <summary>
        /// Gets unique block name.
        /// </summary>
        public override string BlockName
        {
            // This short name is written after the id in ToString.
            get { return "DS"; }
        }

        /// <summary>
        /// Converts the block to string.
        /// </summary>
        /// <returns>A string that represents the current instance.</returns>
        public override string ToString()
        {
            var parts = new List<string>();

            // The area always comes first and uses the enum's ToString. That gives the member
            // name, or the number if the value is not a defined member.
            parts.Add(this.Area.ToString());

            if (StartLine.HasValue)
            {
                // Each counter that is set adds key:value with a fixed key that differs from its
                // property name. StartLine is written as ZPlat, EndLine as ExtBF, FeedSpeed as
                // ExtFRO, Power as ExtMC, Pass as LRICS, Repeat as CurLi and ZHeight as EEPT.
                parts.Add("ZPlat:" + StartLine.Value);
            }

            if (EndLine.HasValue)
            {
                parts.Add("ExtBF:" + EndLine.Value);
            }

            if (FeedSpeed.HasValue)
            {
                parts.Add("ExtFRO:" + FeedSpeed.Value);
            }

            if (Power.HasValue)
            {
                parts.Add("ExtMC:" + Power.Value);
            }

            if (Pass.HasValue)
            {
                parts.Add("LRICS:" + Pass.Value);
            }

            if (Repeat.HasValue)
            {
                parts.Add("CurLi:" + Repeat.Value);
            }

            if (ZHeight.HasValue)
            {
                parts.Add("EEPT:" + ZHeight.Value);
            }

            if (Tool.HasValue)
            {
                // Only Tool takes its key from StringTable rather than a literal.
                parts.Add(StringTable.Get(506) + Tool.Value);
            }

            // The id is formatted with a StringTable format string, followed by ",DS:", the
            // comma-joined parts and a trailing space. For example, with only StartLine 3 and
            // Power 7 set, the text after the colon is the area name, ",ZPlat:3,ExtMC:7" and a
            // space.
            return this.BlockId.ToString(StringTable.Get(1)) + "," + this.BlockName + ":" + string.Join(",", parts) + " ";
        }
    }
}

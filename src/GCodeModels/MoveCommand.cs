/*
 * Converts one G-code move line into a set of optional numeric fields and back again. The string
 * constructor splits off a trailing name at the first comma or semicolon, pulls out
 * letter-plus-number tokens with a regex, and maps ten fixed uppercase letters to properties.
 * Numbers are parsed with the en-US culture, and a letter that is absent leaves its field null.
 * ToString writes the set fields in a fixed order using StringTable formats, appends the name and
 * joins everything with commas. Both directions share the splitters and the format provider set up
 * once statically.
 */
namespace GCodeModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Melvidor.GCode.BinaryGCode;

    /// <summary>
    /// Move command parsed from and written to a G-code line.
    /// </summary>
    public sealed class MoveCommand : ICloneable
    {
        #region Private static fields

        /// <summary>
        /// These are the separators for the split in the string constructor. ToString also uses
        /// them to decide whether Name already contains one.
        /// </summary>
        private static readonly string[] _splitters =
        {
            ",",
            ";"
        };

        /// <summary>
        /// The en-US culture makes '.' the decimal separator for both parsing and formatting,
        /// whatever the thread culture is.
        /// </summary>
        private static IFormatProvider _formatProvider;

        private static MoveCommand _default;

        #endregion

        #region Private fields

        /// <summary>
        /// Every field is nullable: null means the letter was absent, and ToString then skips that
        /// field.
        /// </summary>
        private int? _copies;

        private double? _x;

        private double? _layers;

        private double? _offsetY;

        private double? _feedRate;

        private double? _temperatureSetpoint;

        private int? _speedZ;

        private double? _pressure;

        /// <summary>
        /// _name stays null for null input or the parameterless constructor. Parsing a line without
        /// a separator sets it to an empty string instead, and ToString treats those two cases
        /// differently.
        /// </summary>
        private string _name;

        private int? _nOzzle;

        private double? _pauseDelay;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveCommand"/> class.
        /// </summary>
        public MoveCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveCommand"/> class.
        /// </summary>
        /// <param name="copies">The copies.</param>
        /// <param name="x">The x.</param>
        /// <param name="layers">The layers.</param>
        /// <param name="offsetY">The offset Y.</param>
        /// <param name="speedZ">The speed Z.</param>
        /// <param name="pressure">The pressure.</param>
        /// <param name="name">The name.</param>
        /// <param name="nOzzle">The n ozzle.</param>
        /// <param name="pauseDelay">The pause delay.</param>
        /// <param name="feedRate">The feed rate.</param>
        /// <param name="temperatureSetpoint">The temperature setpoint.</param>
        public MoveCommand(int? copies, double? x = null, double? layers = null, double? offsetY = null, int? speedZ = null, double? pressure = null, string name = null, int? nOzzle = null, double? pauseDelay = null, double? feedRate = null, double? temperatureSetpoint = null)
        {
            // Arguments are stored as given. The parameter order differs from the field order:
            // speedZ comes before pressure, and feedRate and temperatureSetpoint come last.
            _copies = copies;
            _x = x;
            _layers = layers;
            _offsetY = offsetY;
            _speedZ = speedZ;
            _pressure = pressure;
            _name = name;
            _nOzzle = nOzzle;
            _pauseDelay = pauseDelay;
            _feedRate = feedRate;
            _temperatureSetpoint = temperatureSetpoint;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveCommand"/> class.
        /// </summary>
        /// <param name="content">The content.</param>
        public MoveCommand(string content)
        {
            // Null content gives an instance with every field null, the same as the parameterless
            // constructor.
            if (content == null)
            {
                return;
            }

            // The split yields at most two parts, so everything after the first comma or
            // semicolon, including later separators, becomes the name. For example, "X10Y2;left,
            // top" gives the code "X10Y2" and the name "left, top".
            var parts = content.Split(_splitters, 2, StringSplitOptions.None);

            var gcodeRaw = parts[0];

            this._name = parts.Length > 1 ? parts[1] : string.Empty;

            // A token is one or more letters followed by a value that starts with a digit, or a
            // minus sign and a digit, and continues with digits, dots or minus signs. X.5 does not
            // match, so its field stays null, while X5-3 matches but makes double.Parse throw.
            // Letters are case-sensitive, so x10 yields the key "x", which no lookup below reads.
            var matches = Regex.Matches(gcodeRaw, @"([a-zA-Z]+)(-?[0-9][0-9\.\-]*)");

            var path = new Dictionary<string, string>();

            foreach (Match m in matches)
            {
                // The first occurrence of a letter wins: "X1X2" sets X to 1 and ignores X2.
                if (!path.ContainsKey(m.Groups[1].Value))
                {
                    path.Add(m.Groups[1].Value, m.Groups[2].Value);
                }
            }

            // The letters map as F to Copies, X to X, Y to Layers, Z to OffsetY, E to FeedRate, B
            // to TemperatureSetpoint, C to SpeedZ, D to Pressure, N to NOzzle and R to PauseDelay.
            // F, C and N use int.Parse, so a value such as F1.5 throws FormatException.
            if (path.ContainsKey("F"))
            {
                Copies = int.Parse(path["F"], _formatProvider);
            }

            if (path.ContainsKey("X"))
            {
                X = double.Parse(path["X"], _formatProvider);
            }

            if (path.ContainsKey("Y"))
            {
                Layers = double.Parse(path["Y"], _formatProvider);
            }

            if (path.ContainsKey("Z"))
            {
                OffsetY = double.Parse(path["Z"], _formatProvider);
            }

            if (path.ContainsKey("E"))
            {
                FeedRate = double.Parse(path["E"], _formatProvider);
            }

            if (path.ContainsKey("B"))
            {
                TemperatureSetpoint = double.Parse(path["B"], _formatProvider);
            }

            if (path.ContainsKey("C"))
            {
                SpeedZ = int.Parse(path["C"], _formatProvider);
            }

            if (path.ContainsKey("D"))
            {
                Pressure = double.Parse(path["D"], _formatProvider);
            }

            if (path.ContainsKey("N"))
            {
                NOzzle = int.Parse(path["N"], _formatProvider);
            }

            if (path.ContainsKey("R"))
            {
                PauseDelay = double.Parse(path["R"], _formatProvider);
            }
        }

        /// <summary>
        /// Initializes the <see cref="MoveCommand" /> class.
        /// </summary>
        static MoveCommand()
        {
            // Static field initializers such as _splitters run before this body. The provider is
            // assigned before the first instance is built, so every parse and format call sees it.
            _formatProvider = System.Globalization.CultureInfo.GetCultureInfo("en-US");

            // _default is an instance with every field null.
            _default = new MoveCommand();
        }

        /// <summary>
        /// Gets or sets the copies.
        /// </summary>
        public int? Copies {
            get
            {
                return this._copies;
            }
            set
            {
                this._copies = value;
            }
        }

        /// <summary>
        /// Gets or sets the X.
        /// </summary>
        public double? X
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }

        /// <summary>
        /// Gets or sets the layers.
        /// </summary>
        public double? Layers
        {
            get
            {
                return this._layers;
            }
            set
            {
                this._layers = value;
            }
        }

        /// <summary>
        /// Gets or sets the offset Y.
        /// </summary>
        public double? OffsetY
        {
            get
            {
                return this._offsetY;
            }
            set
            {
                this._offsetY = value;
            }
        }

        /// <summary>
        /// Gets or sets the feed rate.
        /// </summary>
        public double? FeedRate
        {
            get
            {
                return this._feedRate;
            }

            set
            {
                this._feedRate = value;
            }
        }
        /// <summary>
        /// Gets or sets the temperature setpoint.
        /// </summary>
        public double? TemperatureSetpoint
        {
            get
            {
                return this._temperatureSetpoint;
            }

            set
            {
                this._temperatureSetpoint = value;
            }
        }
        /// <summary>
        /// Gets or sets the speed Z.
        /// </summary>
        public int? SpeedZ
        {
            get
            {
                return this._speedZ;
            }

            set
            {
                this._speedZ = value;
            }
        }
        /// <summary>
        /// Gets or sets the pressure.
        /// </summary>
        public double? Pressure
        {
            get
            {
                return this._pressure;
            }
            set
            {
                this._pressure = value;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        /// <summary>
        /// Gets or sets the n ozzle.
        /// </summary>
        public int? NOzzle
        {
            get
            {
                return this._nOzzle;
            }
            set
            {
                this._nOzzle = value;
            }
        }
        /// <summary>
        /// Gets or sets the pause delay.
        /// </summary>
        public double? PauseDelay
        {
            get
            {
                return this._pauseDelay;
            }
            set
            {
                this._pauseDelay = value;
            }
        }

        /// <summary>
        /// Converts the current instance to its string representation.
        /// </summary>
        /// <returns>A string that represents the current instance.</returns>
        public override string ToString()
        {
            // Fields are appended in this fixed order, not in the order they appeared in a parsed
            // line. Each one goes through a StringTable format string and the en-US provider.
            var path = new List<string>();

            if (this.Copies.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(1933), this.Copies));
            }

            if (this.X.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(1942), this.X.Value));
            }

            if (this.Layers.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(1965), this.Layers.Value));
            }

            if (this.OffsetY.HasValue)
            {
                // Only OffsetY is rounded, to two decimals. Math.Round defaults to
                // round-half-to-even, so 0.125 is written as 0.12.
                path.Add(string.Format(_formatProvider, StringTable.Get(1988), Math.Round(this.OffsetY.Value,2)));
            }

            if (this.FeedRate.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(2011), this.FeedRate.Value));
            }

            if (this.TemperatureSetpoint.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(2034), this.TemperatureSetpoint.Value));
            }

            if (this.SpeedZ.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(2057), this.SpeedZ.Value));
            }

            if (this.Pressure.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(2066), this.Pressure.Value));
            }

            if (this.NOzzle.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(2089), this.NOzzle.Value));
            }

            if (this.PauseDelay.HasValue)
            {
                path.Add(string.Format(_formatProvider, StringTable.Get(2098), this.PauseDelay.Value));
            }

            // When no numeric field is set the result is empty, and Name is dropped even if it
            // holds text.
            if (path.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                // Name becomes the last entry. It is kept as-is if it already contains a comma or
                // semicolon; otherwise it gets a StringTable prefix. An empty name, such as one
                // from a parsed line with no separator, still adds that prefix alone; only a null
                // name adds nothing.
                if (this.Name != null)
                {
                    var isPathSourceKnown = _splitters.Any(s => this.Name?.Contains(s) == true);

                    if (isPathSourceKnown)
                    {
                        path.Add(this.Name);
                    }
                    else
                    {
                        path.Add(StringTable.Get(2121) + this.Name);
                    }
                }

                return string.Join(",", path);
            }
        }

        /// <summary>
        /// Deep clone this object.
        /// </summary>
        /// <returns>Deep cloned object.</returns>
        public object Clone()
        {
            // A new instance is built through the full constructor, so every field is copied. The
            // fields hold nullable values and an immutable string, so the clone shares nothing
            // mutable with the original. The arguments follow the constructor's parameter order,
            // not the field order.
            return new MoveCommand(_copies, _x, _layers, _offsetY, _speedZ, _pressure, _name, _nOzzle, _pauseDelay, _feedRate, _temperatureSetpoint);
        }
    }
}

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
        private int? _feedRate;

        private double? _x;

        private double? _y;

        private double? _z;

        private double? _extrusion;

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
        /// <param name="feedRate">The feed rate.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        /// <param name="speedZ">The speed Z.</param>
        /// <param name="pressure">The pressure.</param>
        /// <param name="name">The name.</param>
        /// <param name="nOzzle">The n ozzle.</param>
        /// <param name="pauseDelay">The pause delay.</param>
        /// <param name="extrusion">The extrusion.</param>
        /// <param name="temperatureSetpoint">The temperature setpoint.</param>
        public MoveCommand(int? feedRate, double? x = null, double? y = null, double? z = null, int? speedZ = null, double? pressure = null, string name = null, int? nOzzle = null, double? pauseDelay = null, double? extrusion = null, double? temperatureSetpoint = null)
        {
            // Arguments are stored as given. The parameter order differs from the field order:
            // speedZ comes before pressure, and extrusion and temperatureSetpoint come last.
            _feedRate = feedRate;
            _x = x;
            _y = y;
            _z = z;
            _speedZ = speedZ;
            _pressure = pressure;
            _name = name;
            _nOzzle = nOzzle;
            _pauseDelay = pauseDelay;
            _extrusion = extrusion;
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

            var tokens = new Dictionary<string, string>();

            foreach (Match m in matches)
            {
                // The first occurrence of a letter wins: "X1X2" sets X to 1 and ignores X2.
                if (!tokens.ContainsKey(m.Groups[1].Value))
                {
                    tokens.Add(m.Groups[1].Value, m.Groups[2].Value);
                }
            }

            // The letters map as F to FeedRate, X to X, Y to Y, Z to Z, E to Extrusion, B to
            // TemperatureSetpoint, C to SpeedZ, D to Pressure, N to NOzzle and R to PauseDelay.
            // F, C and N use int.Parse, so a value such as F1.5 throws FormatException.
            if (tokens.ContainsKey("F"))
            {
                FeedRate = int.Parse(tokens["F"], _formatProvider);
            }

            if (tokens.ContainsKey("X"))
            {
                X = double.Parse(tokens["X"], _formatProvider);
            }

            if (tokens.ContainsKey("Y"))
            {
                Y = double.Parse(tokens["Y"], _formatProvider);
            }

            if (tokens.ContainsKey("Z"))
            {
                Z = double.Parse(tokens["Z"], _formatProvider);
            }

            if (tokens.ContainsKey("E"))
            {
                Extrusion = double.Parse(tokens["E"], _formatProvider);
            }

            if (tokens.ContainsKey("B"))
            {
                TemperatureSetpoint = double.Parse(tokens["B"], _formatProvider);
            }

            if (tokens.ContainsKey("C"))
            {
                SpeedZ = int.Parse(tokens["C"], _formatProvider);
            }

            if (tokens.ContainsKey("D"))
            {
                Pressure = double.Parse(tokens["D"], _formatProvider);
            }

            if (tokens.ContainsKey("N"))
            {
                NOzzle = int.Parse(tokens["N"], _formatProvider);
            }

            if (tokens.ContainsKey("R"))
            {
                PauseDelay = double.Parse(tokens["R"], _formatProvider);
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
        /// Gets or sets the feed rate.
        /// </summary>
        public int? FeedRate {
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
        /// Gets or sets the Y.
        /// </summary>
        public double? Y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        /// <summary>
        /// Gets or sets the Z.
        /// </summary>
        public double? Z
        {
            get
            {
                return this._z;
            }
            set
            {
                this._z = value;
            }
        }

        /// <summary>
        /// Gets or sets the extrusion.
        /// </summary>
        public double? Extrusion
        {
            get
            {
                return this._extrusion;
            }

            set
            {
                this._extrusion = value;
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
            var parts = new List<string>();

            if (this.FeedRate.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(1933), this.FeedRate));
            }

            if (this.X.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(1942), this.X.Value));
            }

            if (this.Y.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(1965), this.Y.Value));
            }

            if (this.Z.HasValue)
            {
                // Only Z is rounded, to two decimals. Math.Round defaults to
                // round-half-to-even, so 0.125 is written as 0.12.
                parts.Add(string.Format(_formatProvider, StringTable.Get(1988), Math.Round(this.Z.Value,2)));
            }

            if (this.Extrusion.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(2011), this.Extrusion.Value));
            }

            if (this.TemperatureSetpoint.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(2034), this.TemperatureSetpoint.Value));
            }

            if (this.SpeedZ.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(2057), this.SpeedZ.Value));
            }

            if (this.Pressure.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(2066), this.Pressure.Value));
            }

            if (this.NOzzle.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(2089), this.NOzzle.Value));
            }

            if (this.PauseDelay.HasValue)
            {
                parts.Add(string.Format(_formatProvider, StringTable.Get(2098), this.PauseDelay.Value));
            }

            // When no numeric field is set the result is empty, and Name is dropped even if it
            // holds text.
            if (parts.Count == 0)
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
                    var hasSeparator = _splitters.Any(s => this.Name?.Contains(s) == true);

                    if (hasSeparator)
                    {
                        parts.Add(this.Name);
                    }
                    else
                    {
                        parts.Add(StringTable.Get(2121) + this.Name);
                    }
                }

                return string.Join(",", parts);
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
            return new MoveCommand(_feedRate, _x, _y, _z, _speedZ, _pressure, _name, _nOzzle, _pauseDelay, _extrusion, _temperatureSetpoint);
        }
    }
}

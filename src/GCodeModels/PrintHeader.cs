/*
 * Holds one print-job header: a set of byte and integer machine settings plus a byte payload.
 * Every field starts from a value supplied by NumberCodec or StringTable, so a default-constructed
 * header already carries those settings. The byte[] constructor instead runs TryParse over raw
 * data and throws if it fails. All properties are plain get/set pairs with no validation or change
 * tracking. ToString flattens the settings into one comma-joined key:value line.
 */
namespace GCodeModels
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public sealed partial class PrintHeader
    {
        #region Private fields

        /// <summary>
        /// The label starts as a StringTable string rather than null or empty.
        /// </summary>
        private string _label = StringTable.Get(958);
        /// <summary>
        /// The byte fields cast the int that NumberCodec returns; in the default unchecked context
        /// the cast keeps only the low 8 bits.
        /// </summary>
        private byte _version = (byte)NumberCodec.Get(2304);
        /// <summary>
        /// Fields without an initializer start at zero: _flags, _depth, _margin, _delay,
        /// _retractCount, _mode and _level.
        /// </summary>
        private byte _flags;
        private int _offset = NumberCodec.Get(2308);
        private int _size = NumberCodec.Get(2312);
        private int _speed = NumberCodec.Get(2316);
        private int _temperature = NumberCodec.Get(2320);
        private int _width = NumberCodec.Get(2324);
        private int _height = NumberCodec.Get(2328);
        private int _depth;
        private int _margin;
        private int _delay;
        private int _retractCount;
        private byte _mode;
        private byte _level;
        private byte _checksum = (byte)NumberCodec.Get(2332);
        /// <summary>
        /// Casting to DeviceKind does not check that the number is a defined member of the enum.
        /// </summary>
        private DeviceKind _device = (DeviceKind)NumberCodec.Get(2336);
        /// <summary>
        /// The default payload is a zero-filled array whose length comes from NumberCodec, and each
        /// new header gets its own array.
        /// </summary>
        private byte[] _payload = new byte[NumberCodec.Get(2340)];
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintHeader"/> class.
        /// </summary>
        public PrintHeader()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintHeader"/> class from raw data.
        /// </summary>
        /// <param name="data">The raw data.</param>
        public PrintHeader(byte[] data)
        {
            // Field initializers have already run, so any field TryParse does not set keeps its
            // default. On failure the constructor throws rather than returning a half-filled
            // header.
            if (!TryParse(data))
            {
                throw new ArgumentException(StringTable.Get(1809));
            }
        }

        /// <summary>
        /// Fills the fields from raw little-endian data, in the order they are declared: Label as a
        /// length-prefixed string, then Version and Flags, the Int32 fields from Offset to
        /// RetractCount, Mode, Level, Checksum and Device, and every remaining byte as the Payload.
        /// </summary>
        /// <param name="data">The raw data.</param>
        /// <returns>False for null data or data too short to hold every field.</returns>
        public bool TryParse(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            try
            {
                using (var reader = new BinaryReader(new MemoryStream(data)))
                {
                    this.Label = reader.ReadString();
                    this.Version = reader.ReadByte();
                    this.Flags = reader.ReadByte();
                    this.Offset = reader.ReadInt32();
                    this.Size = reader.ReadInt32();
                    this.Speed = reader.ReadInt32();
                    this.Temperature = reader.ReadInt32();
                    this.Width = reader.ReadInt32();
                    this.Height = reader.ReadInt32();
                    this.Depth = reader.ReadInt32();
                    this.Margin = reader.ReadInt32();
                    this.Delay = reader.ReadInt32();
                    this.RetractCount = reader.ReadInt32();
                    this.Mode = reader.ReadByte();
                    this.Level = reader.ReadByte();
                    this.Checksum = reader.ReadByte();
                    this.Device = (DeviceKind)reader.ReadByte();
                    this.Payload = reader.ReadBytes(data.Length - (int)reader.BaseStream.Position);
                }

                return true;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the payload.
        /// </summary>
        public byte[] Payload
        {
            get
            {
                return _payload;
            }
            set
            {
                // The caller's array is stored by reference without a copy or a check, so later
                // changes to that array show through Payload. ToString reads Payload.Length, so
                // the payload must be non-null whenever the header is formatted.
                _payload = value;
            }
        }

        /// <summary>
        /// Converts the current instance to its string representation.
        /// </summary>
        /// <returns>A string that represents the current instance.</returns>
        public override string ToString()
        {
            // Entries go out in a fixed order, and each key is a literal that does not follow the
            // property name. For example, Label is written as ReleaseDate, Flags as VersionMinor,
            // Offset as XPosStationaryPillar and Mode as ProjectionScale. Device is the only
            // property not written.
            var parts = new List<string>();
            parts.Add("ReleaseDate:" + this.Label);
            parts.Add("VersionMajor:" + this.Version);
            parts.Add("VersionMinor:" + this.Flags);
            parts.Add("XPosStationaryPillar:" + this.Offset);
            parts.Add("YPosStationaryPillar:" + this.Size);
            parts.Add("XNegMovablePillar:" + this.Speed);
            parts.Add("YNegMovablePillar:" + this.Temperature);
            parts.Add("ZExtruderMax:" + this.Width);
            parts.Add("ZExtruderAndPlatformContact:" + this.Height);
            parts.Add("MinZPlatformWork:" + this.Depth);
            parts.Add("MaxZPlatformWork:" + this.Margin);
            parts.Add("ZExtruderStandby:" + this.Delay);
            // RetractCount is followed by a fixed StringTable string before the next separator.
            parts.Add("SoftwareMinorVersionToBlameForZOffset:" + this.RetractCount + StringTable.Get(1624));
            parts.Add("ProjectionScale:" + this.Mode);
            parts.Add("IndexOfCaliperLoadOnStartup:" + this.Level);
            parts.Add("HashInfo:" + this.Checksum);
            // Only the payload length is written, not its bytes, followed by another StringTable
            // string.
            parts.Add("Hash:" + this.Payload.Length + StringTable.Get(1791));
            // Values are not escaped, so a comma inside Label appears as-is in the joined line.
            return string.Join(",", parts);
        }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
            }
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public byte Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        public byte Flags
        {
            get
            {
                return _flags;
            }
            set
            {
                _flags = value;
            }
        }

        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        public int Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        public int Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        /// <summary>
        /// Gets or sets the speed.
        /// </summary>
        public int Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                _speed = value;
            }
        }

        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        public int Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                _temperature = value;
            }
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// Gets or sets the depth.
        /// </summary>
        public int Depth
        {
            get
            {
                return _depth;
            }
            set
            {
                _depth = value;
            }
        }

        /// <summary>
        /// Gets or sets the margin.
        /// </summary>
        public int Margin
        {
            get
            {
                return _margin;
            }
            set
            {
                _margin = value;
            }
        }

        /// <summary>
        /// Gets or sets the delay.
        /// </summary>
        public int Delay
        {
            get
            {
                return _delay;
            }
            set
            {
                _delay = value;
            }
        }

        /// <summary>
        /// Gets or sets the retract count.
        /// </summary>
        public int RetractCount
        {
            get
            {
                return _retractCount;
            }
            set
            {
                _retractCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        public byte Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        public byte Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }

        /// <summary>
        /// Gets or sets the checksum.
        /// </summary>
        public byte Checksum
        {
            // Checksum is only a stored byte; nothing here recomputes it when other fields or the
            // payload change.
            get
            {
                return _checksum;
            }
            set
            {
                _checksum = value;
            }
        }

        /// <summary>
        /// Gets or sets the device kind.
        /// </summary>
        public DeviceKind Device
        {
            get
            {
                return _device;
            }
            set
            {
                _device = value;
            }
        }
    }
}

/*
 * Wraps a single integer in a binary block whose id and name are fixed for this type. ToString
 * renders them as one space-terminated text entry.
 */
namespace GCodeModels
{
    using Melvidor.GCode.BinaryGCode;

    /// <summary>
    /// Binary block holding a single integer value.
    /// </summary>
    public sealed class ElementGeneratorHeaderInfo : BinaryBlock
    {
        #region Private fields
        private int _value;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementGeneratorHeaderInfo"/> class.
        /// </summary>
        public ElementGeneratorHeaderInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementGeneratorHeaderInfo"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public ElementGeneratorHeaderInfo(int value)
        {
            // A parameterless instance keeps Value at 0 until it is set.
            _value = value;
        }

        /// <summary>
        /// Get or Set value.
        /// </summary>
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Gets unique block identifier.
        /// </summary>
        public override byte BlockId
        {
            // The id comes from NumberCodec and is cast to byte, the same for every instance.
            get { return (byte)NumberCodec.Get(2508); }
        }

        /// <summary>
        /// Gets unique block name.
        /// </summary>
        public override string BlockName
        {
            get { return "GHI"; }
        }

        /// <summary>
        /// Converts the block to string.
        /// </summary>
        /// <returns>
        /// A string that represents the current instance.
        /// </returns>
        public override string ToString()
        {
            // The id is formatted with a StringTable format string, followed by a comma, GHI, a
            // colon, the value and a trailing space. For example, Value 42 makes the entry end in
            // "GHI:42 ".
            return this.BlockId.ToString(StringTable.Get(1)) + "," + this.BlockName + ":" + this.Value + " ";
        }
    }
}

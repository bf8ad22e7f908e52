/*
 * Base of the binary blocks: each block type has a fixed id and name.
 */
namespace Melvidor.GCode.BinaryGCode
{
    /// <summary>
    /// Binary block with an identifier and a name.
    /// </summary>
    public abstract class BinaryBlock
    {
        /// <summary>
        /// Gets unique block identifier.
        /// </summary>
        public abstract byte BlockId { get; }

        /// <summary>
        /// Gets unique block name.
        /// </summary>
        public abstract string BlockName { get; }
    }
}

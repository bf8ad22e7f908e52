/*
 * Builds a 256-entry byte table once, in the static constructor: each index is shifted left eight
 * times, XORed with a constant whenever a masked bit is set, then truncated to a byte.
 */
namespace GCodeModels
{
    public static class CrcTable
    {
        private static byte _seed;

        private static byte[] _table;

        static CrcTable()
        {
            _table = new byte[256];

            for (var i = 0; i < 256; i++)
            {
                var k = i;
                for (var j = 0; j < 8; ++j)
                {
                    if ((k & NumberCodec.Get(2620)) != 0)
                    {
                        k = (k << 1) ^ NumberCodec.Get(2628);
                    }
                    else
                    {
                        k = k << 1;
                    }
                }
                _table[i] = (byte)k;
            }
        }
    }
}

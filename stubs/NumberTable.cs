/*
 * Stand-in for the hidden number store under another name; it forwards to the NumberCodec
 * stand-in and recovers no value.
 */
internal static class NumberTable
{
    public static int Get(int id)
    {
        return NumberCodec.Get(id);
    }
}

/*
 * Stand-in for the hidden string store under another name; it forwards to the StringTable
 * stand-in and recovers no value.
 */
internal static class Resolver
{
    public static string Resolve(int id)
    {
        return StringTable.Get(id);
    }
}

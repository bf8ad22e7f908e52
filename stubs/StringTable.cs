/*
 * Stand-in for the program's store of hidden strings, which is not part of the source. No value is
 * recovered: the ten ids that MoveCommand.ToString formats one value with give "{0}", so that the
 * values still reach the text, and every other id gives an empty string.
 */
internal static class StringTable
{
    private static readonly int[] valueFormatIds = { 1933, 1942, 1965, 1988, 2011, 2034, 2057, 2066, 2089, 2098 };

    public static string Get(int id)
    {
        return System.Array.IndexOf(valueFormatIds, id) >= 0 ? "{0}" : string.Empty;
    }
}

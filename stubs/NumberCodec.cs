/*
 * Stand-in for the program's store of hidden numbers, which is not part of the source. No value is
 * recovered: every id gives 0, except the three GCodeStreamWriter needs in order to run (two
 * separator entries in two slots, and a loop that advances).
 */
internal static class NumberCodec
{
    public static int Get(int id)
    {
        return 0;
    }

    public static int GetInt(int id)
    {
        switch (id)
        {
            case 9240: return 2;
            case 9248: return 1;
            case 9236: return 1;
            default: return 0;
        }
    }

    public static double GetDouble(int id)
    {
        return 0;
    }
}

/*
 * Creates string arrays of a given size.
 */
namespace GCodeModels
{
    internal static class StringArrays
    {
        /// <summary>
        /// Returns a new array of n null entries.
        /// </summary>
        public static string[] Create(int n)
        {
            return new string[n];
        }
    }
}

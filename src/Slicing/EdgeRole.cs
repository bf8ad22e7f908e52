/*
 * Four segment roles numbered 1 to 4, none equal to 0.
 */
namespace Slicing
{
    public enum EdgeRole
    {
        Primary = 1,
        Secondary = 2,
        Tertiary = 3,
        Quaternary = 4,
    }
}

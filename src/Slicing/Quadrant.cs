/*
 * Four values numbered 0 to 3, passed as IClipper's operation.
 */
namespace Slicing
{
    public enum Quadrant
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }
}

/*
 * Three ordered priority levels stored in a byte, from 1.
 */
namespace Slicing
{
    public enum Priority : byte
    {
        Low = 1,
        Medium = 2,
        High = 3
    };
}

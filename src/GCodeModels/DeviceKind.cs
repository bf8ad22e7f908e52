/*
 * Kind of device a print header names, stored in one byte.
 */
namespace GCodeModels
{
    public enum DeviceKind : byte
    {
    }
}

/*
 * What a path does: travel, the default, or extrusion.
 */
namespace GCodeModels
{
    public enum ProcessParameter
    {
        travel,
        extrusion
    }
}

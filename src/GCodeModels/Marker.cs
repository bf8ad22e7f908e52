/*
 * Empty marker type with no data or behavior.
 */
namespace GCodeModels
{
    public sealed class Marker
    {
    }
}

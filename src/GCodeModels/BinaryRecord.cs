/*
 * Plain record of a label, integer coordinates and an extrusion value.
 */
namespace GCodeModels
{
    public sealed class BinaryRecord
    {
        public string Label;
        public int X;
        public int Y;
        public int Z;
        public int Extrusion;
    }
}

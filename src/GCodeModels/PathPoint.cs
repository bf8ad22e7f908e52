/*
 * Point of a path together with the process the path runs there.
 */
namespace GCodeModels
{
    public sealed class PathPoint : Point
    {
        #region Inner variables

        private ProcessParameter process;

        #endregion

        public PathPoint(double x, double y, double z, ProcessParameter process)
            : base(x, y, z)
        {
            this.process = process;
        }

        public ProcessParameter Process
        {
            get { return this.process; }
            set { this.process = value; }
        }
    }
}

/*
 * Reads every vertex of an ASCII or binary STL file and keeps the least and greatest X, Y and Z,
 * from which a derived class reports the model's spans. A file is binary when its length is 84
 * bytes plus 50 bytes for each triangle its header counts; otherwise it is read as ASCII text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Slicing
{
    public abstract class DimensionBase
    {
        /// <summary>
        /// Name of the STL file that Load reads.
        /// </summary>
        protected string fileName;
        /// <summary>
        /// Least and greatest Z.
        /// </summary>
        protected double minZ;
        protected double maxZ;
        private double minX;
        private double maxX;
        private double minY;
        private double maxY;

        public abstract double MaxDimension { get; }

        public abstract double MaxPlanarDimension { get; }

        /// <summary>
        /// Reads the vertices of the file named by fileName; a file without vertices leaves every
        /// bound at 0.
        /// </summary>
        protected void Load()
        {
            byte[] data = File.ReadAllBytes(fileName);
            List<double[]> vertices = new List<double[]>();

            if (data.Length >= 84 && data.Length == 84 + 50L * BitConverter.ToUInt32(data, 80))
            {
                for (int offset = 84; offset < data.Length; offset += 50)
                {
                    // Each triangle is a normal, three vertices and a two-byte attribute.
                    for (int v = 1; v <= 3; v++)
                    {
                        int at = offset + 12 * v;
                        vertices.Add(new double[] { BitConverter.ToSingle(data, at), BitConverter.ToSingle(data, at + 4), BitConverter.ToSingle(data, at + 8) });
                    }
                }
            }
            else
            {
                foreach (string line in Encoding.ASCII.GetString(data).Split('\n'))
                {
                    string[] words = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 4 && words[0] == "vertex")
                    {
                        vertices.Add(new double[] { double.Parse(words[1], CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture), double.Parse(words[3], CultureInfo.InvariantCulture) });
                    }
                }
            }

            for (int i = 0; i < vertices.Count; i++)
            {
                double[] p = vertices[i];
                minX = i == 0 ? p[0] : Math.Min(minX, p[0]);
                maxX = i == 0 ? p[0] : Math.Max(maxX, p[0]);
                minY = i == 0 ? p[1] : Math.Min(minY, p[1]);
                maxY = i == 0 ? p[1] : Math.Max(maxY, p[1]);
                minZ = i == 0 ? p[2] : Math.Min(minZ, p[2]);
                maxZ = i == 0 ? p[2] : Math.Max(maxZ, p[2]);
            }
        }

        /// <summary>
        /// Least X.
        /// </summary>
        protected double GetMinX()
        {
            return minX;
        }

        /// <summary>
        /// Greatest X.
        /// </summary>
        protected double GetMaxX()
        {
            return maxX;
        }

        /// <summary>
        /// Least Y.
        /// </summary>
        protected double GetMinY()
        {
            return minY;
        }

        /// <summary>
        /// Greatest Y.
        /// </summary>
        protected double GetMaxY()
        {
            return maxY;
        }
    }
}

/*
 * Tests of the slicing part: the settings file, model size, segments, layer extents, regions,
 * triangles, corners and chains.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Melvidor.Data;
using Slicing;
using Xunit;

namespace ScientificComputing.Tests
{
    public class SlicingTests
    {
        #region Settings file

        [Fact]
        public void SettingsAreWrittenThenReadBackFromFileAndBytes()
        {
            string path = Path.GetTempFileName();
            sConfiguration config = new sConfiguration();
            config.Slicing.SLICE_THICKNESS = 0.25f;
            config.Slicing.LINE_NOOZLE = true;
            config.RaftLayer.RAFT_BOTTOM_LAYERS = 3;
            // The values are saved to the file and then changed, so that reading them back can be
            // seen to restore them.
            sConfiguration.Write(path, config);

            config.Slicing.SLICE_THICKNESS = 1f;
            config.Slicing.LINE_NOOZLE = false;
            config.RaftLayer.RAFT_BOTTOM_LAYERS = 9;
            // The read-only attribute checks that Read needs only read access. It is cleared again
            // because File.Delete throws on a read-only file.
            File.SetAttributes(path, FileAttributes.ReadOnly);
            sConfiguration.Read(path);
            File.SetAttributes(path, FileAttributes.Normal);
            // Read is static, yet the values show up through config, so the loaded settings are
            // visible through existing instances.
            Assert.Equal(0.25f, config.Slicing.SLICE_THICKNESS);
            Assert.True(config.Slicing.LINE_NOOZLE);
            Assert.Equal(3, config.RaftLayer.RAFT_BOTTOM_LAYERS);

            config.Slicing.SLICE_THICKNESS = 0.5f;
            new Xml().writeXml(path);
            config.Slicing.SLICE_THICKNESS = 2f;
            new Xml().readXml(path);
            // A brand-new instance sees 0.5 after readXml, so the settings are shared across all
            // sConfiguration instances.
            Assert.Equal(0.5f, new sConfiguration().Slicing.SLICE_THICKNESS);

            config.Slicing.SLICE_THICKNESS = 3f;
            // The byte overload reads the same file content and restores 0.5 over the 3 set just
            // before.
            sConfiguration.Read(File.ReadAllBytes(path));
            Assert.Equal(0.5f, config.Slicing.SLICE_THICKNESS);
            File.Delete(path);
        }

        [Fact]
        public void ReadRejectsADocumentWhoseRootIsNotSettings()
        {
            // A document whose root element is not Settings is expected to be rejected with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => sConfiguration.Read(Encoding.UTF8.GetBytes("<Profile><Slicing /></Profile>")));
        }

        #endregion

        #region Model size

        /// <summary>
        /// Each row holds the x, y and z of three vertices. Across both triangles, x runs from -2
        /// to 10 (12), y from 0 to 40 (40) and z from 0 to 25.5 (25.5). The largest extent and the
        /// largest planar extent are therefore both 40.
        /// </summary>
        private static readonly float[][] Triangles =
        {
            new float[] { 0, 0, 0, 10, 0, 0, 10, 40, 0 },
            new float[] { -2, 0, 25.5f, 10, 40, 25.5f, 0, 5, 25.5f },
        };

        [Fact]
        public void DimensionsOfAnAsciiStl()
        {
            string path = Path.GetTempFileName();
            // InvariantCulture makes 25.5 appear with a dot whatever the machine's locale is.
            StringBuilder text = new StringBuilder("solid model\n");
            foreach (float[] t in Triangles)
            {
                text.Append("facet normal 0 0 1\nouter loop\n");
                for (int i = 0; i < 9; i += 3)
                    text.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "vertex {0} {1} {2}\n", t[i], t[i + 1], t[i + 2]);
                text.Append("endloop\nendfacet\n");
            }
            File.WriteAllText(path, text.Append("endsolid model\n").ToString());

            DimensionCalculator model = new DimensionCalculator(path);

            Assert.Equal(40, model.MaxDimension);
            Assert.Equal(40, model.MaxPlanarDimension);
            File.Delete(path);
        }

        [Fact]
        public void DimensionsOfABinaryStl()
        {
            string path = Path.GetTempFileName();
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // This is the binary STL layout: an 80-byte header, a 32-bit triangle count, then
                // 50 bytes per triangle (a 12-byte normal, nine floats and a 2-byte attribute).
                writer.Write(new byte[80]);
                writer.Write((uint)Triangles.Length);
                foreach (float[] t in Triangles)
                {
                    writer.Write(new byte[12]);
                    foreach (float value in t)
                        writer.Write(value);
                    writer.Write((ushort)0);
                }
            }

            DimensionCalculator model = new DimensionCalculator(path);

            Assert.Equal(40, model.MaxDimension);
            Assert.Equal(40, model.MaxPlanarDimension);
            File.Delete(path);
        }

        #endregion

        #region Segments

        [Fact]
        public void SegmentLengthAngleCloneAndEquality()
        {
            // From (1,1) to (4,5), dx is 3 and dy is 4, so the length is sqrt(9+16) = 5 and the
            // angle is Atan2(4, 3).
            LineSegment segment = new LineSegment(new Point3D(1, 1, 0), new Point3D(4, 5, 0), FacetKind.Wall);
            segment.Role = EdgeRole.Secondary;

            Assert.Equal(5f, segment.Length);
            Assert.Equal((float)Math.Atan2(4, 3), segment.Angle);

            // Replacing End on the original afterwards leaves the clone's end at (4,5,0). The
            // clone also keeps Kind and Role.
            LineSegment clone = (LineSegment)segment.Clone();
            segment.End = new Point3D(9, 9, 9);
            Assert.Equal(4, clone.End.GetX());
            Assert.Equal(FacetKind.Wall, clone.Kind);
            Assert.Equal(EdgeRole.Secondary, clone.Role);

            // The copy's z values and kind differ from the segment, whose end is now (9,9,9), yet
            // the two compare equal and hash alike. Reversing start and end breaks equality.
            LineSegment copy = new LineSegment(new Point3D(1, 1, 7), new Point3D(9, 9, 0));
            Assert.True(segment.Equals(copy));
            Assert.Equal(segment.GetHashCode(), copy.GetHashCode());
            Assert.False(segment.Equals(new LineSegment(segment.End, segment.Start)));
        }

        #endregion

        #region Layers and regions

        [Fact]
        public void LayerExtentsComeFromItsContours()
        {
            // The extents are taken over both ends of every contour. X values 5, 2, 4 and 9 give 2
            // and 9. Y values 3, 7, -1 and 6 give -1 and 7.
            SliceModel layer = new SliceModel();
            layer.Contours = new List<LineSegment>
            {
                new LineSegment(new Point3D(5, 3, 0), new Point3D(2, 7, 0)),
                new LineSegment(new Point3D(4, -1, 0), new Point3D(9, 6, 0)),
            };

            Assert.Equal(2, layer.MinX);
            Assert.Equal(9, layer.MaxX);
            Assert.Equal(-1, layer.MinY);
            Assert.Equal(7, layer.MaxY);

            // With no contours, every extent reads 0.
            layer.Contours = new List<LineSegment>();
            Assert.Equal(0, layer.MinX);
            Assert.Equal(0, layer.MaxY);
        }

        [Fact]
        public void RegionYieldsTheOuterSegmentsThenEachHole()
        {
            LineSegment outer = new LineSegment(FacetKind.Wall);
            LineSegment hole1 = new LineSegment(FacetKind.Fill);
            LineSegment hole2 = new LineSegment(FacetKind.Support);
            // The holes are added before the outer segment. Enumeration still yields the outer
            // polygon first, then each hole list in the order it was added.
            PolygonRegion region = new PolygonRegion();
            region.InnerPolygons.Add(new List<LineSegment> { hole1 });
            region.InnerPolygons.Add(new List<LineSegment> { hole2 });
            region.OuterPolygon.Add(outer);

            Assert.Equal(new[] { outer, hole1, hole2 }, region.ToList());
        }

        #endregion

        #region Triangles, corners and chains

        [Fact]
        public void TrianglesAreEqualInAnyVertexOrder()
        {
            // Each triangle uses new Vertex objects, so equality rests on indices alone. The
            // hashes match because 1^2^3 = 0 in any order, while 1^2^4 = 7.
            Triangle triangle = new Triangle { VertexA = new Vertex(1), VertexB = new Vertex(2), VertexC = new Vertex(3) };
            Triangle turned = new Triangle { VertexA = new Vertex(3), VertexB = new Vertex(1), VertexC = new Vertex(2) };
            Triangle other = new Triangle { VertexA = new Vertex(1), VertexB = new Vertex(2), VertexC = new Vertex(4) };

            Assert.True(triangle.Equals(turned));
            Assert.Equal(triangle.GetHashCode(), turned.GetHashCode());
            Assert.False(triangle.Equals(other));
        }

        [Fact]
        public void CornersInOrderAndChainLinksFromFirstToLast()
        {
            Vertex a = new Vertex(1), b = new Vertex(2), c = new Vertex(3);
            Assert.Equal(new[] { a, b, c }, new VertexTriple(a, b, c).Corners());

            // Each link takes its successor in its constructor, so the chain is built from last to
            // first, and null ends it.
            ChainLink third = new ChainLink(null);
            ChainLink second = new ChainLink(third);
            ChainLink first = new ChainLink(second);
            Assert.Equal(new[] { first, second, third }, new SlicedModel(first).Links());
            // A model whose first link is null yields no links.
            Assert.Empty(new SlicedModel(null).Links());
        }

        #endregion
    }
}

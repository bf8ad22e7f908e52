/*
 * Tests of the G-code part: move commands, the stream writer, binary blocks, the print header,
 * progress notifications, the layer worker, paths and extrusion writers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using GCodeModels;
using Melvidor.GCode.BinaryGCode;
using Slicing;
using Xunit;

namespace ScientificComputing.Tests
{
    public class GCodeModelsTests
    {
        #region Move commands and the writer

        [Fact]
        public void MoveLineIsParsedWrittenAndCloned()
        {
            // Letters and numbers may follow each other with no spaces. X appears twice and the
            // test expects 10, so the first value wins. There is no E word, so Extrusion stays
            // null, and the text after the semicolon becomes the name.
            MoveCommand move = new MoveCommand("X10Y2.5X7Z0.3F1500;left");

            Assert.Equal(10, move.X);
            Assert.Equal(2.5, move.Y);
            Assert.Equal(0.3, move.Z);
            Assert.Equal(1500, move.FeedRate);
            Assert.Null(move.Extrusion);
            Assert.Equal("left", move.Name);
            // The expected text gives the feed rate first, then X, Y, Z and the name, separated by
            // commas, and leaves out the missing extrusion.
            Assert.Equal("1500,10,2.5,0.3,left", move.ToString());

            // The clone is independent: setting X on the original to 1 leaves the clone at 10.
            MoveCommand clone = (MoveCommand)move.Clone();
            move.X = 1;
            Assert.Equal(10, clone.X);
            Assert.Equal("1500,10,2.5,0.3,left", clone.ToString());

            // A minus sign directly after the axis letter is read as part of the number.
            MoveCommand negative = new MoveCommand("X-10Y-2.5Z0.3");
            Assert.Equal(-10, negative.X);
            Assert.Equal(-2.5, negative.Y);
        }

        [Fact]
        public void WriterMovesCoordinatesBeforeTheComment()
        {
            MemoryStream stream = new MemoryStream();
            // The three numbers act as X, Y and Z offsets. X10 becomes 11, Y2.5 becomes 4.5, Z0.5
            // becomes 0.75 and X-1.5 becomes -0.5. E is left unchanged. The X5 after the semicolon
            // is untouched because it is comment text.
            using (GCodeStreamWriter writer = new GCodeStreamWriter(stream, 1, 2, 0.25))
            {
                // One call holding a CRLF is split and written as two separate lines, each with
                // its own offsets applied.
                writer.WriteLine("G1 X10 Y2.5 Z0.5 E1\r\nG0 X-1.5 ; X5 back");
                // A line with no coordinate words passes through unchanged.
                writer.WriteLine("M104 S200");
            }

            // Every written line ends with Environment.NewLine, so the split leaves an empty last
            // element.
            string[] lines = System.Text.Encoding.UTF8.GetString(stream.ToArray()).Split(Environment.NewLine);
            Assert.Equal(new[] { "G1 X11 Y4.5 Z0.75 E1", "G0 X-0.5 ; X5 back", "M104 S200", "" }, lines);
        }

        #endregion

        #region Binary blocks and the header

        [Fact]
        public void BinaryBlocksAsText()
        {
            DataSegment segment = new DataSegment();
            segment.StartLine = 3;
            segment.Power = 7;

            // StartLine appears under ZPlat and Power under ExtMC. Each block's text starts with 0
            // and ends with a space.
            Assert.Equal("0,DS:ZXP2_5,ZPlat:3,ExtMC:7 ", segment.ToString());
            // For the raft area, the end line given to the constructor appears under ExtBF.
            Assert.Equal("0,DS:Raft,ExtBF:0 ", new DataSegment(PrintingArea.Raft, endLine: 0).ToString());
            Assert.Equal("0,GHI:42 ", new ElementGeneratorHeaderInfo(42).ToString());
        }

        [Fact]
        public void HeaderIsParsedFromBytes()
        {
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                // The byte layout read by the header is: a length-prefixed string, two single
                // bytes for the major and minor version, ten 32-bit integers, then one byte each
                // for projection scale, caliper index, hash info and device kind. Every byte after
                // those becomes the payload.
                writer.Write("2026");
                writer.Write((byte)3);
                writer.Write((byte)4);
                for (int i = 1; i <= 10; i++)
                    writer.Write(i * 100);
                writer.Write(new byte[] { 6, 7, 8, 1, 9, 9, 9 });
            }

            PrintHeader header = new PrintHeader(stream.ToArray());

            Assert.Equal("ReleaseDate:2026,VersionMajor:3,VersionMinor:4,XPosStationaryPillar:100,YPosStationaryPillar:200,"
                + "XNegMovablePillar:300,YNegMovablePillar:400,ZExtruderMax:500,ZExtruderAndPlatformContact:600,"
                + "MinZPlatformWork:700,MaxZPlatformWork:800,ZExtruderStandby:900,SoftwareMinorVersionToBlameForZOffset:1000,"
                + "ProjectionScale:6,IndexOfCaliperLoadOnStartup:7,HashInfo:8,Hash:3", header.ToString());
            Assert.Equal((DeviceKind)1, header.Device);
            Assert.Equal(new byte[] { 9, 9, 9 }, header.Payload);
            // A header built with no data formats an empty release date and zero versions.
            Assert.StartsWith("ReleaseDate:,VersionMajor:0,", new PrintHeader().ToString());
        }

        [Fact]
        public void HeaderFromShortDataThrows()
        {
            // The first byte, 2, is read as a string length. Twenty bytes cannot hold the rest of
            // the layout, so the constructor is expected to throw.
            byte[] data = new byte[20];
            data[0] = 2;

            Assert.Throws<ArgumentException>(() => new PrintHeader(data));
            // TryParse reports null input by returning false instead of throwing.
            Assert.False(new PrintHeader().TryParse(null));
        }

        #endregion

        #region Progress and the worker

        [Fact]
        public void EachProgressSetterNotifiesAfterStoring()
        {
            PrintProgress progress = new PrintProgress();
            List<string> seen = new List<string>();
            // The handler reads all four properties on every notification. This shows each value
            // is already stored when its event fires and that earlier values are kept.
            progress.PropertyChanged += (sender, e) =>
                seen.Add(progress.State + "/" + progress.Current + "/" + progress.Total + "/" + progress.Progress);

            progress.State = "run";
            progress.Current = 2;
            progress.Total = 4;
            progress.Progress = 50;

            // Each snapshot differs from the one before it in exactly the property that was just
            // set.
            Assert.Equal(new[] { "run/0/0/0", "run/2/0/0", "run/2/4/0", "run/2/4/50" }, seen);
        }

        [Fact]
        public void WorkerHandsOutItsListsUntilDisposed()
        {
            List<SliceModel> layers = new List<SliceModel> { new SliceModel() };
            LayerWorker worker = new LayerWorker(layers);
            EventHandler<ProgressEventArgs> onProgress = (sender, e) => { };
            EventHandler<StatusChangedEventArgs> onStatus = (sender, e) => { };
            worker.AddProgressHandler(onProgress);
            // AddProgressHandler accepts both the progress handler type and the status-change
            // handler type.
            worker.AddProgressHandler(onStatus);
            worker.RemoveProgressHandler(onProgress);
            worker.RemoveProgressHandler(onStatus);

            // The model layers come back as the very list that was passed in. Travels start empty.
            // Repeated calls for support layers return the same list, while the infill and
            // top-infill lists are separate objects.
            Assert.Same(layers, worker.GetModelLayers());
            Assert.Empty(worker.GetTravels());
            Assert.Same(worker.GetSupportLayers(), worker.GetSupportLayers());
            Assert.NotSame(worker.GetVisibleInfillLines(), worker.GetVisibleTopInfillLines());
            Assert.NotNull(worker.GetInfillLayers());

            // After Dispose, the layer getters return null instead of the lists.
            worker.Dispose();
            Assert.Null(worker.GetModelLayers());
            Assert.Null(worker.GetModelContourLayers());
            Assert.Null(worker.GetInfillLayers());

            List<LineSegment> group = new List<LineSegment>();
            // A single group is wrapped in a one-element list of groups. The overload that takes a
            // list of groups and no index reports a null layer index.
            ProgressEventArgs args = new ProgressEventArgs(0.5f, group, 3);
            Assert.Same(group, Assert.Single(args.GetLayerGroups()));
            Assert.Equal(3, args.GetLayerIndex());
            Assert.Null(new ProgressEventArgs(1f, new List<List<LineSegment>>()).GetLayerIndex());
            Assert.Equal("done", new StatusChangedEventArgs("done").GetMessage());
        }

        #endregion

        #region Paths and extrusion

        [Fact]
        public void PolylineChecksItsPointsAndTakesTheProcessOfPathPoints()
        {
            Point3D a = new Point3D(0, 0, 0), b = new Point3D(1, 0, 0);
            // Null points throw ArgumentNullException. A single point throws ArgumentException,
            // for both the list and the array overload.
            Assert.Throws<ArgumentNullException>(() => new Polyline((List<Point3D>)null));
            Assert.Throws<ArgumentException>(() => new Polyline(new List<Point3D> { a }));
            Assert.Throws<ArgumentException>(() => new Polyline(new[] { a }));

            // The first point is extrusion and the last is travel, and the path reports extrusion
            // for both its process and its part type.
            Polyline path = new Polyline(new List<PathPoint> { new PathPoint(0, 0, 0, ProcessParameter.extrusion), new PathPoint(2, 1, 0, ProcessParameter.travel) });
            Assert.Equal(ProcessParameter.extrusion, path.GetProcess());
            Assert.Equal(ProcessParameter.extrusion, path.GetPartType());
            Assert.Equal(2, path.GetLastPoint().GetX());

            path.SetExtrusion(1.5);
            // The clone gets a new point list that holds the same point objects, and it carries
            // over the extrusion of 1.5.
            Polyline clone = (Polyline)path.Clone();
            Assert.NotSame(path.GetPoints(), clone.GetPoints());
            Assert.Same(path.GetFirstPoint(), clone.GetFirstPoint());
            Assert.Equal(1.5, clone.GetExtrusion());
            Assert.Equal(ProcessParameter.travel, clone.GetProcess());
            // A path built from two plain points reports travel.
            Assert.Equal(ProcessParameter.travel, new Polyline(a, b).GetProcess());

            Edge edge = new Edge(a, b, "G1 X1", 4);
            edge.SetExtrusion(0.2);
            // The clone shares the end point and the payload object, and it copies the index and
            // the extrusion.
            Edge copy = (Edge)edge.Clone();
            Assert.Same(b, copy.GetTo());
            Assert.Equal(4, copy.GetIndex());
            Assert.Equal(0.2, copy.GetExtrusion());
            Assert.Same(edge.GetPayload(), copy.GetPayload());
        }

        [Fact]
        public void ExtrusionWriterNeedsAPathInItsControlList()
        {
            Polyline path = new Polyline(new Point3D(0, 0, 0), new Point3D(1, 0, 0));
            path.ExtrudeTemperature = 210;
            // StreamWriter.Null discards everything written, so only the constructor and the
            // properties are exercised here.
            ExtrusionWriter writer = new ExtrusionWriter(new List<Polyline> { path }, StreamWriter.Null, 0.4f, 0.2f, true);
            writer.ExtrudeLength = 2.5;
            ExtrusionState state = new ExtrusionState();
            // ExtrusionState accepts a negative length as it is set.
            state.ExtrudeLength = -1;

            Assert.Equal(2.5, writer.ExtrudeLength);
            Assert.Equal(-1, state.ExtrudeLength);
            // An empty path list together with a null final argument is expected to throw
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => new ExtrusionWriter(new List<Polyline>(), StreamWriter.Null, 0.4f, 0.2f, null));
        }

        #endregion
    }
}

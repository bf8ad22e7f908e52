/*
 * Global using aliases for the classes that one part of the library names differently from the
 * part that declares them.
 */
// VertexTriple and SliceModel name a mesh vertex a corner.
global using Corner = Slicing.Vertex;
// A layer's shells are its regions: an outline with its holes.
global using Shell = Slicing.PolygonRegion;
// StateCache holds the one active settings profile.
global using Profile = Melvidor.Data.sConfiguration;
// The G-code part takes the slicing part's three-coordinate point as its point.
global using Point = Slicing.Point3D;
// Polyline stores its process as its part type.
global using PartType = GCodeModels.ProcessParameter;
// Travels and the control list hold paths.
global using Line = GCodeModels.Polyline;
// Support layers hold extrusion paths, which are paths too.
global using ExtrusionLine = GCodeModels.Polyline;
// The worker's model layers are slice layers.
global using Layer = Slicing.SliceModel;
// Progress groups and the timeline's wall lists hold line segments.
global using Segment = Slicing.LineSegment;
// The timeline's slices are slice layers.
global using Slice = Slicing.SliceModel;
// The timeline's alteration metadata is the empty marker type.
global using Metadata = GCodeModels.Marker;

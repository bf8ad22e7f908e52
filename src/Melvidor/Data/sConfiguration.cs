/*
 * Exposes every slicer and G code setting as an XML-serializable object tree whose root element is
 * Settings, with one nested class per group of settings. None of these classes stores data of its
 * own: each property getter and setter goes straight to the matching static member of Parameters,
 * so every instance sees and changes the same single set of values. Write builds the XML by
 * calling the getters. Each Read overload ends in a stream that XmlSerializer deserializes, and
 * the setters it calls overwrite the shared parameters as a side effect. Values from a file take
 * effect only once Read has run, and then they replace what every holder of an sConfiguration
 * sees.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;
using Slicing;

namespace Melvidor.Data
{
	/// <summary>
	/// Root type of the settings file. Because of the XmlRoot name, Read rejects any document whose
	/// top element is not Settings. All state lives in Parameters, so a new instance resets
	/// nothing: a fresh sConfiguration reports the current global values, and two instances always
	/// show the same numbers.
	/// </summary>
	[XmlRoot("Settings")]
	public class sConfiguration
	{
		/// <summary>
		/// Slicing group, stored under the Slicing element. Property names differ from element
		/// names (LINE_NOOZLE is stored as LineNoozleWidth), so a property can be renamed without
		/// touching files. Changing an XmlElement name, however, makes existing files load without
		/// that value, and the parameter then keeps whatever it held before.
		/// </summary>
		public class sSlicing
		{
			/// <summary>
			/// XmlSerializer writes and parses floats in culture-invariant form, so 0.25 is saved
			/// as 0.25 on every machine whatever the local decimal separator is.
			/// </summary>
			[XmlElement("Increment")]
			public float INCREMENT { get { return Parameters.INCREMENT; } set { Parameters.INCREMENT = value; } }
			/// <summary>
			/// The setters apply no range check: zero, a negative number or any other value read
			/// from the file goes straight into Parameters, and this class applies no limits of its
			/// own.
			/// </summary>
			[XmlElement("Offset")] 
			public float OFFSET { get { return Parameters.OFFSET; } set { Parameters.OFFSET = value; } }
			/// <summary>
			/// After Read, this returns the value from the file only if the Slicing element held a
			/// SliceThickness child. If the child is absent the setter is never called, and
			/// Parameters.SLICE_THICKNESS keeps its earlier value.
			/// </summary>
			[XmlElement("SliceThickness")] 
			public float SLICE_THICKNESS { get { return Parameters.SLICE_THICKNESS; } set { Parameters.SLICE_THICKNESS = value; } }
			/// <summary>
			/// Bool elements are written as true or false. When reading, XmlConvert also accepts 1
			/// and 0, and any other text makes Deserialize throw.
			/// </summary>
			[XmlElement("LineNoozleWidth")]
			public bool LINE_NOOZLE { get { return Parameters.LINE_NOOZLE; } set { Parameters.LINE_NOOZLE = value; } }
			/// <summary>
			/// The element says Layer where the property says SLICE, but both refer to the one
			/// stored flag Parameters.ADD_FIRST_SLICE_TO_SECOND.
			/// </summary>
			[XmlElement("AddFirstLayerToSecond")]
			public bool ADD_FIRST_SLICE_TO_SECOND { get { return Parameters.ADD_FIRST_SLICE_TO_SECOND; } set { Parameters.ADD_FIRST_SLICE_TO_SECOND = value; } }
		}

		/// <summary>
		/// Fill group, stored under the Fill element. Every member is a float, including the
		/// hole-avoidance switch-like values, so each element must hold a number such as 0, 1 or
		/// 0.5.
		/// </summary>
		public class sFill
		{
			/// <summary>
			/// FillAngle and VisibleFillAngle feed two separate parameters, so the normal and
			/// visible infill angles are saved and restored independently, and setting one leaves
			/// the other untouched.
			/// </summary>
			[XmlElement("FillAngle")]
			public float ROTATE_FILL { get { return Parameters.ROTATE_FILL; } set { Parameters.ROTATE_FILL = value; } }
			[XmlElement("VisibleFillAngle")]
			public float VISIBLE_ROTATE_FILL { get { return Parameters.VISIBLE_ROTATE_FILL; } set { Parameters.VISIBLE_ROTATE_FILL = value; } }

			/// <summary>
			/// VisibleIncrement and VisibleOffset are stored apart from Increment and Offset in
			/// Slicing. Editing one pair in a file does not change the other pair.
			/// </summary>
			[XmlElement("VisibleIncrement")]
			public float VISIBLE_INCREMENT { get { return Parameters.VISIBLE_INCREMENT; } set { Parameters.VISIBLE_INCREMENT = value; } }
			[XmlElement("VisibleOffset")]
			public float VISIBLE_OFFSET { get { return Parameters.VISIBLE_OFFSET; } set { Parameters.VISIBLE_OFFSET = value; } }

			/// <summary>
			/// Stored as a float, so the element must hold a number. Text such as true makes
			/// Deserialize throw.
			/// </summary>
			[XmlElement("ContinueConnectorsActivation")]
			public float CONTINUE_CONNECTORS_ACTIVATION { get { return Parameters.CONTINUE_CONNECTORS_ACTIVATION; } set { Parameters.CONTINUE_CONNECTORS_ACTIVATION = value; } }

			/// <summary>
			/// MIN_SEGMENT_LENGTH and MIN_SNAKE_LENGTH below are independent floats. Both are
			/// copied into Parameters unchanged, with no check that they are positive.
			/// </summary>
			[XmlElement("MinSegmentLength")]
			public float MIN_SEGMENT_LENGTH { get { return Parameters.MIN_SEGMENT_LENGTH; } set { Parameters.MIN_SEGMENT_LENGTH = value; } }

			[XmlElement("MinSnakeLength")]
			public float MIN_SNAKE_LENGTH { get { return Parameters.MIN_SNAKE_LENGTH; } set { Parameters.MIN_SNAKE_LENGTH = value; } }

			/// <summary>
			/// On save, each value is read back from Parameters. If code changes
			/// NARROW_SPACE_REMOVAL_OFFSET between Read and Write, the changed value is the one
			/// that ends up in the file.
			/// </summary>
			[XmlElement("NarrowSpaceRemovalOffset")]
			public float NARROW_SPACE_REMOVAL_OFFSET { get { return Parameters.NARROW_SPACE_REMOVAL_OFFSET; } set { Parameters.NARROW_SPACE_REMOVAL_OFFSET = value; } }

			[XmlElement("NarrowSpaceMinimalArea")]
			public float NARROW_SPACE_MINIMAL_AREA { get { return Parameters.NARROW_SPACE_MINIMAL_AREA; } set { Parameters.NARROW_SPACE_MINIMAL_AREA = value; } }

			/// <summary>
			/// AVOID_HOLES and AVOID_HOLES_OFFSET are two separate float parameters. A file may
			/// carry either one alone, and the other then keeps its earlier value.
			/// </summary>
			[XmlElement("AvoidHoles")]
			public float AVOID_HOLES { get { return Parameters.AVOID_HOLES; } set { Parameters.AVOID_HOLES = value; } }

			[XmlElement("AvoidHolesOffset")]
			public float AVOID_HOLES_OFFSET { get { return Parameters.AVOID_HOLES_OFFSET; } set { Parameters.AVOID_HOLES_OFFSET = value; } }
		}

		/// <summary>
		/// Raft layer group under RaftLayer, split into bottom, bottom small and interface
		/// variants. Each variant has its own feederate, extrude ratio, air gap, layer count and
		/// fill angle, so changing one layer kind in a file leaves the other kinds as they were.
		/// Feederates and layer counts are ints that must be written without a decimal point;
		/// ratios, gaps and angles are floats.
		/// </summary>
		public class sRaftLayer
		{
			// Bottom raft layer feederate
			[XmlElement("BottomFeederate")]
			public int RAFT_BOTTOM_FEEDERATE { get { return Parameters.RAFT_BOTTOM_FEEDERATE; } set { Parameters.RAFT_BOTTOM_FEEDERATE = value; } }
			// Bottom small raft layer feederate
			[XmlElement("BottomSmallFeederate")]
			public int RAFT_BOTTOM_SMALL_FEEDERATE { get { return Parameters.RAFT_BOTTOM_SMALL_FEEDERATE; } set { Parameters.RAFT_BOTTOM_SMALL_FEEDERATE = value; } }
			// Interface raft layer feederate
			[XmlElement("InterfaceFeederate")]
			public int RAFT_INTERFACE_FEEDERATE { get { return Parameters.RAFT_INTERFACE_FEEDERATE; } set { Parameters.RAFT_INTERFACE_FEEDERATE = value; } }
			// Bottom raft extrude ratio
			[XmlElement("BottomExtrudeRatio")]
			public float RAFT_BOTTOM_EXTRUDE_RATIO { get { return Parameters.RAFT_BOTTOM_EXTRUDE_RATIO; } set { Parameters.RAFT_BOTTOM_EXTRUDE_RATIO = value; } }
			// Bottom small raft extrude ratio
			[XmlElement("BottomSmallExtrudeRatio")]
			public float RAFT_BOTTOM_SMALL_EXTRUDE_RATIO { get { return Parameters.RAFT_BOTTOM_SMALL_EXTRUDE_RATIO; } set { Parameters.RAFT_BOTTOM_SMALL_EXTRUDE_RATIO = value; } }
			// Interface raft extrude ratio
			[XmlElement("InterfaceExtrudeRatio")]
			public float RAFT_INTERFACE_EXTRUDE_RATIO { get { return Parameters.RAFT_INTERFACE_EXTRUDE_RATIO; } set { Parameters.RAFT_INTERFACE_EXTRUDE_RATIO = value; } }
			// Bottom raft air gap
			[XmlElement("BottomAirGap")]
			public float RAFT_BOTTOM_AIR_GAP { get { return Parameters.RAFT_BOTTOM_AIR_GAP; } set { Parameters.RAFT_BOTTOM_AIR_GAP = value; } }
			// Bottom small raft air gap
			[XmlElement("BottomSmallAirGap")]
			public float RAFT_BOTTOM_SMALL_AIR_GAP { get { return Parameters.RAFT_BOTTOM_SMALL_AIR_GAP; } set { Parameters.RAFT_BOTTOM_SMALL_AIR_GAP = value; } }
			// Interface raft air gap 
			[XmlElement("InterfaceAirGap")]
			public float RAFT_INTERFACE_AIR_GAP { get { return Parameters.RAFT_INTERFACE_AIR_GAP; } set { Parameters.RAFT_INTERFACE_AIR_GAP = value; } }
			// Bottom raft air gap for contour
			[XmlElement("BottomContourAirGap")]
			public float RAFT_BOTTOM_CONTOUR_AIR_GAP { get { return Parameters.RAFT_BOTTOM_CONTOUR_AIR_GAP; } set { Parameters.RAFT_BOTTOM_CONTOUR_AIR_GAP = value; } }
			// Bottom small raft air gap for contour
			[XmlElement("BottomSmallContourAirGap")]
			public float RAFT_BOTTOM_SMALL_CONTOUR_AIR_GAP { get { return Parameters.RAFT_BOTTOM_SMALL_CONTOUR_AIR_GAP; } set { Parameters.RAFT_BOTTOM_SMALL_CONTOUR_AIR_GAP = value; } }
			// Number of bottom raft layers
			[XmlElement("BottomLayers")]
			public int RAFT_BOTTOM_LAYERS { get { return Parameters.RAFT_BOTTOM_LAYERS; } set { Parameters.RAFT_BOTTOM_LAYERS = value; } }
			// Number of bottom small raft layers
			[XmlElement("BottomSmallLayers")]
			public int RAFT_BOTTOM_SMALL_LAYERS { get { return Parameters.RAFT_BOTTOM_SMALL_LAYERS; } set { Parameters.RAFT_BOTTOM_SMALL_LAYERS = value; } }
			// Number of interface raft layers
			[XmlElement("InterfaceLayers")]
			public int RAFT_INTERFACE_LAYERS { get { return Parameters.RAFT_INTERFACE_LAYERS; } set { Parameters.RAFT_INTERFACE_LAYERS = value; } }
			// Raft bottom rotate fill
			[XmlElement("RaftBottomRotateFill")]
			public float RAFT_BOTTOM_ROTATE_FILL { get { return Parameters.RAFT_BOTTOM_ROTATE_FILL; } set { Parameters.RAFT_BOTTOM_ROTATE_FILL = value; } }
			// Raft bottom small rotate fill
			[XmlElement("RaftBottomSmallRotateFill")]
			public float RAFT_BOTTOM_SMALL_ROTATE_FILL { get { return Parameters.RAFT_BOTTOM_SMALL_ROTATE_FILL; } set { Parameters.RAFT_BOTTOM_SMALL_ROTATE_FILL = value; } }
			// Raft interface rotate fill
			[XmlElement("RaftInterfaceRotateFill")]
			public float RAFT_INTERFACE_ROTATE_FILL { get { return Parameters.RAFT_INTERFACE_ROTATE_FILL; } set { Parameters.RAFT_INTERFACE_ROTATE_FILL = value; } }
		}

		/// <summary>
		/// Support group under the Support element. Its BottomSmallAirGap element shares its local
		/// name with one in RaftLayer, but XmlSerializer matches elements within their parent, so
		/// Support/BottomSmallAirGap always lands in SUPPORT_BOTTOM_SMALL_AIR_GAP and never in the
		/// raft parameter.
		/// </summary>
		public class sSupport
		{
			/// <summary>
			/// The SupportAngle element maps to SUPPORT_ROTATE_FILL. Because it is a float, an
			/// angle such as 45 or 22.5 round-trips unchanged.
			/// </summary>
			[XmlElement("SupportAngle")]
			public float SUPPORT_ROTATE_FILL { get { return Parameters.SUPPORT_ROTATE_FILL; } set { Parameters.SUPPORT_ROTATE_FILL = value; } }

			/// <summary>
			/// The element Space carries SUPPORT_INCREMENT, while a different element,
			/// SupportSpace, carries SUPPORT_SPACE further down. Hand edits to a file must pick the
			/// right one.
			/// </summary>
			[XmlElement("Space")]
			public float SUPPORT_INCREMENT { get { return Parameters.SUPPORT_INCREMENT; } set { Parameters.SUPPORT_INCREMENT = value; } }

			/// <summary>
			/// The MinimalSupportArea element is stored in SUPPORT_AREA.
			/// </summary>
			[XmlElement("MinimalSupportArea")]
			public float SUPPORT_AREA { get { return Parameters.SUPPORT_AREA; } set { Parameters.SUPPORT_AREA = value; } }

			/// <summary>
			/// Int feederate: an element value of 1800 loads, but 1800.5 makes Deserialize throw
			/// because XmlConvert parses ints strictly.
			/// </summary>
			[XmlElement("SupportFeederate")]
			public int SUPPORT_FEEDERATE { get { return Parameters.SUPPORT_FEEDERATE; } set { Parameters.SUPPORT_FEEDERATE = value; } }

			[XmlElement("ExtrudeRatio")]
			public float SUPPORT_EXTRUDE_RATIO { get { return Parameters.SUPPORT_EXTRUDE_RATIO; } set { Parameters.SUPPORT_EXTRUDE_RATIO = value; } }

			/// <summary>
			/// Both air gap elements here pass their value through unchanged. BottomContourAirGap
			/// fills SUPPORT_BOTTOM_SMALL_CONTOUR_AIR_GAP, whatever the element name suggests.
			/// </summary>
			[XmlElement("BottomSmallAirGap")]
			public float SUPPORT_BOTTOM_SMALL_AIR_GAP { get { return Parameters.SUPPORT_BOTTOM_SMALL_AIR_GAP; } set { Parameters.SUPPORT_BOTTOM_SMALL_AIR_GAP = value; } }

			[XmlElement("BottomContourAirGap")]
			public float SUPPORT_BOTTOM_SMALL_CONTOUR_AIR_GAP { get { return Parameters.SUPPORT_BOTTOM_SMALL_CONTOUR_AIR_GAP; } set { Parameters.SUPPORT_BOTTOM_SMALL_CONTOUR_AIR_GAP = value; } }

			/// <summary>
			/// SupportSpace is a float and SupportSpaceLayers an int count, so a count such as 3
			/// has to be written as 3, not 3.0.
			/// </summary>
			[XmlElement("SupportSpace")]
			public float SUPPORT_SPACE { get { return Parameters.SUPPORT_SPACE; } set { Parameters.SUPPORT_SPACE = value; } }

			[XmlElement("SupportSpaceLayers")]
			public int SUPPORT_SPACE_LAYERS { get { return Parameters.SUPPORT_SPACE_LAYERS; } set { Parameters.SUPPORT_SPACE_LAYERS = value; } }

			/// <summary>
			/// Float angle, stored as is in SUPPORT_START_ANGLE.
			/// </summary>
			[XmlElement("SupportStartAngle")]
			public float SUPPORT_START_ANGLE { get { return Parameters.SUPPORT_START_ANGLE; } set { Parameters.SUPPORT_START_ANGLE = value; } }

			/// <summary>
			/// XmlIgnore keeps SUPPORT_MINIMUM_WIDTH out of saved files and skips it on reading, so
			/// it keeps whatever value Parameters held. An element with that name in a file would
			/// be unknown to the serializer and ignored.
			/// </summary>
			[XmlIgnore()]
			public float SUPPORT_MINIMUM_WIDTH { get { return Parameters.SUPPORT_MINIMUM_WIDTH; } set { Parameters.SUPPORT_MINIMUM_WIDTH = value; } }
		}

		/// <summary>
		/// Print group under the Print element, mixing int feederates, float ratios, offsets and
		/// lengths, bool switches and two G code strings. XmlSerializer escapes characters such as
		/// &lt; and &amp; in the strings on writing and restores them on reading. A null string is
		/// left out of the file altogether, so reading that file back leaves the stored G code as
		/// it was.
		/// </summary>
		public class sPrint
		{

			// Temperature
			[XmlElement("Temperature")]
			public float TEMPERATURE { get { return Parameters.TEMPERATURE; } set { Parameters.TEMPERATURE = value; } }
			// Walls feederate
			[XmlElement("WallsFeederate")]
			public int PRINT_WALL_FEEDRATE { get { return Parameters.PRINT_WALL_FEEDRATE; } set { Parameters.PRINT_WALL_FEEDRATE = value; } }
			// Infill feederate
			[XmlElement("FillFeederate")]
			public int PRINT_FILL_FEEDERATE { get { return Parameters.PRINT_FILL_FEEDERATE; } set { Parameters.PRINT_FILL_FEEDERATE = value; } }
			// Visible infill feederate
			[XmlElement("VisibleFillFeederate")]
			public int PRINT_VISIBLE_FILL_FEEDERATE { get { return Parameters.PRINT_VISIBLE_FILL_FEEDERATE; } set { Parameters.PRINT_VISIBLE_FILL_FEEDERATE = value; } }
			// Move feederate
			[XmlElement("MoveFeederate")]
			public int PRINT_MOVE_FEEDERATE { get { return Parameters.PRINT_MOVE_FEEDERATE; } set { Parameters.PRINT_MOVE_FEEDERATE = value; } }
			// Extrude ratio for walls
			[XmlElement("WallExtrudeRatio")]
			public float PRINT_WALL_EXTRUDE_RATIO { get { return Parameters.PRINT_WALL_EXTRUDE_RATIO; } set { Parameters.PRINT_WALL_EXTRUDE_RATIO = value; } }
			// Extrude ratio for infill
			[XmlElement("FillExtrudeRatio")]
			public float PRINT_FILL_EXTRUDE_RATIO { get { return Parameters.PRINT_FILL_EXTRUDE_RATIO; } set { Parameters.PRINT_FILL_EXTRUDE_RATIO = value; } }
			// Extrude ratio for visible infill
			[XmlElement("VisibleFillExtrudeRatio")]
			public float PRINT_VISIBLE_FILL_EXTRUDE_RATIO { get { return Parameters.PRINT_VISIBLE_FILL_EXTRUDE_RATIO; } set { Parameters.PRINT_VISIBLE_FILL_EXTRUDE_RATIO = value; } }
			// Noozle size
			[XmlElement("NoozleSize")]
			public float PRINT_NOOZLE_SIZE { get { return Parameters.PRINT_NOOZLE_SIZE; } set { Parameters.PRINT_NOOZLE_SIZE = value; } }
			// Offset (diameter) value for contour 
			[XmlElement("NoozleOffset")]
			public float PRINT_NOOZLE_OFFSET { get { return Parameters.PRINT_NOOZLE_OFFSET; } set { Parameters.PRINT_NOOZLE_OFFSET = value; } }
			// Offset (diameter) value for holes
			[XmlElement("NoozleOffsetHole")]
			public float PRINT_NOOZLE_OFFSET_HOLE { get { return Parameters.PRINT_NOOZLE_OFFSET_HOLE; } set { Parameters.PRINT_NOOZLE_OFFSET_HOLE = value; } }
			// Z move height
			[XmlElement("MoveHeight")]
			public float PRINT_MOVE_HEIGHT { get { return Parameters.PRINT_MOVE_HEIGHT; } set { Parameters.PRINT_MOVE_HEIGHT = value; } }
			// If the length of travel move to position is longer than this value the theoretical Z Height is used for move Z Height
			[XmlElement("MoveLength")]
			public float PRINT_MOVE_LENGTH { get { return Parameters.PRINT_MOVE_LENGTH; } set { Parameters.PRINT_MOVE_LENGTH = value; } }
			// Enable raft printing
			[XmlElement("EnableRaft")]
			public bool PRINT_ENABLE_RAFT { get { return Parameters.PRINT_ENABLE_RAFT; } set { Parameters.PRINT_ENABLE_RAFT = value; } }
			// Enable support material printing
			[XmlElement("EnableSupport")]
			public bool PRINT_ENABLE_SUPPORT { get { return Parameters.PRINT_ENABLE_SUPPORT; } set { Parameters.PRINT_ENABLE_SUPPORT = value; } }
			// G Code sent to printer before start printing
			[XmlElement("StartGCode")]
			public string PRINT_START_GCODE { get { return Parameters.PRINT_START_GCODE; } set { Parameters.PRINT_START_GCODE = value; } }
			// G Code sent to priter after finish printing
			[XmlElement("EndGCode")]
			public string PRINT_END_GCODE { get { return Parameters.PRINT_END_GCODE; } set { Parameters.PRINT_END_GCODE = value; } }

			// Value for division input polygon lines 
			[XmlElement("PolygonLenght")]
			public float PRINT_POLYGON_LENGHT { get { return Parameters.PRINT_POLYGON_LENGHT; } set { Parameters.PRINT_POLYGON_LENGHT = value; } }
			// Percentage of infill area that starts printing before reaching area contour
			[XmlElement("Percentage")]
			public float PRINT_PERCENTAGE { get { return Parameters.PRINT_PERCENTAGE; } set { Parameters.PRINT_PERCENTAGE = value; } }
			// Disable out putting free moves G code. (on white background should be one color lines)
			[XmlElement("DisableGCodeMoves")]
			public bool PRINT_DISABLE_GCODE_MOVES { get { return Parameters.PRINT_DISABLE_GCODE_MOVES; } set { Parameters.PRINT_DISABLE_GCODE_MOVES = value; } }
			// If FALSE G code generator prints rectangle at printer plate before start printing pattern
			[XmlElement("DisableDrawBeginingContour")]
			public bool PRINT_DRAW_BEGINING_CONTOUR { get { return Parameters.PRINT_DRAW_BEGINING_CONTOUR; } set { Parameters.PRINT_DRAW_BEGINING_CONTOUR = value; } }
			// Length of contour used for brginning contour
			[XmlElement("ContourBeginingLenght")]
			public float PRINT_BEGINING_CONTOUR_LENGHT { get { return Parameters.PRINT_BEGINING_CONTOUR_LENGHT; } set { Parameters.PRINT_BEGINING_CONTOUR_LENGHT = value; } }
			// Second contour diameter 
			[XmlElement("SecondOffset")]
			public float PRINT_SECOND_OFFSET { get { return Parameters.PRINT_SECOND_OFFSET; } set { Parameters.PRINT_SECOND_OFFSET = value; } }
			// If second offset is disabled offset will not be generated
			[XmlElement("DisableSecondOffset")]
			public bool PRINT_DISABLE_SECOND_OFFSET { get { return Parameters.PRINT_DISABLE_SECOND_OFFSET; } set { Parameters.PRINT_DISABLE_SECOND_OFFSET = value; } }
            // Use experimental method to calculate effective and good print order
			[XmlElement("CheapestTravelOrder")]
			public bool CHEAPEST_TRAVEL_ORDER { get { return Parameters.CHEAPEST_TRAVEL_ORDER; } set { Parameters.CHEAPEST_TRAVEL_ORDER = value; } }
            // limits computetions in multithread mode
			[XmlElement("ComputationsLimit")]
			public int COMPUTATIONS_LIMIT { get { return Parameters.COMPUTATIONS_LIMIT; } set { Parameters.COMPUTATIONS_LIMIT = value; } }
			// if its false replace all move G commands and extrude commands with Z command. produce shorter G codes (Z does not inrement more time then when is needed)
			[XmlElement("SeparateZMoves")]
			public bool PRINT_SEPARATE_Z_MOVES { get { return Parameters.PRINT_SEPARATE_Z_MOVES; } set { Parameters.PRINT_SEPARATE_Z_MOVES = value; } }
			// output move G command firstly. Elseway move is performed when is needed (first use of morge G command xyz)
			[XmlElement("MoveZAfterXY")]
			public bool PRINT_MOVE_Z_AFTER_XY { get { return Parameters.PRINT_MOVE_Z_AFTER_XY; } set { Parameters.PRINT_MOVE_Z_AFTER_XY = value; } }
			/// <summary>
			/// LashCorrectionX and LashCorrectionY are separate floats, one per axis. A file may
			/// set one and omit the other, and the omitted axis keeps its earlier value.
			/// </summary>
			[XmlElement("LashCorrectionX")]
			public float LASH_CORRECTION_X { get { return Parameters.LASH_CORRECTION_X; } set { Parameters.LASH_CORRECTION_X = value; } }
			[XmlElement("LashCorrectionY")]
			public float LASH_CORRECTION_Y { get { return Parameters.LASH_CORRECTION_Y; } set { Parameters.LASH_CORRECTION_Y = value; } }
			/// <summary>
			/// Float margin, stored in LASH_SWITCH_MARGIN.
			/// </summary>
			[XmlElement("LashSwitchMargin")]
			public float LASH_SWITCH_MARGIN { get { return Parameters.LASH_SWITCH_MARGIN; } set { Parameters.LASH_SWITCH_MARGIN = value; } }
			/// <summary>
			/// ADDITIONAL_FAN_SPEED is an int, so a fractional value in the file stops the whole
			/// Read with an exception.
			/// </summary>
			[XmlElement("AdditionalFanSpeed")]
			public int ADDITIONAL_FAN_SPEED { get { return Parameters.ADDITIONAL_FAN_SPEED; } set { Parameters.ADDITIONAL_FAN_SPEED = value; } }
			/// <summary>
			/// Entrance and exit each have angle, length and extrude floats. The six values are
			/// independent, and nothing here keeps entrance and exit in step.
			/// </summary>
			[XmlElement("ContourEntranceAngle")]
			public float CONTOUR_ENTRANCE_ANGLE { get { return Parameters.CONTOUR_ENTRANCE_ANGLE; } set { Parameters.CONTOUR_ENTRANCE_ANGLE = value; } }
			[XmlElement("ContourEntranceLength")]
			public float CONTOUR_ENTRANCE_LENGTH { get { return Parameters.CONTOUR_ENTRANCE_LENGTH; } set { Parameters.CONTOUR_ENTRANCE_LENGTH = value; } }
			[XmlElement("ContourEntranceExtrude")]
			public float CONTOUR_ENTRANCE_EXTRUDE { get { return Parameters.CONTOUR_ENTRANCE_EXTRUDE; } set { Parameters.CONTOUR_ENTRANCE_EXTRUDE = value; } }

			/// <summary>
			/// Exit counterparts of the three entrance values above, each with its own parameter.
			/// </summary>
			[XmlElement("ContourExitAngle")]
			public float CONTOUR_EXIT_ANGLE { get { return Parameters.CONTOUR_EXIT_ANGLE; } set { Parameters.CONTOUR_EXIT_ANGLE = value; } }
			[XmlElement("ContourExitLength")]
			public float CONTOUR_EXIT_LENGTH { get { return Parameters.CONTOUR_EXIT_LENGTH; } set { Parameters.CONTOUR_EXIT_LENGTH = value; } }
			[XmlElement("ContourExitExtrude")]
			public float CONTOUR_EXIT_EXTRUDE { get { return Parameters.CONTOUR_EXIT_EXTRUDE; } set { Parameters.CONTOUR_EXIT_EXTRUDE = value; } }


			/// <summary>
			/// INFILL_LINE_START and HIDE_SEAMS_IN_CORNERS are plain bool pass-throughs with no
			/// dependency between them in this code.
			/// </summary>
			[XmlElement("InfillLineStart")]
			public bool INFILL_LINE_START { get { return Parameters.INFILL_LINE_START; } set { Parameters.INFILL_LINE_START = value; } }

			[XmlElement("HideSeamsInCorners")]
			public bool HIDE_SEAMS_IN_CORNERS { get { return Parameters.HIDE_SEAMS_IN_CORNERS; } set { Parameters.HIDE_SEAMS_IN_CORNERS = value; } }
		}

		/// <summary>
		/// Raft group under the Raft element, kept apart from RaftLayer. Its SliceThickness element
		/// lives under Raft and so fills RAFT_SLICE_THICKNESS, while the Slicing element of the
		/// same local name fills SLICE_THICKNESS.
		/// </summary>
		public class sRaft
		{
			// Raft feederate
			[XmlElement("RaftFeederate")]
			public int RAFT_FEEDERATE { get { return Parameters.RAFT_FEEDERATE; } set { Parameters.RAFT_FEEDERATE = value; } }
			// Raft extrude ratio
			[XmlElement("RaftExtrudeRatio")]
			public float RAFT_EXTRUDE_RATIO { get { return Parameters.RAFT_EXTRUDE_RATIO; } set { Parameters.RAFT_EXTRUDE_RATIO = value; } }
			// Distance of the raft from the model
			[XmlElement("RaftOffset")]
			public float RAFT_OFFSET { get { return Parameters.RAFT_OFFSET; } set { Parameters.RAFT_OFFSET = value; } }
			// Distance between support interface and model
			[XmlElement("RaftSupportInterfaceOffset")]
			public float RATF_SUPPORT_INTERFACE_OFFSET { get { return Parameters.RATF_SUPPORT_INTERFACE_OFFSET; } set { Parameters.RATF_SUPPORT_INTERFACE_OFFSET = value; } }
			// Disace between snake lines
			[XmlElement("SnakeAirGap")]
			public float RAFT_SNAKE_AIR_GAP { get { return Parameters.RAFT_SNAKE_AIR_GAP; } set { Parameters.RAFT_SNAKE_AIR_GAP = value; } }
			// Disace between contoru lines
			[XmlElement("ContourAirGap")]
			public float RAFT_CONTOUR_AIR_GAP { get { return Parameters.RAFT_CONTOUR_AIR_GAP; } set { Parameters.RAFT_CONTOUR_AIR_GAP = value; } }
			// Raft angle
			[XmlElement("RaftAngle")]
			public float RAFT_ANGLE { get { return Parameters.RAFT_ANGLE; } set { Parameters.RAFT_ANGLE = value; } }
			// Raft height
			[XmlElement("RaftHeight")]
			public float RAFT_HEIGHT { get { return Parameters.RAFT_HEIGHT; } set { Parameters.RAFT_HEIGHT = value; } }
			// Length of the cleaning line G code after raft fill
			[XmlElement("PrintCleaningLine")]
			public float CLEANING_LINE_LENGTH { get { return Parameters.CLEANING_LINE_LENGTH; } set { Parameters.CLEANING_LINE_LENGTH = value; } }
			// raft thickness
			[XmlElement("SliceThickness")]
			public float RAFT_SLICE_THICKNESS { get { return Parameters.RAFT_SLICE_THICKNESS; } set { Parameters.RAFT_SLICE_THICKNESS = value; } }
		}

		/// <summary>
		/// First layer group under FirstLayer. Its AirGap and ContourAirGap elements share local
		/// names with elements in SupportInterface, SupportSmall and Raft, and only the parent
		/// element tells them apart. Moving one of these elements to another parent in a file
		/// therefore changes which parameter it sets.
		/// </summary>
		public class sFirstLayer
		{
			// if this parameter is true normal fill needs to be disabled
			[XmlElement("DisableFirstLayer")]
			public bool DISABLE_FIRST_LAYER { get { return Parameters.DISABLE_FIRST_LAYER; } set { Parameters.DISABLE_FIRST_LAYER = value; } }
			// Wall extrude ratio
			[XmlElement("ExtrudeRatioWall")]
			public float FIRST_LAYER_EXTRUDE_RATIO_WALL { get { return Parameters.FIRST_LAYER_EXTRUDE_RATIO_WALL; } set { Parameters.FIRST_LAYER_EXTRUDE_RATIO_WALL = value; } }
			// Infill extrude ratio
			[XmlElement("ExtrudeRatioFill")]
			public float FIRST_LAYER_EXTRUDE_RATIO_FILL { get { return Parameters.FIRST_LAYER_EXTRUDE_RATIO_FILL; } set { Parameters.FIRST_LAYER_EXTRUDE_RATIO_FILL = value; } }
			// Wall feederate
			[XmlElement("FeederateWall")]
			public int FIRST_LAYER_FEEDERATE_WALL { get { return Parameters.FIRST_LAYER_FEEDERATE_WALL; } set { Parameters.FIRST_LAYER_FEEDERATE_WALL = value; } }
			// Infill feederate
			[XmlElement("FeederateFill")]
			public int FIRST_LAYER_FEEDERATE_FILL { get { return Parameters.FIRST_LAYER_FEEDERATE_FILL; } set { Parameters.FIRST_LAYER_FEEDERATE_FILL = value; } }
			// Disace between snake lines
			[XmlElement("AirGap")]
			public float FIRST_LAYER_AIR_GAP { get { return Parameters.FIRST_LAYER_AIR_GAP; } set { Parameters.FIRST_LAYER_AIR_GAP = value; } }
			// Disace between contoru lines
			[XmlElement("ContourAirGap")]
			public float FIRST_LAYER_CONTOUR_AIR_GAP { get { return Parameters.FIRST_LAYER_CONTOUR_AIR_GAP; } set { Parameters.FIRST_LAYER_CONTOUR_AIR_GAP = value; } }
		}

		/// <summary>
		/// Support interface group under SupportInterface. The Angle, ExtrudeRatioFill,
		/// FeederateFill, AirGap and ContourAirGap elements appear again in SupportSmall with the
		/// same names and types, but there they go to the SUPPORT_SMALL parameters.
		/// </summary>
		public class sSupportInterface
		{
			/// <summary>
			/// Angle maps to SUPPORT_INTERFACE_ROTATE_FILL as a float.
			/// </summary>
			[XmlElement("Angle")]
			public float SUPPORT_INTERFACE_ROTATE_FILL { get { return Parameters.SUPPORT_INTERFACE_ROTATE_FILL; } set { Parameters.SUPPORT_INTERFACE_ROTATE_FILL = value; } }
			// Infill extrude ratio
			[XmlElement("ExtrudeRatioFill")]
			public float SUPPORT_INTERFACE_EXTRUDE_RATIO_FILL { get { return Parameters.SUPPORT_INTERFACE_EXTRUDE_RATIO_FILL; } set { Parameters.SUPPORT_INTERFACE_EXTRUDE_RATIO_FILL = value; } }
			// Infill feederate
			[XmlElement("FeederateFill")]
			public int SUPPORT_INTERFACE_FEEDERATE_FILL { get { return Parameters.SUPPORT_INTERFACE_FEEDERATE_FILL; } set { Parameters.SUPPORT_INTERFACE_FEEDERATE_FILL = value; } }
			// Disace between snake lines
			[XmlElement("AirGap")]
			public float SUPPORT_INTERFACE_AIR_GAP_FILL { get { return Parameters.SUPPORT_INTERFACE_AIR_GAP_FILL; } set { Parameters.SUPPORT_INTERFACE_AIR_GAP_FILL = value; } }
			// Disace between contoru lines
			[XmlElement("ContourAirGap")]
			public float SUPPORT_INTERFACE_CONTOUR_AIR_GAP_FILL { get { return Parameters.SUPPORT_INTERFACE_CONTOUR_AIR_GAP_FILL; } set { Parameters.SUPPORT_INTERFACE_CONTOUR_AIR_GAP_FILL = value; } }
			// Distance between suppurt interface and support (in case on support smal between rise above level)
			[XmlElement("SupportInterfaceOffset")]
			public float SUPPORT_INTERFACE_OFFSET { get { return Parameters.SUPPORT_INTERFACE_OFFSET; } set { Parameters.SUPPORT_INTERFACE_OFFSET = value; } }
			// Distance between support inetrface and support small
			[XmlElement("SupportSmallOffsetToSupportInterface")]
			public float SUPPORT_SMALL_OFFSET_TO_SUPPORT_INTERFACE { get { return Parameters.SUPPORT_SMALL_OFFSET_TO_SUPPORT_INTERFACE; } set { Parameters.SUPPORT_SMALL_OFFSET_TO_SUPPORT_INTERFACE = value; } }
			// Distance between support small and suppurt 
			[XmlElement("SupportSmallOffsetToSupport")]
			public float SUPPORT_SMALL_OFFSET_TO_SUPPORT { get { return Parameters.SUPPORT_SMALL_OFFSET_TO_SUPPORT; } set { Parameters.SUPPORT_SMALL_OFFSET_TO_SUPPORT = value; } }
			// Distance (for first layer between support and model);
			[XmlElement("SupportOffsetToSuportInterface")]
			public float SUPPORT_OFFSET_TO_SUPPORT_INTERFACE { get { return Parameters.SUPPORT_OFFSET_TO_SUPPORT_INTERFACE; } set { Parameters.SUPPORT_OFFSET_TO_SUPPORT_INTERFACE = value; } }
		}
		/// <summary>
		/// Support small group under SupportSmall, laid out like SupportInterface plus its own
		/// SupportSmallOffset. The offsets between support small and the other support kinds that
		/// live in SupportInterface are parameters separate from SUPPORT_SMALL_OFFSET.
		/// </summary>
		public class sSupportSmall
		{
			/// <summary>
			/// Angle maps to SUPPORT_SMALL_ROTATE_FILL. It is a different parameter from the
			/// interface angle even though the element name is the same.
			/// </summary>
			[XmlElement("Angle")]
			public float SUPPORT_SMALL_ROTATE_FILL { get { return Parameters.SUPPORT_SMALL_ROTATE_FILL; } set { Parameters.SUPPORT_SMALL_ROTATE_FILL = value; } }
			// Infill extrude ratio
			[XmlElement("ExtrudeRatioFill")]
			public float SUPPORT_SMALL_EXTRUDE_RATIO_FILL { get { return Parameters.SUPPORT_SMALL_EXTRUDE_RATIO_FILL; } set { Parameters.SUPPORT_SMALL_EXTRUDE_RATIO_FILL = value; } }
			// Infill feederate
			[XmlElement("FeederateFill")]
			public int SUPPORT_SMALL_FEEDERATE_FILL { get { return Parameters.SUPPORT_SMALL_FEEDERATE_FILL; } set { Parameters.SUPPORT_SMALL_FEEDERATE_FILL = value; } }
			// Disace between snake lines
			[XmlElement("AirGap")]
			public float SUPPORT_SMALL_AIR_GAP_FILL { get { return Parameters.SUPPORT_SMALL_AIR_GAP_FILL; } set { Parameters.SUPPORT_SMALL_AIR_GAP_FILL = value; } }
			// Disace between contoru lines
			[XmlElement("ContourAirGap")]
			public float SUPPORT_SMALL_CONTOUR_AIR_GAP_FILL { get { return Parameters.SUPPORT_SMALL_CONTOUR_AIR_GAP_FILL; } set { Parameters.SUPPORT_SMALL_CONTOUR_AIR_GAP_FILL = value; } }
			// Distance between support small and support
			[XmlElement("SupportSmallOffset")]
			public float SUPPORT_SMALL_OFFSET { get { return Parameters.SUPPORT_SMALL_OFFSET; } set { Parameters.SUPPORT_SMALL_OFFSET = value; } }

		}

		/// <summary>
		/// Retraction group under the Retraction element. The distances and the minimal length are
		/// floats, the two feederates are ints, and the last four are bool switches, each going
		/// straight to its own Parameters member.
		/// </summary>
		public class sRetraction
		{
			// Distance of retraction
			[XmlElement("Back")]
			public float RETRACTION_BACK { get { return Parameters.RETRACTION_BACK; } set { Parameters.RETRACTION_BACK = value; } }
			// Distance of forward move after retraction (only when create rectangles in existing travel move)
			[XmlElement("Forward")]
			public float RETRACTION_FORWARD { get { return Parameters.RETRACTION_FORWARD; } set { Parameters.RETRACTION_FORWARD = value; } }
			// Additional distance of forward move after retraction (used only in case of totaly new move)
			[XmlElement("ForwardAddForNoInfill")]
			public float RETRACTION_FORWARD_ADD_FOR_NO_INFILL { get { return Parameters.RETRACTION_FORWARD_ADD_FOR_NO_INFILL; } set { Parameters.RETRACTION_FORWARD_ADD_FOR_NO_INFILL = value; } }
			// Minimal length of travel move that trigger retraction
			[XmlElement("MinLenght")]
			public float RETRACTION_MIN_LENGH { get { return Parameters.RETRACTION_MIN_LENGH; } set { Parameters.RETRACTION_MIN_LENGH = value; } }
			// Feederate for retraction move 
			[XmlElement("BackFeederate")]
			public int RETRACTION_BACK_FEEDERATE { get { return Parameters.RETRACTION_BACK_FEEDERATE; } set { Parameters.RETRACTION_BACK_FEEDERATE = value; } }
			// Feederate for forward move 
			[XmlElement("ForwardFeederate")]
			public int RETRACTION_FORWARD_FEEDERATE { get { return Parameters.RETRACTION_FORWARD_FEEDERATE; } set { Parameters.RETRACTION_FORWARD_FEEDERATE = value; } }
			// When it is active retraction is not performed if destination posotion is with in (next) contour area
			[XmlElement("OnlyForIntersections")]
			public bool RETRACTION_ONLY_FOR_INTERSECTIONS { get { return Parameters.RETRACTION_ONLY_FOR_INTERSECTIONS; } set { Parameters.RETRACTION_ONLY_FOR_INTERSECTIONS = value; } }
			// Retract between contours
			[XmlElement("ForceBetweenContours")]
			public bool FORCE_RETRACTION_BETWEEN_CONTOURS { get { return Parameters.FORCE_RETRACTION_BETWEEN_CONTOURS; } set { Parameters.FORCE_RETRACTION_BETWEEN_CONTOURS = value; } }
			// forces retraction on Z change
			[XmlElement("ForceOnZChange")]
			public bool FORCE_RETRACTION_ON_Z_CHANGE { get { return Parameters.FORCE_RETRACTION_ON_Z_CHANGE; } set { Parameters.FORCE_RETRACTION_ON_Z_CHANGE = value; } }
			// Travel to contour with move G command (when distance is not longer then. Otherway Z move is performet)
			[XmlElement("ToContourWithMove")]
			public bool RETRACTION_TO_CONTOUR_WITH_MOVE { get { return Parameters.RETRACTION_TO_CONTOUR_WITH_MOVE; } set { Parameters.RETRACTION_TO_CONTOUR_WITH_MOVE = value; } }
		}

		/// <summary>
		/// Debug group under the Debug element, holding tuning values of every type. CutContour,
		/// CutContourSecond, CutInfill and their Start values are floats, so their elements hold
		/// numbers rather than true or false.
		/// </summary>
		public class sDebug
		{
			// first diameter
			[XmlElement("OffsetVisibleFirst")]
			public float OFFSET_VISIBLE_FIRST { get { return Parameters.OFFSET_VISIBLE_FIRST; } set { Parameters.OFFSET_VISIBLE_FIRST = value; } }
			// second diameter
			[XmlElement("OffsetVisibleSecond")]
			public float OFFSET_VISIBLE_SECOND { get { return Parameters.OFFSET_VISIBLE_SECOND; } set { Parameters.OFFSET_VISIBLE_SECOND = value; } }
			// if it is true also fill area of the 'visibles' contours is sectioned
			[XmlElement("VisibleFillConotur")]
			public bool VISIBLE_FILL_CONTOUR { get { return Parameters.VISIBLE_FILL_CONTOUR; } set { Parameters.VISIBLE_FILL_CONTOUR = value; } }
			// Difference between visible contour diameter and not visible contours
			[XmlElement("OffsetVisibleContour")]
			public float OFFSET_VISIBLE_CONTOUR { get { return Parameters.OFFSET_VISIBLE_CONTOUR; } set { Parameters.OFFSET_VISIBLE_CONTOUR = value; } }
			// Print contour generated for support from original model
			[XmlElement("PrintSupportContour")]
			public bool PRINT_SUPPORT_CONTOUR { get { return Parameters.PRINT_SUPPORT_CONTOUR; } set { Parameters.PRINT_SUPPORT_CONTOUR = value; } }
			/// <summary>
			/// The contour and support simplify distances are two separate floats, so changing one
			/// does not change the other.
			/// </summary>
			[XmlElement("SimplifyDistanceContour")]
			public float SIMPLIFY_DISTANCE_CONTOUR { get { return Parameters.SIMPLIFY_DISTANCE_CONTOUR; } set { Parameters.SIMPLIFY_DISTANCE_CONTOUR = value; } }
			[XmlElement("SimplifyDistanceSupport")]
			public float SIMPLIFY_DISTANCE_SUPPORT { get { return Parameters.SIMPLIFY_DISTANCE_SUPPORT; } set { Parameters.SIMPLIFY_DISTANCE_SUPPORT = value; } }
			/// <summary>
			/// Element names must match exactly, spelling and case included. ShowOriginalSlice in a
			/// file would be unknown and skipped, leaving SHOW_ORYGINAL_SLICE unchanged.
			/// </summary>
			[XmlElement("ShowOryginalSlice")]
			public bool SHOW_ORYGINAL_SLICE { get { return Parameters.SHOW_ORYGINAL_SLICE; } set { Parameters.SHOW_ORYGINAL_SLICE = value; } }
			/// <summary>
			/// IN_FILL_TO_CONTOUR_EXTRUDE_RATIO and SECOND_OFFSET_EXTRUDE_RATIO are floats with no
			/// shared limit.
			/// </summary>
			[XmlElement("InFillToContourExtrudeRatio")]
			public float IN_FILL_TO_CONTOUR_EXTRUDE_RATIO { get { return Parameters.IN_FILL_TO_CONTOUR_EXTRUDE_RATIO; } set { Parameters.IN_FILL_TO_CONTOUR_EXTRUDE_RATIO = value; } }
			[XmlElement("SecondOffsetExtrudeRatio")]
			public float SECOND_OFFSET_EXTRUDE_RATIO { get { return Parameters.SECOND_OFFSET_EXTRUDE_RATIO; } set { Parameters.SECOND_OFFSET_EXTRUDE_RATIO = value; } }
			// Feederate for second contours
			[XmlElement("SecondOffsetFeederate")]
			public int SECOND_OFFSET_FEEDERATE { get { return Parameters.SECOND_OFFSET_FEEDERATE; } set { Parameters.SECOND_OFFSET_FEEDERATE = value; } }
			/// <summary>
			/// LAYER_MINIMAL_TIME is an int, so 10 loads but 10.5 does not.
			/// </summary>
			[XmlElement("LayerMinimalTime")]
			public int LAYER_MINIMAL_TIME { get { return Parameters.LAYER_MINIMAL_TIME; } set { Parameters.LAYER_MINIMAL_TIME = value; } }
			// printed fist on second extruder as first diameter
			[XmlElement("IsSecondContourFirst")]
			public bool IS_SECOND_CONTOUR_FIRST { get { return Parameters.IS_SECOND_CONTOUR_FIRST; } set { Parameters.IS_SECOND_CONTOUR_FIRST = value; } }
			// Seconds contours are printed on original extruder as last
			[XmlElement("IsSecondContourLast")]
			public bool IS_SECOND_CONTOUR_LAST { get { return Parameters.IS_SECOND_CONTOUR_LAST; } set { Parameters.IS_SECOND_CONTOUR_LAST = value; } }
			// More compact bur not G code dosent work (it is slicer bug)
			[XmlElement("CompressGCode")]
			public bool COMPRESS_GCODE { get { return Parameters.COMPRESS_GCODE; } set { Parameters.COMPRESS_GCODE = value; } }
			// When it is true polygons generated for contour are clipped to cleanup areas and narrow paths
			[XmlElement("CutContour")]
			public float CUT_CONTOUR { get { return Parameters.CUT_CONTOUR; } set { Parameters.CUT_CONTOUR = value; } }
			/// <summary>
			/// CutContourStart and CutContourSecondStart pair with CutContour and CutContourSecond,
			/// and all four are stored independently.
			/// </summary>
			[XmlElement("CutContourStart")]
			public float CUT_CONTOUR_START { get { return Parameters.CUT_CONTOUR_START; } set { Parameters.CUT_CONTOUR_START = value; } }
			// The same as Cut contour but for seconds contours
			[XmlElement("CutContourSecond")]
			public float CUT_CONTOUR_SECOND { get { return Parameters.CUT_CONTOUR_SECOND; } set { Parameters.CUT_CONTOUR_SECOND = value; } }
			[XmlElement("CutContourSecondStart")]
			public float CUT_CONTOUR_SECOND_START { get { return Parameters.CUT_CONTOUR_SECOND_START; } set { Parameters.CUT_CONTOUR_SECOND_START = value; } }
			// the same as cut contour but for infill regions
			[XmlElement("CutInfill")]
			public float CUT_INFILL { get { return Parameters.CUT_INFILL; } set { Parameters.CUT_INFILL = value; } }
			// Difftance between visile holes and filled holes
			[XmlElement("DiferenceVisibleToInvisible")]
			public float DIFERENCE_VISIBLE_TO_INVISIBLE { get { return Parameters.DIFERENCE_VISIBLE_TO_INVISIBLE; } set { Parameters.DIFERENCE_VISIBLE_TO_INVISIBLE = value; } }
			/// <summary>
			/// ExtrudeContourToInfill and ExtrudeInfillToContour are two separate flags, not one
			/// flag and its inverse, so both may be true or both false at once.
			/// </summary>
			[XmlElement("ExtrudeContourToInfill")]
			public bool EXTRUDE_CONTOUR_TO_INFILL { get { return Parameters.EXTRUDE_CONTOUR_TO_INFILL; } set { Parameters.EXTRUDE_CONTOUR_TO_INFILL = value; } }
			[XmlElement("ExtrudeInfillToContour")]
			public bool EXTRUDE_INFILL_TO_CONTOUR { get { return Parameters.EXTRUDE_INFILL_TO_CONTOUR; } set { Parameters.EXTRUDE_INFILL_TO_CONTOUR = value; } }
			// when this parameter is true program try repair error cousing by clipper library (during transformation TDD in case when
			// printed object has vertex on plate)
			[XmlElement("RepairClipperOffsetError")]
			public bool REPAIR_CLIPPER_OFFSET_ERROR { get { return Parameters.REPAIR_CLIPPER_OFFSET_ERROR; } set { Parameters.REPAIR_CLIPPER_OFFSET_ERROR = value; } }
			/// <summary>
			/// The element name CutIntoContoru must be written exactly so. An element spelled
			/// CutIntoContour would be skipped, and CUT_INTO_CONTOUR would keep its earlier value.
			/// </summary>
			[XmlElement("CutIntoContoru")]
			public bool CUT_INTO_CONTOUR { get { return Parameters.CUT_INTO_CONTOUR; } set { Parameters.CUT_INTO_CONTOUR = value; } }

			// Move G command at the and of contour forward and back ( Binder jet work around problem )
			[XmlElement("VerticalSeam")]
			public bool VERTICAL_SEAM { get { return Parameters.VERTICAL_SEAM; } set { Parameters.VERTICAL_SEAM = value; } }
			// How fat is seam zigzag
			[XmlElement("SeamZigZag")]
			public float SEAM_ZIGZAG { get { return Parameters.SEAM_ZIGZAG; } set { Parameters.SEAM_ZIGZAG = value; } }
			// When it is true nozzle is switch at the beginning of each layer
			[XmlElement("SwitchExtruder")]
			public bool SWITCH_EXTRUDER { get { return Parameters.SWITCH_EXTRUDER; } set { Parameters.SWITCH_EXTRUDER = value; } }
			// Extruder number for model (0 / 1)
			[XmlElement("ExtruderNrModel")]
			public int EXTRUDER_NR_MODEL { get { return Parameters.EXTRUDER_NR_MODEL; } set { Parameters.EXTRUDER_NR_MODEL = value; } }
			// Extruder nr for support (0 / 1)
			[XmlElement("ExtruderNrSupport")]
			public int EXTRUDER_NR_SUPPORT { get { return Parameters.EXTRUDER_NR_SUPPORT; } set { Parameters.EXTRUDER_NR_SUPPORT = value; } }
			// Extruder nr for raft (0 / 1)
			[XmlElement("ExtruderNrRaft")]
			public int EXTRUDER_NR_RAFT { get { return Parameters.EXTRUDER_NR_RAFT; } set { Parameters.EXTRUDER_NR_RAFT = value; } }

			// When it is true special layer is printed on top of the model. this layer consists of waks tower with leking jet to fill space
			// befor printing support  material
			[XmlElement("ModelInterfaceEnabled")]
			public bool MODEL_INTERFACE_ENABLED { get { return Parameters.MODEL_INTERFACE_ENABLED; } set { Parameters.MODEL_INTERFACE_ENABLED = value; } }
			/// <summary>
			/// Float offset stored in MODEL_INTERFACE_OFFSET, written whether or not
			/// ModelInterfaceEnabled is true.
			/// </summary>
			[XmlElement("ModelInterfaceOffset")]
			public float MODEL_INTERFACE_OFFSET { get { return Parameters.MODEL_INTERFACE_OFFSET; } set { Parameters.MODEL_INTERFACE_OFFSET = value; } }
			// Values from this group are used to simplify contours and remove to small parts ifind model
			[XmlElement("EnableRemovePolygon")]
			public bool ENABLE_REMOVE_POLYGON { get { return Parameters.ENABLE_REMOVE_POLYGON; } set { Parameters.ENABLE_REMOVE_POLYGON = value; } }
			/// <summary>
			/// The property OFFSET_DiSAPPEAR_POLYGON keeps its mixed-case name. That matters to
			/// code that refers to it, but not to the file, where the element is
			/// OffsetDisappearPolygon.
			/// </summary>
			[XmlElement("OffsetRemovePolygon")]
			public float OFFSET_REMOVE_POLYGON { get { return Parameters.OFFSET_REMOVE_POLYGON; } set { Parameters.OFFSET_REMOVE_POLYGON = value; } }
			[XmlElement("OffsetDisappearPolygon")]
			public float OFFSET_DiSAPPEAR_POLYGON { get { return Parameters.OFFSET_DiSAPPEAR_POLYGON; } set { Parameters.OFFSET_DiSAPPEAR_POLYGON = value; } }

			/// <summary>
			/// The minimal feederate switch is a bool and its value an int. Write saves both
			/// whether or not the switch is on.
			/// </summary>
			[XmlElement("EnableMinimalPrintFeederate")]
			public bool ENABLE_MINIMAL_PRINT_FEEDERATE { get { return Parameters.ENABLE_MINIMAL_PRINT_FEEDERATE; } set { Parameters.ENABLE_MINIMAL_PRINT_FEEDERATE = value; } }
			[XmlElement("MinimalPrintFeederate")]
			public int MINIMAL_PRINT_FEEDERATE { get { return Parameters.MINIMAL_PRINT_FEEDERATE; } set { Parameters.MINIMAL_PRINT_FEEDERATE = value; } }
		}

		/// <summary>
		/// Visible surface group under the Visible element, with matching top and bottom sets of
		/// offset, increment, fill angle, feederate, extrude ratio and quantity. These are separate
		/// from the visible fill values in Fill.
		/// </summary>
		public class sVisible
		{
			/// <summary>
			/// Top offset, increment and angle are floats with their own parameters, and each
			/// bottom value below has its own separate parameter too.
			/// </summary>
			[XmlElement("VisibleTopOffset")]
			public float VISIBLE_TOP_OFFSET { get { return Parameters.VISIBLE_TOP_OFFSET; } set { Parameters.VISIBLE_TOP_OFFSET = value; } }
			[XmlElement("VisibleTopIncrement")]
			public float VISIBLE_TOP_INCREMENT { get { return Parameters.VISIBLE_TOP_INCREMENT; } set { Parameters.VISIBLE_TOP_INCREMENT = value; } }
			[XmlElement("VisibleTopRotateFill")]
			public float VISIBLE_TOP_ROTATE_FILL { get { return Parameters.VISIBLE_TOP_ROTATE_FILL; } set { Parameters.VISIBLE_TOP_ROTATE_FILL = value; } }
			/// <summary>
			/// Top and bottom feederates are ints, so only whole numbers load.
			/// </summary>
			[XmlElement("PrintVisibleTopFeederate")]
			public int PRINT_VISIBLE_TOP_FILL_FEEDERATE { get { return Parameters.PRINT_VISIBLE_TOP_FILL_FEEDERATE; } set { Parameters.PRINT_VISIBLE_TOP_FILL_FEEDERATE = value; } }
			[XmlElement("PrintVisibleTopExtrudeRatio")]
			public float PRINT_VISIBLE_TOP_EXTRUDE_RATIO { get { return Parameters.PRINT_VISIBLE_TOP_EXTRUDE_RATIO; } set { Parameters.PRINT_VISIBLE_TOP_EXTRUDE_RATIO = value; } }

			/// <summary>
			/// Bottom counterparts of the top values above, stored in the VISIBLE_BOTTOM
			/// parameters.
			/// </summary>
			[XmlElement("VisibleBottomOffset")]
			public float VISIBLE_BOTTOM_OFFSET { get { return Parameters.VISIBLE_BOTTOM_OFFSET; } set { Parameters.VISIBLE_BOTTOM_OFFSET = value; } }
			[XmlElement("VisibleBottomIncrement")]
			public float VISIBLE_BOTTOM_INCREMENT { get { return Parameters.VISIBLE_BOTTOM_INCREMENT; } set { Parameters.VISIBLE_BOTTOM_INCREMENT = value; } }
			[XmlElement("VisibleBottomRotateFill")]
			public float VISIBLE_BOTTOM_ROTATE_FILL { get { return Parameters.VISIBLE_BOTTOM_ROTATE_FILL; } set { Parameters.VISIBLE_BOTTOM_ROTATE_FILL = value; } }
			[XmlElement("PrintVisibleBottomFeederate")]
			public int PRINT_VISIBLE_BOTTOM_FILL_FEEDERATE { get { return Parameters.PRINT_VISIBLE_BOTTOM_FILL_FEEDERATE; } set { Parameters.PRINT_VISIBLE_BOTTOM_FILL_FEEDERATE = value; } }
			[XmlElement("PrintVisibleBottomExtrudeRatio")]
			public float PRINT_VISIBLE_BOTTOM_EXTRUDE_RATIO { get { return Parameters.PRINT_VISIBLE_BOTTOM_EXTRUDE_RATIO; } set { Parameters.PRINT_VISIBLE_BOTTOM_EXTRUDE_RATIO = value; } }

			/// <summary>
			/// Both quantities are int counts. The element names carry a Print prefix that the
			/// property names lack.
			/// </summary>
			[XmlElement("PrintVisibleBottomQuantity")]
			public int VISIBLE_BOTTOM_QUANTITY { get { return Parameters.VISIBLE_BOTTOM_QUANTITY; } set { Parameters.VISIBLE_BOTTOM_QUANTITY = value; } }
			[XmlElement("PrintVisibleTopQuantity")]
			public int VISIBLE_TOP_QUANTITY { get { return Parameters.VISIBLE_TOP_QUANTITY; } set { Parameters.VISIBLE_TOP_QUANTITY = value; } }
		}

		/// <summary>
		/// Each group object is created up front so a new sConfiguration can be serialized at once.
		/// The objects hold no values, so replacing one through its property changes no setting.
		/// </summary>
		private sSlicing _slicing = new sSlicing();
		private sFill _fill = new sFill();
		private sRaftLayer _raftLayer = new sRaftLayer();
		private sSupport _support = new sSupport();
		private sPrint _print = new sPrint();
		private sRaft _raft = new sRaft();
		private sFirstLayer _firstLayer = new sFirstLayer();
		private sSupportInterface _supportInterface = new sSupportInterface();
		private sSupportSmall _supportSmall = new sSupportSmall();
		private sRetraction _retraction = new sRetraction();
		private sDebug _debug = new sDebug();
		private sVisible _visible = new sVisible();

		/// <summary>
		/// Group properties have setters because XmlSerializer assigns a newly built group object
		/// after reading its element. By then the group's own setters have already pushed every
		/// value into Parameters, so the setter here only swaps a reference. A null group is left
		/// out by Write.
		/// </summary>
		[XmlElement("Slicing")]
		public sSlicing Slicing { get { return _slicing; } set { _slicing = value; } }

		[XmlElement("Fill")]
		public sFill Fill { get { return _fill; } set { _fill = value; } }

		[XmlElement("Support")]
		public sSupport Support { get { return _support; } set { _support = value; } }

		[XmlElement("RaftLayer")]
		public sRaftLayer RaftLayer { get { return _raftLayer; } set { _raftLayer = value; } }

		[XmlElement("Print")]
		public sPrint Print { get { return _print; } set { _print = value; } }

		[XmlElement("Raft")]
		public sRaft Raft { get { return _raft; } set { _raft = value; } }

		[XmlElement("FirstLayer")]
		public sFirstLayer FirstLayer { get { return _firstLayer; } set { _firstLayer = value; } }

		[XmlElement("SupportInterface")]
		public sSupportInterface SupportInterface { get { return _supportInterface; } set { _supportInterface = value; } }

		[XmlElement("SupportSmall")]
		public sSupportSmall SupportSmall { get { return _supportSmall; } set { _supportSmall = value; } }

		[XmlElement("Retraction")]
		public sRetraction Retraction { get { return _retraction; } set { _retraction = value; } }

		[XmlElement("Debug")]
		public sDebug Debug { get { return _debug; } set { _debug = value; } }

		[XmlElement("Visible")]
		public sVisible Visible { get { return _visible; } set { _visible = value; } }

		/// <summary>
		/// Serializes config to file, creating it or replacing an existing one because append is
		/// false, in UTF-8. Values come from Parameters through the getters, so the file shows the
		/// global settings at the moment of the call, and any sConfiguration instance passed in
		/// gives the same content.
		/// </summary>
		public static void Write(string file, sConfiguration config)
		{
			// On the .NET Framework, an XmlSerializer built from a type alone reuses its generated
			// serialization assembly after the first construction, so repeated calls cost less
			// than the first.
			XmlSerializer serializer = new XmlSerializer(typeof(sConfiguration));
			// using disposes the writer, flushing and closing the file even if Serialize throws.
			// The file was truncated on opening, so a failure can leave it partly written.
			using (StreamWriter writer = new StreamWriter(file, false, Encoding.UTF8))
			{
				serializer.Serialize(writer, config);
			}
		}

		/// <summary>
		/// Opens an existing file and passes the stream to Read(Stream). FileMode.Open throws if
		/// the file is absent, and in that case no setting is changed.
		/// </summary>
		public static sConfiguration Read(string file)
		{
			using (Stream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				// Returning inside using still disposes the stream, and it does so only after
				// deserialization has finished.
				return Read(fs);
			}
		}

		/// <summary>
		/// Reads settings from bytes already in memory by wrapping the array in a MemoryStream,
		/// which reads the array in place rather than copying it. A null array makes the
		/// MemoryStream constructor throw.
		/// </summary>
		public static sConfiguration Read(byte[] byteArray)
		{
			// The second argument makes the stream writable when NumberTable.Get(1548) returns
			// nonzero and read-only otherwise. Deserialization only reads, so this method leaves
			// the array contents unchanged either way.
			using (MemoryStream stream = new MemoryStream(byteArray, NumberTable.Get(1548) != 0))
			{
				return Read(stream);
			}
		}

		/// <summary>
		/// Every other Read overload ends here. Deserialize starts at the stream's current position
		/// and calls a setter for each element it meets, so Parameters is updated element by
		/// element. If the XML fails partway through, the exception leaves the values read so far
		/// applied and the rest at their earlier values. An empty stream, or a root element other
		/// than Settings, makes Deserialize throw InvalidOperationException.
		/// </summary>
		public static sConfiguration Read(Stream stream)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(sConfiguration));
			// Because the serializer was built for sConfiguration, a successful call yields an
			// sConfiguration. The returned instance is interchangeable with any other, since all
			// of them share Parameters.
			return serializer.Deserialize(stream) as sConfiguration;
		}
	}
}

/*
 * Byte codes for the kind of path being printed. Values 0 to 15 name model, support, raft and
 * infill areas, 16 is ZXP2_5, the area a new DataSegment starts with, 252 to 254 mark jump and
 * retraction moves, and 255 means unknown. Any byte casts to this type, including unnamed ones.
 */
namespace Melvidor.GCode.BinaryGCode
{
    public enum PrintingArea : byte
    {
        ModelContour = 0,
        VisibleInfill = 1,
        ModelInvisibleContour = 2,
        InvisibleInfill = 3,
        SupportContour = 4,
        SupportInfill = 5,
        SupportInterfaceContour = 6,
        SupportInterfaceInfill = 7,
        SupportSmallContour = 8,
        SupportSmallInfill = 9,
        Raft = 10, // 0x0A
        RaftBottom = 11, // 0x0B
        RaftBottomSmall = 12, // 0x0C
        RaftInterface = 13, // 0x0D
        VisibleTopInfill = 14, // 0x0E
        VisibleBottomInfill = 15, // 0x0F
        ZXP2_5 = 16, // 0x10
        Jump = 252, // 0xFC
        RetractionBack = 253, // 0xFD
        RetractionForward = 254, // 0xFE
        Unknown = 255, // 0xFF
    }
}

/*
 * Byte codes for the kind of path being printed. Values 0 to 15 name model, support, raft and
 * infill areas, 16 is ZXP2_5, the area a new DataSegment starts with, 252 to 254 mark jump and
 * retraction moves, and 255 means unknown. Any byte casts to this type, including unnamed ones.
 */
namespace Melvidor.GCode.BinaryGCode
{
    public enum PrintingArea : byte
    {
        ModelContour = (byte)0,
        VisibleInfill = (byte)1,
        ModelInvisibleContour = (byte)2,
        InvisibleInfill = (byte)3,
        SupportContour = (byte)4,
        SupportInfill = (byte)5,
        SupportInterfaceContour = (byte)6,
        SupportInterfaceInfill = (byte)7,
        SupportSmallContour = (byte)8,
        SupportSmallInfill = (byte)9,
        Raft = (byte)10, // 0x0A
        RaftBottom = (byte)11, // 0x0B
        RaftBottomSmall = (byte)12, // 0x0C
        RaftInterface = (byte)13, // 0x0D
        VisibleTopInfill = (byte)14, // 0x0E
        VisibleBottomInfill = (byte)15, // 0x0F
        ZXP2_5 = (byte)16, // 0x10
        Jump = (byte)252, // 0xFC
        RetractionBack = (byte)253, // 0xFD
        RetractionForward = (byte)254, // 0xFE
        Unknown = (byte)255, // 0xFF
    }
}

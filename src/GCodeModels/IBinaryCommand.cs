/*
 * Contract for a byte-coded command with text that encodes to and decodes from bytes.
 */
namespace GCodeModels
{
    public interface IBinaryCommand
    {
        byte Code { get; }
        string Text { get; }
        byte[] Encode(bool flag);
        bool Decode(byte[] data);
        byte GetKind();
        byte Combine(bool first, bool second);
    }
}

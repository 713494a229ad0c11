/// <summary>
/// Abstract holder whose nested BitValue struct wraps one unsigned 32-bit Bits field.
/// </summary>
internal abstract class BitFieldHolder
{
    public struct BitValue
    {
        public uint Bits;
    }
}

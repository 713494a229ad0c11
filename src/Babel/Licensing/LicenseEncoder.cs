/*
 * A static table maps each five-bit value to one symbol. Encode turns bytes into symbols through
 * that table, while Decode and IsValidSymbol search the same table, so both directions always
 * agree on the alphabet.
 */
namespace Babel.Licensing
{
    /// <summary>
    /// Writes bytes as key text of 32 symbols, A to Z then 2 to 7, five bits a symbol, most
    /// significant first, with the last symbol padded with zero bits and no padding characters.
    /// </summary>
    internal sealed partial class LicenseEncoder
    {
        static LicenseEncoder()
        {
            table = new uint[32];
            for (int value = 0; value < table.Length; value++)
            {
                // Values 0 to 25 give 'A' to 'Z' and 26 to 31 give '2' to '7', so 27 gives '2' +
                // 1, which is '3'.
                table[value] = value < 26 ? (uint)('A' + value) : (uint)('2' + value - 26);
            }
        }

        public string Encode(byte[] data)
        {
            // The capacity is the bit count divided by five, rounded up: two bytes are 16 bits,
            // and (16 + 4) / 5 gives 4 symbols.
            System.Text.StringBuilder text = new System.Text.StringBuilder((data.Length * 8 + 4) / 5);
            int buffer = 0;
            int bits = 0;
            foreach (byte item in data)
            {
                buffer = (buffer << 8) | item;
                bits += 8;
                while (bits >= 5)
                {
                    bits -= 5;
                    text.Append((char)table[(buffer >> bits) & 31]);
                }
            }
            if (bits > 0)
            {
                // Leftover bits move to the top of a final five-bit group; one byte leaves 3 bits
                // after its first symbol, and these are shifted left by 2.
                text.Append((char)table[(buffer << (5 - bits)) & 31]);
            }
            return text.ToString();
        }

        public byte[] Decode(string text)
        {
            System.IO.MemoryStream data = new System.IO.MemoryStream(text.Length * 5 / 8);
            int buffer = 0;
            int bits = 0;
            foreach (char symbol in text)
            {
                // The search is exact, so lowercase letters aren't found and are rejected below.
                int value = System.Array.IndexOf(table, (uint)symbol);
                if (value < 0)
                {
                    throw new System.FormatException("'" + symbol + "' is not a license key symbol.");
                }
                buffer = (buffer << 5) | value;
                bits += 5;
                if (bits >= 8)
                {
                    // Bits under eight left at the end are the encoder's zero padding and are
                    // dropped; 4 symbols carry 20 bits and give 2 bytes.
                    bits -= 8;
                    data.WriteByte((byte)(buffer >> bits));
                }
            }
            return data.ToArray();
        }

        public bool IsValidSymbol(char symbol)
        {
            return System.Array.IndexOf(table, (uint)symbol) >= 0;
        }
    }
}

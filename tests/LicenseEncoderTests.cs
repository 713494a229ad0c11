/*
 * Checks that LicenseEncoder round-trips data of every length and rejects symbols outside its
 * alphabet.
 */
namespace SwPlcVersion.Tests
{
    public class LicenseEncoderTests
    {
        [Xunit.Fact]
        public void GivesBackDataOfEveryLength()
        {
            Babel.Licensing.LicenseEncoder encoder = new Babel.Licensing.LicenseEncoder();
            byte[] data = { 0x00, 0xFF, 0x10, 0x83, 0x7C, 0xE9 };
            // Lengths run from 0 to 6, so the empty array and both partial and whole groups are
            // covered.
            for (int length = 0; length <= data.Length; length++)
            {
                byte[] part = new byte[length];
                System.Array.Copy(data, part, length);
                Xunit.Assert.Equal(part, encoder.Decode(encoder.Encode(part)));
            }
            // Pins an exact output: five bytes encode to eight symbols.
            Xunit.Assert.Equal("AD7RBA34", encoder.Encode(new byte[] { 0x00, 0xFF, 0x10, 0x83, 0x7C }));
        }

        [Xunit.Fact]
        public void RejectsAForeignSymbol()
        {
            Babel.Licensing.LicenseEncoder encoder = new Babel.Licensing.LicenseEncoder();
            Xunit.Assert.True(encoder.IsValidSymbol('7'));
            Xunit.Assert.False(encoder.IsValidSymbol('1'));
            Xunit.Assert.False(encoder.IsValidSymbol('a'));
            // An invalid symbol inside the text makes Decode throw, not skip it.
            Xunit.Assert.Throws<System.FormatException>(() => encoder.Decode("AB1C"));
        }
    }
}

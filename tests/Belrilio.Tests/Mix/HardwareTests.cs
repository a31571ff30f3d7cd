/*
 * Tests instrument helpers: parsing a measurement result line into frequency, sample count and
 * per-channel DC and voltage values, MD5 hashing of text, and Base64 encoding with line breaks and
 * decoding back.
 */
using System;
using System.Text;
using MixHardware;
using Xunit;

namespace Belrilio.Tests.Mix
{
    public class HardwareTests
    {
        [Fact]
        public void MeasResultsReadsVoltagesAsComplexTokensOrAsRealAndImaginaryPairs()
        {
            // Field layout is frequency, samples, four DC values, then four voltages. The voltages
            // come either as complex tokens "a+bi" (2 + 4 + 4 = 10 fields) or as real, imaginary
            // pairs (2 + 4 + 8 = 14 fields).
            MeasResults joined = new MeasResults("1000,512,1.5,2,3,4,0.5+0.25i,1-2i,3,4+1i");
            MeasResults split = new MeasResults("50.5,64,1,2,3,4.25,0.5,0.25,1,-2,3,0,4,1");

            Assert.Equal(1000, joined.Freq);
            Assert.Equal(512, joined.Samples);
            Assert.Equal(1.5, joined[0].DcBits);
            Assert.Equal(0.25, joined[0].U.Imag);
            Assert.Equal(-2, joined[1].U.Imag);
            Assert.Equal(3, joined[2].U.Real);
            Assert.Equal(50.5, split.Freq);
            Assert.Equal(4.25, split[3].DcBits);
            Assert.Equal(0.5, split[0].U.Real);
            Assert.Equal(-2, split[1].U.Imag);
            Assert.Equal(4, split[3].U.Real);
        }

        /// <summary>
        /// The first line has 9 fields, which is neither 10 nor 14. The second has a non-number
        /// where a DC value belongs.
        /// </summary>
        [Theory]
        [InlineData("1000,512,1,2,3,4,1,2,3")]
        [InlineData("1000,512,1,2,3,x,1,2,3,4")]
        public void MeasResultsRejectsAWrongFieldCountOrNumber(string line)
        {
            NonFatalException e = Assert.Throws<NonFatalException>(() => new MeasResults(line));
            Assert.Equal("An error occurred when parsing data from instrument.", e.Message);
        }

        [Fact]
        public void Md5GivesLowercaseHexOfTheUtf8Bytes()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md5.GetMD5("abc"));
            // The string overload hashes the UTF-8 bytes, which matters for the two-byte δ.
            Assert.Equal(Md5.GetMD5(Encoding.UTF8.GetBytes("tan δ")), Md5.GetMD5("tan δ"));
        }

        [Fact]
        public void Base64EncodesInLinesOf76AndDecodesBackOrGivesNull()
        {
            string text = new string('x', 100) + " δ";
            string encoded = Base64.Encode(text);

            // The text is 103 UTF-8 bytes, which encodes to 140 characters, so the first line
            // break appears after 76.
            Assert.Equal(76, encoded.IndexOf("\r\n"));
            // A trailing line break after the last line is accepted.
            Assert.Equal(text, Base64.Decode(new StringBuilder(encoded + "\r\n")));
            // Input that is not Base64 gives null instead of an exception.
            Assert.Null(Base64.Decode(new StringBuilder("not base64!")));
        }
    }
}

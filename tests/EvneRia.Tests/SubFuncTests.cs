/*
 * These tests check SubFunc's hex helpers, which work on the text lines in the static
 * ChSetForm.FileAllCotent. Each test replaces that array first, so no test depends on another.
 */
using Xunit;

namespace EvneRia.Tests
{
    public class SubFuncTests
    {
        // Each line: 7 characters of address, 26 of data (13 bytes), 6 more.
        private static string[] MemoryFile()
        {
            // The second line starts at address 0x0D = 13, so it holds bytes 13 to 25.
            return new string[]
            {
                ":000000" + "00112233445566778899aabbcc" + "tail01",
                ":00000D" + "0d0e0f101112131415161718" + "19" + "tail02",
            };
        }

        [Fact]
        public void ReadStringData13FromRamReadsTheDataOfTheAddressedLine()
        {
            ChSetForm.FileAllCotent = MemoryFile();
            Assert.Equal("00112233445566778899aabbcc", SubFunc.ReadStringData13FromRam(0));
            Assert.Equal("0d0e0f10111213141516171819", SubFunc.ReadStringData13FromRam(13));
            // Address 25 is the last byte of the line that starts at 13, so the whole line's data
            // comes back.
            Assert.Equal("0d0e0f10111213141516171819", SubFunc.ReadStringData13FromRam(25));
            // Address 26 lies past both lines, and the result is an empty string.
            Assert.Equal("", SubFunc.ReadStringData13FromRam(26));
        }

        [Fact]
        public void WriteStringData13ToRamReplacesTheDataAndKeepsBothEnds()
        {
            ChSetForm.FileAllCotent = MemoryFile();
            // Only the 26 data characters after the 7-character address are replaced. The tail and
            // the other line stay the same.
            SubFunc.WriteStringData13ToRam("ffeeddccbbaa99887766554433", 13);
            Assert.Equal(":00000D" + "ffeeddccbbaa99887766554433" + "tail02", ChSetForm.FileAllCotent[1]);
            Assert.Equal("ffeeddccbbaa99887766554433", SubFunc.ReadStringData13FromRam(13));
            Assert.Equal(MemoryFile()[0], ChSetForm.FileAllCotent[0]);
        }

        [Fact]
        public void ByteToStringGivesTwoLowercaseHexDigits()
        {
            // A value below 16 keeps its leading zero: 10 gives "0a".
            Assert.Equal("0a", SubFunc.ByteToString(10));
            Assert.Equal("ff", SubFunc.ByteToString(255));
        }
    }
}

/*
 * Checks CommonFunction's conversions between bytes, chars, strings and hex text, including where
 * each one stops early or gives an empty or null result.
 */
using Xunit;

namespace readcardback.Tests
{
    public class CommonFunctionTests
    {
        private readonly CommonFunction f = new CommonFunction();

        [Fact]
        public void ToStringStopsAtTheFirstZeroAndIsEmptyForALeadingZeroOrNoLength()
        {
            // Conversion stops at the first zero, so the trailing 67 after it is dropped.
            Assert.Equal("AB", f.toString(new byte[] { 65, 66, 0, 67 }, 4));
            Assert.Equal("", f.toString(new byte[] { 0, 65 }, 2));
            Assert.Equal("", f.toString(new byte[] { 65 }, 0));
            Assert.Equal("AB", f.toString(new[] { 'A', 'B', '\0', 'C' }, 4));
            Assert.Equal("", f.toString(new[] { '\0', 'A' }, 2));
            // A negative length gives an empty string, just as zero does.
            Assert.Equal("", f.toString(new[] { 'A' }, -1));
        }

        [Fact]
        public void ToByteCopiesOrRefuses()
        {
            byte[] dest = new byte[2];
            // A copy returns 0 and fills dest; a leading zero char makes it return 1 instead.
            Assert.Equal(0, f.toByte(new[] { 'A', 'B' }, dest, 2));
            Assert.Equal(new byte[] { 65, 66 }, dest);
            Assert.Equal(1, f.toByte(new[] { '\0', 'B' }, dest, 2));
            Assert.Equal(new byte[] { 65, 66 }, f.toByte("AB", 2));
            // A zero length gives null, not an empty array.
            Assert.Null(f.toByte("AB", 0));
        }

        [Fact]
        public void ByteToHexWritesFewestDigitsWhereByteToHexAddWritesTwo()
        {
            byte[] src = { 0x0A, 0xFF };
            // Each byte is followed by a space; 0x0A prints as "A" here but as "0A" with
            // byteToHexAdd.
            Assert.Equal("A FF ", f.byteToHex(src, 2));
            Assert.Equal("0A FF ", f.byteToHexAdd(src, 2));
            // A leading zero byte ends the output at once, even though a 1 follows.
            Assert.Equal("", f.byteToHex(new byte[] { 0, 1 }, 2));
            Assert.Equal("", f.byteToHexAdd(src, 0));
        }
    }
}

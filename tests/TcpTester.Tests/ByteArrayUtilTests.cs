/*
 * Checks ByteArrayUtil's conversions between bytes, space-separated hex text and ASCII text, where
 * start and end indexes are both inclusive, so indexes 1 to 2 give two bytes.
 */
using Xunit;

namespace TcpTester.Tests
{
    public class ByteArrayUtilTests
    {
        [Fact]
        public void ConvertsHexAndAsciiWithInclusiveRanges()
        {
            byte[] data = ByteArrayUtil.GetByteArrayByHexStr("0A 41 42 FF");
            Assert.Equal(new byte[] { 0x0A, 0x41, 0x42, 0xFF }, data);
            Assert.Equal("41 42", ByteArrayUtil.GetHexStrByByteArray(data, 1, 2));
            Assert.Equal("0A-41-42-FF", ByteArrayUtil.GetHexStrByByteArray(data, 0, 3, "-"));
            // A start index past the end index gives an empty string.
            Assert.Equal("", ByteArrayUtil.GetHexStrByByteArray(data, 2, 1));
            Assert.Equal("AB", ByteArrayUtil.GetAsciiStrByByteArray(data, 1, 2));
            Assert.Equal(new byte[] { 0x61, 0x7A }, ByteArrayUtil.GetByteArrayByAsciiStr("az"));
            Assert.Equal("", ByteArrayUtil.GetAsciiStrByByteArray(null));

            byte b = 7;
            // "100" does not fit in a byte, so the ref overload returns false; the plain overload
            // gives 0 for text that is not hex.
            Assert.False(ByteArrayUtil.GetByteByHexStr("100", ref b));
            Assert.Equal(0, ByteArrayUtil.GetByteByHexStr("G1"));
        }
    }
}

/*
 * Tests the hex-notation parser: which markers make text count as hex, how each width-specific
 * reader treats blank text, how hex fills signed widths as two's complement, and which inputs
 * throw overflow or format errors.
 */
using System;
using Xunit;

namespace Aldario.Common.TypeConversions.Tests
{
    public class AldarioHexStringHelperTests
    {
        /// <summary>
        /// Each case pairs marked hex text with the bare digits left once the markers are stripped.
        /// "0x1h" loses both a prefix and a suffix, and "ab" shows that the case of the digits is
        /// kept.
        /// </summary>
        [Theory]
        [InlineData("0x1h", "1")]
        [InlineData("0X1F", "1F")]
        [InlineData("16#FF", "FF")]
        [InlineData("#xab", "ab")]
        public void HexNotationIsRecognisedAndReducedToDigits(string text, string digits)
        {
            Assert.True(AldarioHexStringHelper.IsHexString(text));
            Assert.Equal(digits, AldarioHexStringHelper.AldarioHexOrIntStringToRegularHexOrIntString(text));
        }

        [Fact]
        public void DecimalTextIsNotHex()
        {
            // Plain decimal digits carry no marker, so they are not reported as hex, even though
            // each digit is also a valid hex digit.
            Assert.False(AldarioHexStringHelper.IsHexString("42"));
        }

        /// <summary>
        /// This reader takes unmarked digits as hex too, so "10" gives 16. Surrounding spaces and a
        /// 0x prefix are accepted, so " 0x1F " gives 31.
        /// </summary>
        [Theory]
        [InlineData("10", 16)]
        [InlineData(" 0x1F ", 31)]
        public void HexStringToIntReadsTextAsHexAlways(string text, int expected)
        {
            Assert.Equal(expected, AldarioHexStringHelper.AldarioHexStringToInt(text));
        }

        [Fact]
        public void HexOrDecTextGivesIntegerOfTheCallersWidth()
        {
            // Unmarked "42" is read as decimal, while "0x2A" and " 2Ah " are hex 2A, which is 42.
            // FFFFFFFFh fills all 32 bits, and the unsigned reader returns it as 4294967295.
            Assert.Equal(42, AldarioHexStringHelper.AldarioHexOrIntStringToInt("42"));
            Assert.Equal(42, AldarioHexStringHelper.AldarioHexOrIntStringToInt("0x2A"));
            Assert.Equal(42L, AldarioHexStringHelper.AldarioHexOrIntStringToLong(" 2Ah "));
            Assert.Equal(4294967295u, AldarioHexStringHelper.AldarioHexOrDecStringToUInt("FFFFFFFFh"));
            Assert.Equal((sbyte)-5, AldarioHexStringHelper.AldarioHexOrDecStringToInt8("-5"));
            Assert.Equal((short)300, AldarioHexStringHelper.AldarioHexOrDecStringToInt16("300"));
            Assert.Equal(-7, AldarioHexStringHelper.AldarioHexOrDecStringToInt32("-7"));
        }

        /// <summary>
        /// Null and whitespace-only text give zero from every reader instead of throwing.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("  ")]
        public void BlankTextGivesZero(string text)
        {
            Assert.Equal(0, AldarioHexStringHelper.AldarioHexStringToInt(text));
            Assert.Equal(0, AldarioHexStringHelper.AldarioHexOrIntStringToInt(text));
            Assert.Equal(0L, AldarioHexStringHelper.AldarioHexOrIntStringToLong(text));
            Assert.Equal(0u, AldarioHexStringHelper.AldarioHexOrDecStringToUInt(text));
            Assert.Equal((sbyte)0, AldarioHexStringHelper.AldarioHexOrDecStringToInt8(text));
            Assert.Equal((short)0, AldarioHexStringHelper.AldarioHexOrDecStringToInt16(text));
            Assert.Equal(0, AldarioHexStringHelper.AldarioHexOrDecStringToInt32(text));
        }

        [Fact]
        public void HexIsReadAsTwosComplementForSignedWidths()
        {
            // Hex sets the raw bits of a signed width: FF in 8 bits is -1, and 8000 in 16 bits is
            // the sign bit alone, -32768.
            Assert.Equal((sbyte)-1, AldarioHexStringHelper.AldarioHexOrDecStringToInt8("FFh"));
            Assert.Equal((short)-32768, AldarioHexStringHelper.AldarioHexOrDecStringToInt16("8000h"));
            Assert.Equal(-1, AldarioHexStringHelper.AldarioHexOrDecStringToInt32("FFFFFFFFh"));
        }

        [Fact]
        public void ValuesPastTheWidthThrowOverflow()
        {
            // A value one digit wider than the type throws instead of wrapping; for example, 100h
            // is 256, past 8 bits. Decimal 2147483648 is int.MaxValue + 1.
            Assert.Throws<OverflowException>(() => AldarioHexStringHelper.AldarioHexOrDecStringToInt8("100h"));
            Assert.Throws<OverflowException>(() => AldarioHexStringHelper.AldarioHexOrDecStringToInt16("10000h"));
            Assert.Throws<OverflowException>(() => AldarioHexStringHelper.AldarioHexOrDecStringToInt32("2147483648"));
            Assert.Throws<OverflowException>(() => AldarioHexStringHelper.AldarioHexOrDecStringToUInt("1FFFFFFFFh"));
        }

        [Fact]
        public void NonDigitsThrowFormat()
        {
            // G is not a hex digit, and 0xZZ has a marker with no valid digits after it.
            Assert.Throws<FormatException>(() => AldarioHexStringHelper.AldarioHexOrIntStringToInt("12G"));
            Assert.Throws<FormatException>(() => AldarioHexStringHelper.AldarioHexOrIntStringToLong("0xZZ"));
        }
    }
}

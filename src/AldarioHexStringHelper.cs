/*
 * Turns integer text into numbers, accepting hexadecimal marked by a trailing h or a leading 0x,
 * 16# or #x in any letter case, as well as plain decimal. Each parser returns 0 for null or blank
 * text, trims the input and asks IsHexString whether a marker is present. If one is, it strips
 * markers with AldarioHexOrIntStringToRegularHexOrIntString and parses with
 * NumberStyles.HexNumber. Unmarked text is parsed as decimal, except in AldarioHexStringToInt. Bad
 * text throws instead of falling back to a default.
 */
using System;
using System.Globalization;

namespace Aldario.Common.TypeConversions
{
    public static class AldarioHexStringHelper
    {
        /// <summary>
        /// Checks only for a marker, not the digits, so "0xZZ" passes here and then fails in Parse.
        /// A null argument throws from EndsWith. The parsers trim first so that a trailing space
        /// cannot hide an h suffix.
        /// </summary>
        public static bool IsHexString(string valueString)
        {
            return valueString.EndsWith("h", StringComparison.OrdinalIgnoreCase)
                   || valueString.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                   || valueString.StartsWith("16#", StringComparison.OrdinalIgnoreCase)
                   || valueString.StartsWith("#x", StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// Reads text as hexadecimal whether or not it has a marker, so "10" gives 16 and "0x1F"
        /// gives 31.
        /// </summary>
        public static int AldarioHexStringToInt(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
            }

            // HexNumber allows no sign or prefix, so "-1" throws FormatException. "FFFFFFFF" wraps
            // to -1, and nine significant digits throw OverflowException.
            return int.Parse(aldarioHexString, NumberStyles.HexNumber);
        }

        /// <summary>
        /// Takes the same steps as AldarioHexOrDecStringToInt32.
        /// </summary>
        public static int AldarioHexOrIntStringToInt(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
                return int.Parse(aldarioHexString, NumberStyles.HexNumber);
            }
            else
            {

                // Unmarked text is read as decimal under the current culture, so a leading sign is
                // accepted.
                return int.Parse(aldarioHexString);
            }
        }

        public static long AldarioHexOrIntStringToLong(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
                return long.Parse(aldarioHexString, NumberStyles.HexNumber);
            }
            else
            {
                return long.Parse(aldarioHexString);
            }
        }

        /// <summary>
        /// Removes every occurrence of each marker anywhere in the text, not just at the ends, so
        /// "0x10h" becomes "10". The final Trim drops a space left between a marker and the digits,
        /// as in "0x 1F".
        /// </summary>
        public static string AldarioHexOrIntStringToRegularHexOrIntString(string aldarioHexString)
        {
            string[] substringsToRemove = new string[] { "h", "H", "0x", "0X", "16#", "#x", "#X" };
            string ret = aldarioHexString;
            foreach (string str in substringsToRemove)
            {
                ret = ret.Replace(str, string.Empty);
            }
            return ret.Trim();
        }

        /// <summary>
        /// A negative decimal such as "-5" throws OverflowException, while hex text up to FFFFFFFF
        /// fits.
        /// </summary>
        public static uint AldarioHexOrDecStringToUInt(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
                return uint.Parse(aldarioHexString, NumberStyles.HexNumber);
            }
            else
            {

                return uint.Parse(aldarioHexString);
            }
        }

        /// <summary>
        /// Hex text is read as a two's-complement byte, so "0x80" gives -128 and "FFh" gives -1.
        /// Decimal text must lie between -128 and 127.
        /// </summary>
        public static sbyte AldarioHexOrDecStringToInt8(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
                return sbyte.Parse(aldarioHexString, NumberStyles.HexNumber);
            }
            else
            {

                return sbyte.Parse(aldarioHexString);
            }
        }

        /// <summary>
        /// Behaves like the sbyte version but with 16 bits: "0xFFFF" gives -1 and "8000h" gives
        /// -32768.
        /// </summary>
        public static short AldarioHexOrDecStringToInt16(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
                return short.Parse(aldarioHexString, NumberStyles.HexNumber);
            }
            else
            {

                return short.Parse(aldarioHexString);
            }
        }
        /// <summary>
        /// Unlike AldarioHexStringToInt, unmarked "10" gives 10 here.
        /// </summary>
        public static int AldarioHexOrDecStringToInt32(string aldarioHexString)
        {
            if (string.IsNullOrWhiteSpace(aldarioHexString))
            {
                return 0;
            }

            aldarioHexString = aldarioHexString.Trim();

            if (IsHexString(aldarioHexString))
            {
                aldarioHexString = AldarioHexOrIntStringToRegularHexOrIntString(aldarioHexString);
                return int.Parse(aldarioHexString, NumberStyles.HexNumber);
            }
            else
            {

                return int.Parse(aldarioHexString);
            }
        }
    }
}

using System;
using Aldario.Common.TypeConversions;

// Prints "ARG -> RESULT" for each argument: numbers in hex notation or decimal are read as a long,
// any other text is re-read from code page 1252 as 1251.
foreach (string arg in args)
{
    string result = AldarioHexStringHelper.IsHexString(arg) || long.TryParse(arg, out _)
        ? AldarioHexStringHelper.AldarioHexOrIntStringToLong(arg).ToString()
        : CodepageConverter.ConvertToCyrillicCodepage(arg);
    Console.WriteLine(arg + " -> " + result);
}

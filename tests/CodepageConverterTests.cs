/*
 * Tests that text is re-read between code pages 1252 and 1251 in both directions, that null gives
 * an empty string, and that a character the source page lacks becomes a question mark.
 */
using Xunit;

namespace Aldario.Common.TypeConversions.Tests
{
    public class CodepageConverterTests
    {
        [Fact]
        public void TextIsReReadWithTheOtherCodepage()
        {
            Assert.Equal("Привет, мир", CodepageConverter.ConvertToCyrillicCodepage("Ïðèâåò, ìèð"));
            Assert.Equal("Ïðèâåò, ìèð", CodepageConverter.ConvertFromCyrillicToEuropeanCodepage("Привет, мир"));
            Assert.Equal(string.Empty, CodepageConverter.ConvertToCyrillicCodepage(null));
        }

        [Fact]
        public void CharacterTheSourcePageLacksBecomesQuestionMark()
        {
            Assert.Equal("?", CodepageConverter.ConvertToCyrillicCodepage("日"));
        }
    }
}

/*
 * Checks the SimpleParser library directly against temporary files: CFileParser's tokens with
 * added keywords and combinations, its open and step events, a subclass with block comments,
 * character reading and CToken's number conversions. Each file test writes a temp file, reads it
 * through ReadTokens and deletes it before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SimpleParser;
using Xunit;

namespace Tests
{
    public class SimpleParserTests
    {
        /// <summary>
        /// Opens the parser and reads every token up to and including EOF as "class type value".
        /// </summary>
        private static List<string> ReadTokens(CFileParser Parser)
        {
            List<string> Tokens = new List<string>();
            CToken Token = new CToken();
            bool bMore;
            // Open has to come before the first GetNextToken; the last call returns false but has
            // still filled in the EOF token, which the do-while records.
            Parser.Open();
            do
            {
                bMore = Parser.GetNextToken(ref Token);
                Tokens.Add(Token.TokenClass + " " + Token.TokenType + " " + Token.Value);
            }
            while (bMore);
            return Tokens;
        }

        [Fact]
        public void FileParserTokenizesFileAndRaisesEvents()
        {
            string sFile = Path.GetTempFileName();
            // Empty lines give no EOL token and the last line has none before EOF; the <= token
            // prints as "<", so only its type, 201, tells it from "<".
            File.WriteAllText(sFile, "\nif a1 <= 42\n\n  b < 7 $\nelse\n");
            CFileParser Parser = new CFileParser(sFile);
            // Segments that skip the first entry of their arrays.
            Parser.AddKeywords(new ArraySegment<KeyValuePair<string, int>>(new[] { new KeyValuePair<string, int>("while", 99), new KeyValuePair<string, int>("if", 100), new KeyValuePair<string, int>("else", 101) }, 1, 2));
            Parser.AddCombinations(new ArraySegment<KeyValuePair<string, int>>(new[] { new KeyValuePair<string, int>("!", 199), new KeyValuePair<string, int>("<=", 201), new KeyValuePair<string, int>("<", 200) }, 1, 2));
            // Without this state no EOL tokens appear, as in the comment test below.
            Parser.SetState(CBaseParser.ESTATE.ReturnEolToken, true);
            // Sizes gets 29 on open, the file's bytes (1+12+1+10+5), then 0, 2 = 0+0+2, 15 =
            // 2+11+2, 17, 28 = 17+9+2 and 34 = 28+4+2 after "else".
            List<long> Sizes = new List<long>();
            Parser.m_EventOnParsingOpen += delegate(long SummarySize) { Sizes.Add(SummarySize); };
            Parser.m_EventOnParsingStep += delegate(long CurrentSize) { Sizes.Add(CurrentSize); };

            List<string> Tokens = ReadTokens(Parser);
            File.Delete(sFile);

            Assert.Equal(new[] { "Keyword 100 if", "Ident 0 a1", "Combination 201 <", "Number 9 42", "EOL 7 ",
                "Ident 0 b", "Combination 200 <", "Number 9 7", "Symbol 0 $", "EOL 7 ", "Keyword 101 else", "EOF 8 " }, Tokens);
            // The open event gives the size in bytes; each step the estimate before a line, two
            // characters a line break.
            Assert.Equal(new long[] { 29, 0, 2, 15, 17, 28, 34 }, Sizes);
        }

        /// <summary>
        /// A parser with "/*" to "*/" comments, which leaves the read position on the last
        /// character of the end marker, as the base parser expects.
        /// </summary>
        private class CBlockCommentParser : CFileParser
        {
            public CBlockCommentParser(string sFile) : base(sFile)
            {
            }

            protected override bool IsCommentStartFound(bool bMoveReadPosition)
            {
                bool bFound = IsCombination("/*");
                if (bFound && bMoveReadPosition)
                {
                    m_nReadPos += 2;
                }
                return bFound;
            }

            protected override bool IsCommentEndFound(bool bMoveReadPosition)
            {
                bool bFound = IsCombination("*/");
                if (bFound && bMoveReadPosition)
                {
                    m_nReadPos++;
                }
                return bFound;
            }
        }

        [Fact]
        public void DerivedParserReadsCommentsAcrossLinesAndCombinationsWithNumbersPriority()
        {
            string sFile = Path.GetTempFileName();
            // Comment text keeps its inner spaces and line breaks, and a comment may end at the
            // start of a line, as before c.
            File.WriteAllText(sFile, "a /**/ <= 1\n/* one\ntwo */ b\n/* x\n*/ c\n");
            CBlockCommentParser Parser = new CBlockCommentParser(sFile);
            Parser.AddCombinations(new ArraySegment<KeyValuePair<string, int>>(new[] { new KeyValuePair<string, int>("<=", 201), new KeyValuePair<string, int>("<", 200) }));
            // With NumbersPriority set, "<= 1" still yields the combination and then the number 1.
            Parser.SetState(CBaseParser.ESTATE.NumbersPriority, true);

            List<string> Tokens = ReadTokens(Parser);
            File.Delete(sFile);

            Assert.Equal(new[] { "Ident 0 a", "Comment 0 ", "Combination 201 <", "Number 9 1", "Comment 0  one\ntwo ",
                "Ident 0 b", "Comment 0  x\n", "Ident 0 c", "EOF 8 " }, Tokens);
        }

        [Fact]
        public void GetNextCharPassesOverEmptyLines()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, "ab\n\nc\n");
            CFileParser Parser = new CFileParser(sFile);
            // Reading stops at NULL_CHAR; the empty line and the line breaks add no characters, so
            // "ab\n\nc\n" reads as "abc".
            Parser.Open();
            bool bCharNotEscaped;
            string sRead = "";
            for (char ch = Parser.GetNextChar(out bCharNotEscaped); ch != CBaseParser.NULL_CHAR; ch = Parser.GetNextChar(out bCharNotEscaped))
            {
                sRead += ch;
            }
            File.Delete(sFile);

            Assert.Equal("abc", sRead);
        }

        [Fact]
        public void TokenConvertsNumbers()
        {
            CToken Token = new CToken();
            Token.SetTokenClass(CToken.ETokenClass.Number);
            Token.Value = "65";
            // false reads the value as decimal and true as hex: "65" is 65 or 0x65 = 101, and 65
            // converts to 'A'.
            Assert.Equal(65, Token.GetInteger(false));
            Assert.Equal(101, Token.GetInteger(true));
            Assert.Equal(65.0, Token.GetDouble());
            Assert.Equal('A', Token.GetCharFromNumber(false));
            Token.Value = "ff";
            // "ff" as hex is 255 and still converts to a char, while "100" as hex is 256 and gives
            // '\0'.
            Assert.Equal(255, Token.GetInteger(true));
            Assert.Equal((char)255, Token.GetCharFromNumber(true));
            Token.Value = "100";
            Assert.Equal('\0', Token.GetCharFromNumber(true));
            Token.SetTokenClass(CToken.ETokenClass.Ident);
            Token.Value = "65";
            // Once the class is no longer Number, the same text converts to 0.
            Assert.Equal(0, Token.GetInteger(false));
        }
    }
}

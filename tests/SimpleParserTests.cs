using System;
using System.Collections.Generic;
using System.IO;
using SimpleParser;
using Xunit;

namespace Tests
{
    public class SimpleParserTests
    {
        [Fact]
        public void FileParserTokenizesFileAndRaisesEvents()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, "if a1 <= 42\n  b < 7 $\nelse\n");
            CFileParser Parser = new CFileParser(sFile);
            Parser.AddKeywords(new ArraySegment<KeyValuePair<string, int>>(new[] { new KeyValuePair<string, int>("if", 100), new KeyValuePair<string, int>("else", 101) }));
            Parser.AddCombinations(new ArraySegment<KeyValuePair<string, int>>(new[] { new KeyValuePair<string, int>("<", 200), new KeyValuePair<string, int>("<=", 201) }));
            Parser.SetState(CBaseParser.ESTATE.ReturnEolToken, true);
            List<long> Sizes = new List<long>();
            List<string> Tokens = new List<string>();
            Parser.m_EventOnParsingOpen += delegate(long SummarySize) { Sizes.Add(SummarySize); };
            Parser.m_EventOnParsingStep += delegate(long CurrentSize) { Sizes.Add(CurrentSize); };

            Parser.Open();
            CToken Token = new CToken();
            bool bMore;
            do
            {
                bMore = Parser.GetNextToken(ref Token);
                Tokens.Add(Token.TokenClass + " " + Token.TokenType + " " + Token.Value);
            }
            while (bMore);
            File.Delete(sFile);

            Assert.Equal(new[] { "Keyword 100 if", "Ident 0 a1", "Combination 201 <", "Number 9 42", "EOL 7 ",
                "Ident 0 b", "Combination 200 <", "Number 9 7", "Symbol 0 $", "EOL 7 ", "Keyword 101 else", "EOF 8 " }, Tokens);
            // The open event gives the size in bytes; each step the estimate before a line, two
            // characters a line break.
            Assert.Equal(new long[] { 27, 0, 13, 24, 30 }, Sizes);
        }

        [Fact]
        public void TokenConvertsNumbers()
        {
            CToken Token = new CToken();
            Token.SetTokenClass(CToken.ETokenClass.Number);
            Token.Value = "65";
            Assert.Equal(65, Token.GetInteger(false));
            Assert.Equal(101, Token.GetInteger(true));
            Assert.Equal(65.0, Token.GetDouble());
            Assert.Equal('A', Token.GetCharFromNumber(false));
            Token.Value = "ff";
            Assert.Equal(255, Token.GetInteger(true));
            Assert.Equal((char)255, Token.GetCharFromNumber(true));
            Token.Value = "100";
            Assert.Equal('\0', Token.GetCharFromNumber(true));
            Token.SetTokenClass(CToken.ETokenClass.Ident);
            Token.Value = "65";
            Assert.Equal(0, Token.GetInteger(false));
        }
    }
}

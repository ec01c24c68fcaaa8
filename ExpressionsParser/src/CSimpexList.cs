using System.Collections.Generic;

namespace ExpressionsParser
{
    /// <summary>
    /// The whole script: lines parsed one after another until end of input.
    /// </summary>
    internal class CSimpexList : CParseObject
    {
        List<CSimpexLine> m_ExpLines = new List<CSimpexLine>();

        public CSimpexList()
        {
        }

        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            // The caller passes an unread token, so the first one is fetched here.
            Parser.GetNextToken(ref Token);
            // The body runs at least once, so empty input still reaches the error branch.
            do
            {
                if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Ident)
                {
                    CSimpexLine Line = new CSimpexLine();
                    Line.Parse(Executor, Parser, ref Token);
                    m_ExpLines.Add(Line);
                }
                else if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Keyword)
                {
                    CSimpexLine Line = new CSimpexLine();
                    Line.Parse(Executor, Parser, ref Token);
                    m_ExpLines.Add(Line);
                }
                else
                {
                    // Line 0 means nothing was read. The error is reported without consuming a
                    // token.
                    if (Parser.LineNumber == 0)
                    {
                        Parser.Error("No input lines");
                    }
                    else
                    {
                        Parser.ErrorAndSkipLine("Expected identifier");
                        Parser.GetNextToken(ref Token);
                    }
                }
            }
            while (Token.TokenClass != SimpleParser.CToken.ETokenClass.EOF);
        }
    }
}

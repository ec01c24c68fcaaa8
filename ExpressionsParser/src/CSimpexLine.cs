using System.Windows.Forms;

namespace ExpressionsParser
{
    internal class CSimpexLine : CParseObject
    {
        private CSimpexVariable m_Variable = null;
        private CSimpexExpression m_Expession = null;
        private CSimpexKeyword m_Keyword = null;

        public CSimpexLine()
        {
        }

        /// <summary>
        /// Parses one line: either an assignment "name = expression" or a function call. A trailing
        /// separator is then consumed if present.
        /// </summary>
        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            CExpressionContainer Expression;
            if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Ident)
            {
                // A name may be defined only once. On a repeat, the error is reported and only the
                // name token is skipped.
                if (Executor.IsVariablePresent(Token.Value) == false)
                {
                    m_Variable = new CSimpexVariable(Token.Value);
                    // The variable is registered before '=' is checked, so a line missing '='
                    // still defines the name.
                    Executor.AddVariable(m_Variable);
                    Parser.GetNextToken(ref Token);
                    if (Token.TokenType == (int)CSimpexToken.ETokenType.Equals)
                    {
                        Parser.GetNextToken(ref Token);
                        Expression = new CExpressionContainer(m_Variable.Name);
                        Executor.AddExpresion(Expression);
                        m_Expession = new CSimpexExpression();
                        m_Expession.Parse(Executor, Parser, ref Token);
                        // If the expression fails to parse, Node is null and the container is left
                        // without a root.
                        if (m_Expession.Node != null)
                        {
                            Expression.SetRoot(m_Expession.Node);
                        }
                    }
                    else
                    {
                        Parser.Error("Expected '='");
                        Parser.GetNextToken(ref Token);
                    }
                }
                else
                {
                    Parser.Error("Variable " + Token.Value + " already defined");
                    Parser.GetNextToken(ref Token);
                }
            }
            else if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Keyword)
            {
                // A call line has no variable, so its container takes the current line number as
                // its name.
                Expression = new CExpressionContainer(Parser.LineNumber.ToString());
                Executor.AddExpresion(Expression);
                m_Keyword = new CSimpexKeyword();
                m_Keyword.Parse(Executor, Parser, ref Token);
                Expression.SetRoot(m_Keyword.Node);
            }
            else
            {
                Parser.Error("Expected identifier or function name");
                Parser.GetNextToken(ref Token);
            }
            // The separator is optional; without it, the next line starts at the current token.
            if (Token.TokenClass == SimpleParser.CToken.ETokenClass.EOL)
            {
                Parser.GetNextToken(ref Token);
            }
        }
    }
}

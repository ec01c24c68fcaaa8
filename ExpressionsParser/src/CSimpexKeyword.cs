using System.Windows.Forms;

namespace ExpressionsParser
{
    internal class CSimpexKeyword : CParseObject
    {
        private CFunctionNode m_FunctionNode = null;

        public CSimpexKeyword()
        {
        }

        /// <summary>
        /// Parses a function call: the name, then, when the count is positive, a bracketed list of
        /// arguments.
        /// </summary>
        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Keyword)
            {
                m_FunctionNode = new CFunctionNode(Token.Value, Token.TokenType);
                // The count must be read before advancing, because it depends on the keyword
                // token's type.
                int nParamsCount = CFunctionNode.GetParametrsCount(Token.TokenType);
                Parser.GetNextToken(ref Token);
                // With zero parameters, no brackets are expected and nothing more is consumed.
                if (nParamsCount > 0)
                {
                    if (Token.TokenType == (int)CSimpexToken.ETokenType.OpenBracket)
                    {
                        Parser.GetNextToken(ref Token);
                        for (int i = 0; i < nParamsCount; i++)
                        {
                            // Each argument is parsed into its own temporary container, and the
                            // function refers to it by that container's name.
                            CExpressionContainer Expression = new CExpressionContainer(Executor.GetTempExpressionName());
                            Executor.AddExpresion(Expression);
                            CSimpexExpression SimpleExpression = new CSimpexExpression();
                            SimpleExpression.Parse(Executor, Parser, ref Token);
                            Expression.SetRoot(SimpleExpression.Node);
                            CExpressionNode ExpressionNode = new CExpessionNode(Expression.Name);
                            m_FunctionNode.AddParameter(ExpressionNode);
                            // A comma after an argument is consumed if present; its absence is not
                            // reported.
                            if (Token.TokenType == (int)CSimpexToken.ETokenType.Comma)
                            {
                                Parser.GetNextToken(ref Token);
                            }
                        }
                        if (Token.TokenType == (int)CSimpexToken.ETokenType.CloseBracket)
                        {
                            Parser.GetNextToken(ref Token);
                        }
                        else
                        {
                            Parser.Error("Expected - ')'");
                            Parser.GetNextToken(ref Token);
                        }
                    }
                    else
                    {
                        Parser.Error("Expected - '('");
                        Parser.GetNextToken(ref Token);
                    }
                }
                else if (nParamsCount < 0)
                {
                    Parser.Error("Unknown parameters count for function " + m_FunctionNode.Name);
                    Parser.GetNextToken(ref Token);
                }
            }
            else
            {
                Parser.Error("Expected function name");
                Parser.GetNextToken(ref Token);
            }
        }

        /// <summary>
        /// This is null when the line did not start with a keyword.
        /// </summary>
        public CExpressionNode Node
        {
            get
            {
                return m_FunctionNode;
            }
        }
    }
}

namespace ExpressionsParser
{
    /// <summary>
    /// Parses the "? true : false" tail of a conditional. The caller has already parsed the test.
    /// </summary>
    internal class CSimpexIf : CParseObject
    {
        CSimpexExpression m_TestExpresion = null;
        CSimpexExpression m_ExpressionForTrue = null;
        CSimpexExpression m_ExpressionForFalse = null;
        CExpressionNode m_IfNode = null;

        public CSimpexIf(CSimpexExpression TestExpresion)
        {
            m_TestExpresion = TestExpresion;
        }

        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            if (Token.TokenType == (int)CSimpexToken.ETokenType.QuestionMark)
            {
                Parser.GetNextToken(ref Token);
                // Each branch gets its own temporary container, and the if node refers to both by
                // name.
                CExpressionContainer ExpTrue = new CExpressionContainer(Executor.GetTempExpressionName());
                Executor.AddExpresion(ExpTrue);
                m_ExpressionForTrue = new CSimpexExpression();
                m_ExpressionForTrue.Parse(Executor, Parser, ref Token);
                ExpTrue.SetRoot(m_ExpressionForTrue.Node);
                if (Token.TokenType == (int)CSimpexToken.ETokenType.Colon)
                {
                    Parser.GetNextToken(ref Token);
                    CExpressionContainer ExpFalse = new CExpressionContainer(Executor.GetTempExpressionName());
                    Executor.AddExpresion(ExpFalse);
                    m_ExpressionForFalse = new CSimpexExpression();
                    m_ExpressionForFalse.Parse(Executor, Parser, ref Token);
                    ExpFalse.SetRoot(m_ExpressionForFalse.Node);

                    // The node is built only when both branches exist; otherwise Node stays null.
                    // The test becomes the left child.
                    m_IfNode = new COperationIfNode(ExpTrue.Name, ExpFalse.Name);
                    m_IfNode.AddLeft(m_TestExpresion.Node);
                }
                else
                {
                    Parser.Error("Expected ':'");
                    Parser.GetNextToken(ref Token);
                }
            }
            else
            {
                Parser.Error("Expected '?'");
                Parser.GetNextToken(ref Token);
            }
        }

        public CExpressionNode Node
        {
            get { return m_IfNode; }
        }
    }
}

namespace ExpressionsParser
{
    /// <summary>
    /// A term is factors joined by '*' or '/', built left-associative.
    /// </summary>
    internal class CSimpexTerm : CParseObject
    {
        private CSimpexFactor m_Factor = null;
        private CExpressionNode m_ValueNode = null;

        public CSimpexTerm()
        {
        }

        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            m_Factor = new CSimpexFactor();
            m_Factor.Parse(Executor, Parser, ref Token);
            m_ValueNode = m_Factor.Node;
            // For example, "a / b * c" yields Multiply(Divide(a, b), c), so a is divided by b
            // first.
            while (Token.TokenType == (int)CSimpexToken.ETokenType.Multiplay || Token.TokenType == (int)CSimpexToken.ETokenType.Divide)
            {
                CExpressionNode Node = null;
                if (Token.TokenType == (int)CSimpexToken.ETokenType.Multiplay)
                {
                    Node = new COperationNode(COperationNode.EOPERATION.Multiplay);
                    Parser.GetNextToken(ref Token);
                }
                else if (Token.TokenType == (int)CSimpexToken.ETokenType.Divide)
                {
                    Node = new COperationNode(COperationNode.EOPERATION.Divide);
                    Parser.GetNextToken(ref Token);
                }
                if (Node != null)
                {
                    CSimpexFactor Factor = new CSimpexFactor();
                    Factor.Parse(Executor, Parser, ref Token);
                    // The result so far becomes the left child, and that is what makes the
                    // operators left-associative.
                    Node.AddLeft(m_ValueNode);
                    Node.AddRight(Factor.Node);
                    m_ValueNode = Node;
                }
            }
        }

        public CExpressionNode Node
        {
            get
            { return m_ValueNode; }
        }
    }
}

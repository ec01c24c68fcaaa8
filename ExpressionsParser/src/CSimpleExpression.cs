using System.Windows.Forms;

namespace ExpressionsParser
{
    /// <summary>
    /// An additive expression: an optional leading sign, then terms joined by '+' or '-', built
    /// left-associative.
    /// </summary>
    internal class CSimpleExpression : CParseObject
    {
        private CExpressionNode m_ValueNode = null;

        public CSimpleExpression()
        {
        }

        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            CExpressionNode AdditiveNode = null;
            // A leading sign becomes a unary node whose left child is the whole first term. For
            // example, "-a*b" yields SignMinus(Multiply(a, b)).
            if (Token.TokenType == (int)CSimpexToken.ETokenType.Plus)
            {
                AdditiveNode = new COperationNode(COperationNode.EOPERATION.SignPlus);
                Parser.GetNextToken(ref Token);
            }
            else if (Token.TokenType == (int)CSimpexToken.ETokenType.Minus)
            {
                AdditiveNode = new COperationNode(COperationNode.EOPERATION.SignMinus);
                Parser.GetNextToken(ref Token);
            }
            if (AdditiveNode != null)
            {
                m_ValueNode = AdditiveNode;
            }
            CSimpexTerm Term = new CSimpexTerm();
            Term.Parse(Executor, Parser, ref Token);
            CExpressionNode TermNode = Term.Node;
            if (m_ValueNode != null)
            {
                m_ValueNode.AddLeft(TermNode);
            }
            else
            {
                m_ValueNode = TermNode;
            }
            // Each new operator takes the tree so far as its left operand. For example, "a - b +
            // c" yields Plus(Minus(a, b), c).
            while (Token.TokenType == (int)CSimpexToken.ETokenType.Plus || Token.TokenType == (int)CSimpexToken.ETokenType.Minus)
            {
                CExpressionNode ValueNode = null;
                if (Token.TokenType == (int)CSimpexToken.ETokenType.Plus)
                {
                    ValueNode = new COperationNode(COperationNode.EOPERATION.Plus);
                    Parser.GetNextToken(ref Token);
                }
                else if (Token.TokenType == (int)CSimpexToken.ETokenType.Minus)
                {
                    ValueNode = new COperationNode(COperationNode.EOPERATION.Minus);
                    Parser.GetNextToken(ref Token);
                }
                else
                {
                    Parser.Error("Expected + or -");
                    Parser.GetNextToken(ref Token);
                }
                if (ValueNode != null)
                {
                    CSimpexTerm ValTerm = new CSimpexTerm();
                    ValTerm.Parse(Executor, Parser, ref Token);
                    ValueNode.AddLeft(m_ValueNode);
                    ValueNode.AddRight(ValTerm.Node);
                    m_ValueNode = ValueNode;
                }
            }
        }

        /// <summary>
        /// This is null only when there was no sign and the first term produced no node.
        /// </summary>
        public CExpressionNode GetNode
        {
            get
            {
                return m_ValueNode;
            }
        }
    }
}

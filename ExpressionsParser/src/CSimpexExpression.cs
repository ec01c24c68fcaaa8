/*
 * Parses one comparison-level expression: a first simple expression, then optionally one of the
 * six comparison operators and a second simple expression, then optionally a '?' conditional that
 * takes over the result. The resulting tree is exposed through Node, which callers such as the
 * parenthesis branch of CSimpexFactor read after Parse returns. Token is passed by reference
 * through every nested Parse, so each step leaves it on the first token it did not consume and the
 * next step starts there.
 */
using SimpleParser;

namespace ExpressionsParser
{
    internal class CSimpexExpression : CParseObject
    {
        private CSimpleExpression m_vSimpleExpression1 = null;
        private CSimpexToken.ETokenType m_eOperation = CSimpexToken.ETokenType.Empty;
        private CSimpleExpression m_vSimpleExpression2 = null;
        private CSimpexIf m_vSimpexIf = null;

        /// <summary>
        /// Result of the last Parse: the comparison node, the bare left operand, the conditional's
        /// node, or null after a syntax error.
        /// </summary>
        private CExpressionNode m_ExpressionNode = null;

        public CExpressionNode Node
        {
            get
            {
                return m_ExpressionNode;
            }
        }

        public CSimpexExpression()
        {
        }

        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            CExpressionNode Op = null;
            CExpressionNode Left= null;

            // Parsing the left operand first leaves Token on whatever follows it, which the switch
            // below inspects to decide whether a comparison is present.
            m_vSimpleExpression1 = new CSimpleExpression();
            m_vSimpleExpression1.Parse(Executor, Parser, ref Token);

            Left = m_vSimpleExpression1.GetNode;
            m_ExpressionNode = Left;

            m_eOperation = CSimpexToken.ETokenType.Empty;
            // Each comparison case records the operator, builds its operation node and consumes
            // the operator token so the right operand starts on the next token; for input '2 ==
            // 3', once the left side stops at '==', Token moves on to '3' here.
            switch (Token.TokenType)
            {
                case (int)CSimpexToken.ETokenType.IsEqual:
                    m_eOperation = CSimpexToken.ETokenType.IsEqual;
                    Op = new COperationNode(COperationNode.EOPERATION.IsEqual);
                    Parser.GetNextToken(ref Token);
                    break;
                case (int)CSimpexToken.ETokenType.IsNotEqual:
                    m_eOperation = CSimpexToken.ETokenType.IsNotEqual;
                    Op = new COperationNode(COperationNode.EOPERATION.IsNotEqual);
                    Parser.GetNextToken(ref Token);
                    break;
                case (int)CSimpexToken.ETokenType.IsLessAs:
                    m_eOperation = CSimpexToken.ETokenType.IsLessAs;
                    Op = new COperationNode(COperationNode.EOPERATION.IsLess);
                    Parser.GetNextToken(ref Token);
                    break;
                case (int)CSimpexToken.ETokenType.IsBiggerAs:
                    m_eOperation = CSimpexToken.ETokenType.IsBiggerAs;
                    Op = new COperationNode(COperationNode.EOPERATION.IsBigger);
                    Parser.GetNextToken(ref Token);
                    break;
                case (int)CSimpexToken.ETokenType.IsBiggerOrEqualAs:
                    m_eOperation = CSimpexToken.ETokenType.IsBiggerOrEqualAs;
                    Op = new COperationNode(COperationNode.EOPERATION.IsBiggerOrEqual);
                    Parser.GetNextToken(ref Token);
                    break;
                case (int)CSimpexToken.ETokenType.IsLessOrEqualAs:
                    m_eOperation = CSimpexToken.ETokenType.IsLessOrEqualAs;
                    Op = new COperationNode(COperationNode.EOPERATION.IsLessOrEqual);
                    Parser.GetNextToken(ref Token);
                    break;
                // These tokens can legally follow an expression (end of line or input, ')', ',',
                // ':' or the '?' of a conditional), so nothing is consumed here.
                case (int)CSimpexToken.ETokenType.QuestionMark:
                case (int)CSimpexToken.ETokenType.EndOfLine:
                case (int)CSimpexToken.ETokenType.EndOfFile:
                case (int)CSimpexToken.ETokenType.CloseBracket:
                case (int)CSimpexToken.ETokenType.Comma:
                case (int)CSimpexToken.ETokenType.Colon:
                    // Do Nothing just exit
                    break;
                // Any other token is a syntax error: the rest of the current line is dropped, one
                // more token is read so parsing can resume, and Left is cleared so Node ends up
                // null.
                default:
                    // An unrecognised character comes back as a Symbol-class token with type
                    // Empty. Its first character is shown in hex, for example '#' is shown as
                    // 0x23.
                    if ((Token.TokenClass == CToken.ETokenClass.Symbol) && (Token.TokenType == (int)CSimpexToken.ETokenType.Empty))
                    {
                        int i = Token.Value[0];
                        Parser.ErrorAndSkipLine("Unknown symbol found " + Token.Value + " - 0x" + i.ToString("X"));
                    }
                    else
                    {
                        Parser.ErrorAndSkipLine("Expected ==, <, >, <=, >=, !=, ?");
                    }
                    Parser.GetNextToken(ref Token);
                    Left = null;
                    break;
            }

            // True only in the six comparison cases; the left operand goes under the operator and
            // a second simple expression is parsed as its right operand. Only one comparison is
            // taken per call, so a further comparison token after the right operand is left for
            // the caller.
            if ((Op != null) && (m_eOperation != CSimpexToken.ETokenType.Empty))
            {
                Op.AddLeft(Left);
                m_vSimpleExpression2 = new CSimpleExpression();
                m_vSimpleExpression2.Parse(Executor, Parser, ref Token);

                Op.AddRight(m_vSimpleExpression2.GetNode);
                m_ExpressionNode = Op;
            }
            else
            {
                m_ExpressionNode = Left;
            }

            // The conditional is built with this object, whose Node at this point already holds
            // the comparison or the left operand, and the conditional's node then replaces that
            // result.
            if (Token.TokenType == (int)CSimpexToken.ETokenType.QuestionMark)
            {
                m_vSimpexIf = new CSimpexIf(this);

                m_vSimpexIf.Parse(Executor, Parser, ref Token);
                m_ExpressionNode = m_vSimpexIf.Node;
            }
 
        } // End Sub Parse
    }
}

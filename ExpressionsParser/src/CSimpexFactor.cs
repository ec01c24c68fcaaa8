/*
 * Parses a single factor, choosing the branch by the current token's class: a number becomes a
 * value node, a keyword is handed to CSimpexKeyword, an identifier becomes a variable node, '('
 * starts a nested CSimpexExpression and '!' wraps a recursively parsed factor. Every branch leaves
 * Token on the first token after the factor, and the error branches in this method report the
 * problem, skip one token and leave Node null so parsing can carry on.
 */
namespace ExpressionsParser
{
    internal class CSimpexFactor : CParseObject
    {
        /// <summary>
        /// Records which branch of Parse matched; it stays None when no valid factor start was
        /// found.
        /// </summary>
        private EFACTOR_TYPE m_enType = EFACTOR_TYPE.None;
        private double m_fValue = 0.0;
        private CExpressionNode m_ValueNode = null;
        private CSimpexKeyword m_Keyword = null;
        private string m_sVariable = "";
        private CSimpexExpression m_Expression = null;
        private CSimpexFactor m_Factor = null;

        public CExpressionNode Node
        {
            get
            {
                return m_ValueNode;
            }
        }

        public enum EFACTOR_TYPE
        {
            None = 0,
            Number = 1,
            Function = 2,
            Variable = 3,
            Expression = 4,
            NotFactor = 5,
        }

        public CSimpexFactor() : base()
        {
        }

        public override void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token)
        {
            CExpressionContainer Expression;
            COperationNode Operation;

            if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Number)
            {
                m_enType = EFACTOR_TYPE.Number;
                m_fValue = Token.GetDouble();
                m_ValueNode = new CValueNode(m_fValue);
                Parser.GetNextToken(ref Token);
            }
            else if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Keyword)
            {
                m_Keyword = new CSimpexKeyword();
                m_Keyword.Parse(Executor, Parser, ref Token);
                m_ValueNode = m_Keyword.Node;
                m_enType = EFACTOR_TYPE.Function;
            }
            else if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Ident)
            {
                m_enType = EFACTOR_TYPE.Variable;
                m_sVariable = Token.Value;
                // A variable must already be known to the executor; an unknown name is reported
                // but its token is still consumed, so parsing continues with Node null.
                if (Executor.GetVariable(m_sVariable) != null)
                {
                    m_ValueNode = new CVariableNode(m_sVariable);
                }
                else
                {
                    Parser.Error(("Variable " + m_sVariable) + " is not defined before");
                }
                Parser.GetNextToken(ref Token);
            }
            else if (Token.TokenClass == SimpleParser.CToken.ETokenClass.Combination)
            {
                if (Token.TokenType == ((int)CSimpexToken.ETokenType.OpenBracket))
                {
                    m_enType = EFACTOR_TYPE.Expression;

                    // The container is created and registered before the inner expression is
                    // parsed, so for '((x))' the outer parenthesis registers its container before
                    // the inner one does.
                    Expression = new CExpressionContainer(Executor.GetTempExpressionName());
                    Executor.AddExpresion(Expression);
                    m_Expression = new CSimpexExpression();
                    Parser.GetNextToken(ref Token);
                    m_Expression.Parse(Executor, Parser, ref Token);
                    // When the inner expression produced no node, no ')' is checked here and Node
                    // stays null.
                    if (m_Expression.Node != null)
                    {
                        Expression.SetRoot(m_Expression.Node);
                        if (Token.TokenType == ((int)CSimpexToken.ETokenType.CloseBracket))
                        {
                            // The factor's node refers to the registered container by its name
                            // rather than holding the inner tree directly.
                            m_ValueNode = new CExpessionNode(Expression.Name);
                            Parser.GetNextToken(ref Token);
                        }
                        else
                        {
                            // On a missing ')' the container keeps its root but Node stays null,
                            // and one token is skipped.
                            Parser.Error("Expected - ')'");
                            Parser.GetNextToken(ref Token);
                        }
                    }
                }
                else if (Token.TokenType == ((int)CSimpexToken.ETokenType.NotOperator))
                {
                    Operation = null;

                    Operation = new COperationNode(COperationNode.EOPERATION.NotOperator);
                    m_enType = EFACTOR_TYPE.NotFactor;
                    m_Factor = new CSimpexFactor();
                    Parser.GetNextToken(ref Token);
                    // The operand is a single factor, so in '!a == b' the '!' applies only to 'a'
                    // and the comparison is left to the callers; repeated '!' recurse once per
                    // operator.
                    m_Factor.Parse(Executor, Parser, ref Token);
                    Operation.AddLeft(m_Factor.Node);
                    m_ValueNode = Operation;
                }
                else
                {
                    Parser.Error("Expected - '(' or '!'");
                    Parser.GetNextToken(ref Token);
                }
            }
            else
            {
                Parser.Error("Expected - number, function name or variable name or '(' or '!'");
                Parser.GetNextToken(ref Token);
            }
        } // End Sub Parse
    }
}

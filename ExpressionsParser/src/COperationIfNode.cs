/*
 * Implements the conditional operator cond?a:b as a node whose Left subtree is the condition and
 * whose two branches are named expressions held by the executor. Calculate evaluates only the
 * chosen branch, with any non-zero condition counting as true, and returns 0.0 when the condition
 * is missing or the chosen name is not registered.
 */
namespace ExpressionsParser
{
    public class COperationIfNode : CExpressionNode
    {
        #region --- Internal properties ---
        /// <summary>
        /// Branches are stored by name and looked up on each call, so the branch expressions may be
        /// added to the executor after this node is built.
        /// </summary>
        string m_sTrueExression="";
        string m_sFalseExression="";
        #endregion

        public COperationIfNode(string sTrueExression, string sFalseExression)
        {
            m_sTrueExression = sTrueExression;
            m_sFalseExression = sFalseExression;
        }

        public override double Calculate(CExecutor Executor )
        {
            double dResult = 0.0;
            if( null != Left )
            { 
                double dLeftValue = Left.Calculate(Executor);
                // Example: a condition value of 2 selects the true branch, and 0 selects the false
                // branch.
                if( 0!= dLeftValue)
                {
                    CExpressionContainer TrueExressions = Executor.GetExpression( m_sTrueExression );
                    if( null != TrueExressions )
                    {
                        dResult = TrueExressions.Calculate(Executor);
                    }
                }
                else
                {
                    CExpressionContainer FalseExpression= Executor.GetExpression(m_sFalseExression);
                    if (null != FalseExpression)
                    {
                        dResult = FalseExpression.Calculate(Executor);
                    }
                
                }

            }

            return dResult;
        }

        /// <summary>
        /// Prints as cond?a:b; the colon is written only when the true branch is found, so a
        /// missing true branch yields cond?b.
        /// </summary>
        public override string ToString(CExecutor Executor)
        {
            string sExpression = "";

            if (null != Left)
            {
                sExpression= Left.ToString( Executor ); 
            }

            sExpression += "?";


            CExpressionContainer TrueExpression = Executor.GetExpression(m_sTrueExression);
            if (null != TrueExpression)
            {
                sExpression += TrueExpression.ToString(Executor) + ":";
            }            
            CExpressionContainer FalseExpression = Executor.GetExpression(m_sFalseExression);
            if (null != FalseExpression)
            {
                sExpression += FalseExpression.ToString(Executor);
            }                 
              
            return sExpression;
        }

    }
}

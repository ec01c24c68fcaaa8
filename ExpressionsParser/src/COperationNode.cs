/*
 * Implements the arithmetic, sign, logical-not and comparison operators as a binary tree node.
 * Calculate evaluates both children first, treating a missing child as 0, and then applies the
 * operation; comparisons and not return 1 or 0. ToString rebuilds infix text from the children,
 * and the unary operations use only the Left child.
 */
using System;


namespace ExpressionsParser
{
    public class COperationNode : CExpressionNode
    {
        /// <summary>
        /// Members after SignPlus take the next values, so SignMinus is 3, Minus is 4 and
        /// IsBiggerOrEqual is 13; None is the default, calculates as 0 and prints as an empty
        /// string.
        /// </summary>
        public enum EOPERATION
        {
            None = 0,
            Plus = 1,
            SignPlus = 2,
            SignMinus,
            Minus,
            Multiplay,
            Divide,
            NotOperator,
            IsEqual,
            IsNotEqual,
            IsLess,
            IsBigger,
            IsLessOrEqual,
            IsBiggerOrEqual


        }
        private EOPERATION m_Operation= EOPERATION .None;
        // IsEqual and IsNotEqual share this tolerance, so they always give opposite results.
        private const double EQUALITY_TOLERANCE = 0.0000001;
        public COperationNode(EOPERATION eOperation): base()
        {
            m_Operation=eOperation;
        }
        /// <summary>
        /// Both subtrees are calculated before the switch, for every operation. Example: Minus with
        /// 7 on the left and 2 on the right gives 5.
        /// </summary>
        public override double Calculate(CExecutor Executor)
        {
            double dLeftResult = 0;
            double dRightResult = 0;
            double dResult = 0.0;
            if( null != Left )
            { 
                dLeftResult = Left.Calculate(Executor);
            }
            if( null != Right )
            {
                dRightResult = Right.Calculate(Executor);
            }

            switch(m_Operation)
            {
                case EOPERATION .Divide:
                    // A zero divisor writes a message and leaves the result at 0, so 6/0 gives 0
                    // while 6/3 gives 2.
                    if (0 != dRightResult)
                    {
                        dResult = dLeftResult / dRightResult;
                    }
                    else
                    {
                        Executor.WriteText("Divide by null is not allowed\r\n");
                    }

                    break;
                case EOPERATION .IsBigger:
                    // The ordering comparisons are exact and use no tolerance; 1 means true and 0
                    // false.
                    dResult = dLeftResult > dRightResult ? 1 : 0;
                    break;
                case EOPERATION .IsBiggerOrEqual:
                    dResult = dLeftResult >= dRightResult ? 1 : 0;
                    break;
                case EOPERATION .IsEqual:
                    // Equality uses a tolerance of 1e-7, so 0.1+0.2==0.3 gives 1.
                    dResult = Math.Abs(dLeftResult -dRightResult)<EQUALITY_TOLERANCE ? 1 : 0;
                    break;
                case EOPERATION .IsLess:
                    dResult = dLeftResult < dRightResult ? 1 : 0;
                    break;
                case EOPERATION .IsLessOrEqual:
                    dResult = dLeftResult <= dRightResult ? 1 : 0;
                    break;
                case EOPERATION .IsNotEqual:
                    dResult = Math.Abs(dLeftResult -dRightResult)<EQUALITY_TOLERANCE ? 0 : 1;
                    break;

                case EOPERATION .Minus:
                    dResult = dLeftResult - dRightResult;
                    break;
                case EOPERATION .Multiplay:
                    dResult = dLeftResult * dRightResult;
                    break;
                case EOPERATION .NotOperator:
                    // Any non-zero left value counts as true, so !5 gives 0 and !0 gives 1.
                    dResult = (dLeftResult != 0 ?0 : 1);
                    break;
                case EOPERATION .Plus:
                    dResult = dLeftResult + dRightResult;
                    break;
                case EOPERATION .SignMinus:
                    // Sign operations read only the Left child; a Right child, if present, has
                    // been calculated but is ignored.
                    dResult = -dLeftResult ;
                    break;
                case EOPERATION .SignPlus:
                    dResult = dLeftResult ;
                    break;

            }


            return dResult;

        }

        /// <summary>
        /// Operands of exact type CExpessionNode, which refer to other named expressions, are
        /// wrapped in parentheses so their text stays grouped. Other children, including nested
        /// operations, are printed as they are.
        /// </summary>
        public override string ToString(CExecutor Executor )
        {
            string sResult = "";
            string sLeft = "";
            string sRight = "";
            string sOp = ""; 

            if( null != Left )
            {
                if( true == (Left.GetType() == typeof(CExpessionNode)) )
                {
                    sLeft = "("+Left.ToString( Executor ) +")";
                }
                else
                {
                    sLeft = Left.ToString( Executor );
                }
            }

            if( null != Right )
            {
                if (true == (Right.GetType() == typeof(CExpessionNode)))
                {
                    sRight = "(" + Right.ToString( Executor) + ")";
                }
                else
                {
                    sRight = Right.ToString( Executor);
                }
            }

            switch(m_Operation)
            {
                case EOPERATION.Divide:
                    sOp = "/" ;
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.IsBigger:
                    sOp = ">" ;
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.IsBiggerOrEqual:
                    sOp = ">=";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.IsEqual:
                    sOp = "==";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.IsLess:
                    sOp = "<";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.IsLessOrEqual:
                    sOp = "<=";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.IsNotEqual:
                    sOp = "!=";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.Minus:
                    sOp = "-";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.Multiplay:
                    sOp = "*";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.NotOperator:
                    sOp = "!";
                    // The unary forms put the sign before the operand, as in !x, -x and +x.
                    sResult = sOp + sLeft;
                    break;
                case EOPERATION.Plus:
                    sOp = "+";
                    sResult = sLeft + sOp + sRight;
                    break;
                case EOPERATION.SignMinus:
                    sOp = "-";
                    sResult = sOp+sLeft;
                    break;
                case EOPERATION.SignPlus:
                    sOp = "+";
                    sResult = sOp+sLeft;
                    break;

            } 


            return sResult;

        }

    }
}

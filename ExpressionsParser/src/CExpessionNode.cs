/*
 * Refers to another expression by name and resolves it through the executor on each call, so the
 * target may be added after this node is built. A missing target calculates as 0.0 and prints as a
 * "not found" message instead of failing.
 */
namespace ExpressionsParser
{
    public class CExpessionNode : CNamedNode
    {
        public CExpessionNode(string sName) : base(sName)
        {


        }

        public override double Calculate(CExecutor Executor )
        {

            CExpressionContainer Container = Executor.GetExpression( Name );
            if (null != Container )
            {
                return Container.Calculate(Executor);
            }
            else
            {
                return 0.0;
            }
        }
        public override string ToString(CExecutor Executor)
        {
            CExpressionContainer Container = Executor.GetExpression(Name);
            string sExpressionString = "";
            if (null != Container)
            {
                sExpressionString=Container.ToString(Executor);
            }
            else
            {
                sExpressionString = "Exression "+Name+" not found";
            }

          
            return sExpressionString;
        }
    }
}

namespace ExpressionsParser
{
    /// <summary>
    /// Base for nodes that refer to something by name.
    /// </summary>
    public abstract class CNamedNode : CExpressionNode
    {
        private string m_sName = "";

        public CNamedNode(string sName)
        {
            m_sName = sName;
        }

        public string Name
        {
            get { return m_sName; }
        }
    }

    public class CVariableNode : CNamedNode
    {
        public CVariableNode(string sName)
            : base(sName)
        {
        }
        
        /// <summary>
        /// Looks up the container with this name and calculates it on every call. It does not read
        /// a stored value.
        /// </summary>
        public override double Calculate(CExecutor Executor)
        {
            CExpressionContainer Expression = Executor.GetExpression(Name);
            return Expression.Calculate(Executor);
        }
        
        public override string ToString(CExecutor Executor)
        {
            return Name;
        }
    }
}

namespace ExpressionsParser
{
    /// <summary>
    /// A constant leaf. It ignores the executor and always returns the stored value.
    /// </summary>
    public class CValueNode : CExpressionNode
    {
        private double m_Value = 0;

        public CValueNode(double Value)
        {
            m_Value = Value;
        }

        public override double Calculate(CExecutor Executor)
        {
            return m_Value;
        }

        public override string ToString(CExecutor Executor)
        {
            return m_Value.ToString();
        }
    }
}

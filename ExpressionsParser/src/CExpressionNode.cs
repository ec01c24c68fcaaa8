namespace ExpressionsParser
{
    /// <summary>
    /// A binary tree node. Unary operations use only the left child, and every attached child links
    /// back to its owner.
    /// </summary>
    public abstract class CExpressionNode
    {
        private CExpressionNode m_Left = null;
        private CExpressionNode m_Right = null;
        private CExpressionNode m_Owner = null;

        public CExpressionNode()
        {
        }

        /// <summary>
        /// Attaching a child sets its owner. Null just empties the slot and leaves the old child's
        /// owner link unchanged.
        /// </summary>
        public void AddRight(CExpressionNode Node)
        {
            m_Right = Node;
            if (Node != null)
            {
                Node.m_Owner = this;
            }
        }

        public void AddLeft(CExpressionNode Node)
        {
            m_Left = Node;
            if (Node != null)
            {
                Node.m_Owner = this;
            }
        }

        public abstract double Calculate(CExecutor Executor);

        /// <summary>
        /// Clears the owner link so this node acts as a tree root.
        /// </summary>
        public virtual void SetAsRootNode()
        {
            m_Owner = null;
        }

        public virtual string ToString(CExecutor Executor)
        {
            return "Base Node";
        }

        public CExpressionNode Left
        {
            get { return m_Left; }
        }

        public CExpressionNode Right
        {
            get { return m_Right; }
        }

        public CExpressionNode Owner
        {
            get { return m_Owner; }
        }
    }
}

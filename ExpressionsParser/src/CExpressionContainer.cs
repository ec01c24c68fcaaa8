/*
 * Owns one named expression tree, builds it step by step as operations and operands are fed in,
 * and calculates it once. AddOperation pushes a new operation above the current root, and AddValue
 * and AddVariable fill the root's free left slot or else its right slot. Calculate stores the
 * first result and returns it on later calls, and ToString prints the tree from the root.
 */
namespace ExpressionsParser
{
    public class CExpressionContainer
    {
        private string m_sName="";
        private CExpressionNode m_Root=null;
        /// <summary>
        /// Set after the first successful calculation; from then on Calculate returns m_Value
        /// without walking the tree.
        /// </summary>
        private bool IsAlreadyCalculated = false;
        private double m_Value = 0.0;

        #region --- Properties ---
        public CExpressionNode Root
        {
            get
            {
                return m_Root;
            }
         }
        public string Name { get { return m_sName; } }

        #endregion

        public CExpressionContainer(string sName)
        {
            m_sName = sName ;
        }

        /// <summary>
        /// Replaces the whole tree; SetAsRootNode is called only for a non-null root.
        /// </summary>
        public void SetRoot( CExpressionNode Root )
        {
            m_Root = Root;
            
            if( null != m_Root)
            {
                m_Root.SetAsRootNode();
            }
        }


        //Добавление новой операции в начало
        public CExpressionNode AddOperation( COperationNode.EOPERATION eOperation)
        {
            // The old root, possibly null, becomes the left operand of the new node. Example:
            // AddValue(2), AddOperation(Plus), AddValue(3) gives Plus with 2 on the left and 3 on
            // the right.
            CExpressionNode New = new COperationNode(eOperation);

            New.AddLeft(m_Root);
            m_Root = New;

            //Возвращает вершину стека.
            return New;
        }

        //Добавление константы в конец  
        public void AddValue(double Value)
        {

            // Only the current root is inspected, never deeper nodes, so operands attach to the
            // most recently added operation.
            if( null == m_Root )
            {
                m_Root = new CValueNode( Value );
            }
            else 
            {
                if( null == m_Root.Left )
                {
                    m_Root.AddLeft( new CValueNode(Value ));
                }
                else
                {
                   m_Root.AddRight( new CValueNode(Value)); 
                }
            }
            
        }

        //Добавление переменной в конец выражения
        public void AddVariable(string  sName)
        {
            if (null == m_Root)
            {
                m_Root = new CVariableNode(sName);
            }
            else
            {
                if (null == m_Root.Left)
                {
                    m_Root.AddLeft(new CVariableNode(sName));
                }
                else
                {
                    m_Root.AddRight(new CVariableNode(sName));
                }
            }

        }

        #region --- Execution -------




        /// <summary>
        /// With no root, "Wrong expression" is written on every call and 0.0 is returned, since
        /// nothing is cached in that case.
        /// </summary>
        public double Calculate(CExecutor Executor )
        {
            if( false == IsAlreadyCalculated )
            {
                if( null != m_Root )
                {
                    m_Value = m_Root.Calculate(Executor);
                    IsAlreadyCalculated = true;
                }
                else
                {
                    Executor.WriteText("Wrong expression");
                }


            }

            return m_Value;
        }

        /// <summary>
        /// An empty tree prints as an empty string.
        /// </summary>
        public string ToString(CExecutor Executor)
        {
            string sExpression = ""; 

            if( null != m_Root )
            {
                sExpression=  m_Root.ToString( Executor );
            }

            return sExpression;
        }

        #endregion
    }


}

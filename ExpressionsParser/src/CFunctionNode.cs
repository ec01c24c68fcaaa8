/*
 * Implements the built-in functions pi, sqrt and pow as tree nodes whose parameters hang in a
 * chain of Left links: the first parameter is the node's Left, the second is that parameter's
 * Left, and so on. AddParameter appends to the end of that chain, Calculate reads the parameters
 * it needs from it, and ToString walks it to print name(a,b). A static table gives each function's
 * name, token id and parameter count. The Functions property and GetParametrsCount build lookups
 * from it on first use and keep them in static fields.
 */
using System;

using System.Collections.Generic;
using System.Linq;

namespace ExpressionsParser
{
    public class CFunctionNode : CNamedNode
    {
        public CFunctionNode( string sName,int Id): base(sName)
        {
            m_nFunctionId = Id;
        }

        #region --- Properties ---
        /// <summary>
        /// The array is built once, on the first call, detected by the default segment having a
        /// null Array; both spellings of pi appear in it with the same id.
        /// </summary>
        public static ArraySegment<KeyValuePair<String,int>> Functions
        {
            get
            {
                List< KeyValuePair<String, int>> oList;
                if(null == m_FunctionsArray.Array)
                {
                    oList = new List<KeyValuePair<string, int>>();
                    foreach(CFunctionDescription oDescription in FUNCTIONS)
                    {
                        oList.Add(new KeyValuePair<string, int>(oDescription.Name, (int)oDescription.Id));
                    }

                    m_FunctionsArray = new ArraySegment<KeyValuePair<string, int>>(oList.ToArray());

                }

                return m_FunctionsArray;

            }
        }
        #endregion

        /// <summary>
        /// A missing parameter leaves the result at 0.0.
        /// </summary>
        public override double Calculate(CExecutor Executor)
        {
            double dResult = 0.0;
            CExpressionNode Node;
            double dParameter;
            switch (m_nFunctionId)
            {
                // An Id of no function falls through the switch, and the result is 0.
                case (int)CSimpexToken.ETokenType.FunctionPi: //PI
                    dResult=Math.PI;
                    break;
                case (int)CSimpexToken.ETokenType.FunctionSqrt://sqrt(NUMBER)
                    Node = Left;
                    if (null != Node)
                    {
                        dParameter = Node.Calculate(Executor);
                        // A negative argument writes a message and the result stays 0, so sqrt(-4)
                        // gives 0 while sqrt(9) gives 3.
                        if (dParameter >= 0)
                        {
                            dResult= Math.Sqrt(dParameter);

                        }
                        else
                        {
                            Executor.WriteText("Wrong value " + dParameter.ToString() + " for sqrt function. Expected >= 0");
                        }
                    }
                    break;
                case (int)CSimpexToken.ETokenType.FunctionPow: //Pow(X,Y)
                    CExpressionNode NextNode;
                    double dParameter2;


                    Node = Left;
                    if (null != Node)
                    {
                        dParameter = Node.Calculate(Executor);
                        // The second parameter is the first parameter's Left, as placed by
                        // AddParameter; pow(2,3) therefore calculates Math.Pow(2,3) = 8.
                        NextNode = Node.Left;
                        if (null != NextNode)
                        {
                            dParameter2 = NextNode.Calculate(Executor);
                            dResult = Math.Pow(dParameter, dParameter2);

                        }
                    }
                    break;
            }

            return dResult;

        }

        /// <summary>
        /// A function with no parameters, such as pi, prints as its bare name; an unknown id gives
        /// a count of -1 and also prints no parentheses.
        /// </summary>
        public override string ToString(CExecutor Executor)
        {
            string sResult = this.Name;
            CExpressionNode Parameter;           
            int nCount = GetParametrsCount(m_nFunctionId);

            if (0 < nCount)
            {

                sResult += "(";

                Parameter = this;
                // Each parameter is followed by a comma only when another one follows it, so a
                // two-parameter call prints as pow(2,3).
                while (null != Parameter.Left)
                {
                    Parameter = Parameter.Left;
                    sResult += Parameter.ToString(Executor); 

                    //нужна ли запятая
                    if (null != Parameter.Left)
                    {
                        sResult += ",";
                    }

                }

                sResult += ")";

            }

            return sResult;
        }

        /// <summary>
        /// Walks the Left links from this node to the last one and attaches the new node there, so
        /// parameters keep the order in which they were added.
        /// </summary>
        public void AddParameter(CExpressionNode Node)
        {
            CExpressionNode Parameter;
            for (Parameter = this; null != Parameter.Left; Parameter = Parameter.Left)
            {
            }
            Parameter.AddLeft(Node);

        }

        #region --- Statics ---

        /// <summary>
        /// Name, token id and parameter count for each function; several names may share one id.
        /// </summary>
        private static CFunctionDescription[] FUNCTIONS = new CFunctionDescription[]{
            new CFunctionDescription( "PI", CSimpexToken.ETokenType.FunctionPi, 0),
            new CFunctionDescription( "pi" , CSimpexToken.ETokenType.FunctionPi, 0),
            new CFunctionDescription( "sqrt" , CSimpexToken.ETokenType.FunctionSqrt, 1),
            new CFunctionDescription( "pow" , CSimpexToken.ETokenType.FunctionPow, 2) };

        /// <summary>
        /// Returns -1 for an id that is not in the table. When names share an id, the count from
        /// the first entry is kept.
        /// </summary>
        public static int GetParametrsCount(int nFunctionId)
        {
            int nResult=-1;
            if(null == m_FunctionsMap)
            {
                m_FunctionsMap = new Dictionary<int, int>();
                foreach(CFunctionDescription oDescription in FUNCTIONS)
                {
                    if(false == m_FunctionsMap.ContainsKey((int)oDescription.Id))
                    {
                        m_FunctionsMap.Add((int)oDescription.Id, oDescription.ParametersCount);
                    }
                }
            }


            if(true == m_FunctionsMap.ContainsKey(nFunctionId))
            {
                nResult = m_FunctionsMap[nFunctionId];
            }

            return nResult;
        }
    

        #endregion
         
        #region --- Inrenal properts --------------------
        /// <summary>
        /// Token id chosen at construction and matched against ETokenType values in Calculate.
        /// </summary>
        private int m_nFunctionId=0;
        private static ArraySegment<KeyValuePair<String, int>> m_FunctionsArray;
        private static Dictionary<int, int> m_FunctionsMap = null; 
        #endregion

    }
}

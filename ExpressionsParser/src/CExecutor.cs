/*
 * Holds named variables and expression trees and runs them in the order they were registered,
 * writing each step's text and result through WriteText. AddVariable and AddExpresion fill two
 * dictionaries keyed by name and append the name to a shared step list. Execute walks that list,
 * calculating each expression and storing the result in a variable of the same name. Expression
 * nodes call back into the executor to look up other expressions by name, so a referenced
 * expression must be added before Execute runs or the reference counts as 0. CSimpexExecutor sends
 * the output to a text box, while the base class writes nothing.
 */
using System.Collections.Generic;

namespace ExpressionsParser
{
    public class CExecutor
    {
        public CExecutor()
        {

        }

        #region --- Internal operations ---
        /// <summary>
        /// The counter is incremented before the name is built, so the first call returns "$1" and
        /// the second "$2"; the numbering belongs to this executor instance.
        /// </summary>
        public string GetTempExpressionName()
        {
            m_InternalExpressionId++;
            return INTERNAL_EXRESSION_INDICATION + m_InternalExpressionId.ToString();
        }

        /// <summary>
        /// A name that is already taken returns false and changes nothing; otherwise the variable's
        /// name becomes the next step of Execute.
        /// </summary>
        public bool AddVariable(CSimpexVariable  Variable)
        {
            bool bIsOk = false;
            if( false == IsVariablePresent( Variable.Name ))
            {
                m_Variables.Add(Variable.Name, Variable);
                AddStep(Variable.Name);
                bIsOk = true;
            }

            return bIsOk;
        }

        public bool IsVariablePresent(string sName)
        {
            //проверяем наличие переменной в разрешенных
            return m_Variables.ContainsKey(sName);
        }    
        /// <summary>
        /// Returns null for an unknown name instead of throwing, which Execute relies on to tell
        /// variables from pure expressions.
        /// </summary>
        public CSimpexVariable GetVariable( string sName )
        {
            CSimpexVariable  VarResult=null;
            if( true == IsVariablePresent( sName) )
            {
                VarResult=m_Variables[sName];
            }
            return VarResult;
        }  

        /// <summary>
        /// The temporary-name counter is left as is, so names issued after Clear continue the
        /// numbering.
        /// </summary>
        public void Clear()
        {
            m_LastExpression = null;
            m_Sequence.Clear();
            m_Expession.Clear();
            m_Variables.Clear();
        }

        /// <summary>
        /// A duplicate name returns false and keeps the first expression. A step is queued only
        /// when no variable has this name, because AddVariable already queued that name and Execute
        /// handles the variable and its expression in one pass.
        /// </summary>
        public bool AddExpresion(CExpressionContainer Expression)
        {
            bool bResult = false;

            if( false == IsExpressionPresent(Expression.Name ))
            {
                m_Expession.Add(Expression.Name, Expression );
                m_LastExpression = Expression;
                bResult = true;

                if( false == IsVariablePresent( Expression.Name))
                {
                    AddStep( Expression.Name );
                }

            }


            return bResult;

        }


        /// <summary>
        /// The expression most recently accepted by AddExpresion; a rejected duplicate does not
        /// change it.
        /// </summary>
        public CExpressionContainer  LastExpression
        {
            get
            {
                return m_LastExpression;
            }


        }
        public bool IsExpressionPresent(string sName)
        {
            return m_Expession.ContainsKey(sName);
        }

        public CExpressionContainer GetExpression(string sName)
        {
            CExpressionContainer Expression = null;

            if (true == IsExpressionPresent(sName))
            {
                Expression = m_Expession[sName];
            }
            return Expression;
        }

        /// <summary>
        /// Output hook used by Execute and by nodes reporting errors; the base version discards the
        /// text.
        /// </summary>
        public virtual void WriteText(string sText)
        {
        }


        /// <summary>
        /// Example: variable x with expression 2+3 prints "//x = 2+3" and then "x = 5", and x.Value
        /// becomes 5. An unnamed expression $1 is labeled "Internal expresion $1 = ", and a
        /// variable with no expression prints only "x = ".
        /// </summary>
        public void Execute()
        {
            foreach (string sName in m_Sequence)
            {
                string sVarName = "" ;
                CSimpexVariable Variable = GetVariable( sName) ;
                //if variable then
                CExpressionContainer Expression = GetExpression( sName);
                if (null != Variable ) 
                {
                    sVarName = Variable.Name + " = ";
                }
                 
                if (null != Expression)
                {
                    if ( sVarName.Length ==0 )
                    {
                        sVarName = "Internal expresion "+ sName + " = ";
                    }

                    string sExpression= Expression.ToString( this );
                    WriteText( "//"+sVarName+sExpression);
                    // Containers keep their first result, so an expression already calculated
                    // through a reference earlier in the sequence is not recomputed here.
                    double dCalculation=  Expression.Calculate(this);
                    if (null != Variable)
                    {
                        Variable.Value = dCalculation;
                    }
                    sVarName += dCalculation.ToString();
                }

                WriteText(sVarName); 
            }
        }


        #endregion

        #region --- Internal definitions ---
        private const char INTERNAL_EXRESSION_INDICATION = '$';
        private Dictionary<string , CSimpexVariable > m_Variables = new Dictionary<string , CSimpexVariable >();
        private Dictionary<string, CExpressionContainer> m_Expession = new Dictionary<string, CExpressionContainer>();
        /// <summary>
        /// Names in the order they were queued; this order drives Execute.
        /// </summary>
        private List<string> m_Sequence = new List<string>();
        private CExpressionContainer m_LastExpression = null;
        private int m_InternalExpressionId = 0;
        /// <summary>
        /// Protected so subclasses can queue names; a name with neither a variable nor an
        /// expression makes Execute write an empty line.
        /// </summary>
        protected void AddStep( string sStep )
        {
            m_Sequence.Add(sStep);
        }
        #endregion

    }

    public class CSimpexExecutor : CExecutor
    {
        private System.Windows.Forms.TextBox  m_Output = null;

        public CSimpexExecutor(System.Windows.Forms.TextBox Output)
        {
            m_Output = Output;
        }
        /// <summary>
        /// Appends a CRLF after each text so every message ends its own line in the box.
        /// </summary>
        public override void WriteText(string sText)
        {
            m_Output.AppendText(sText);
            m_Output.AppendText("\r\n");
        }

    }
}

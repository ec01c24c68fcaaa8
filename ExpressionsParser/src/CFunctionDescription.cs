using System.Windows.Forms;

namespace ExpressionsParser
{
    /// <summary>
    /// Describes a built-in function: its name, its token type as identifier, and how many
    /// arguments it takes.
    /// </summary>
    public class CFunctionDescription
    {
        private string m_sName;
        private int m_nParametersCount;
        private CSimpexToken.ETokenType m_Id;

        /// <summary>
        /// The argument order is name, id, count, which differs from the field order.
        /// </summary>
        public CFunctionDescription(string sName, CSimpexToken.ETokenType Id, int ParameterCounts)
        {
            m_sName = sName;
            m_nParametersCount = ParameterCounts;
            m_Id = Id;
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public int ParametersCount
        {
            get
            {
                return m_nParametersCount;
            }
        }

        public CSimpexToken.ETokenType Id
        {
            get
            {
                return m_Id;
            }
        }
    }
}

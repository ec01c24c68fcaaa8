using System.Windows.Forms;

namespace ExpressionsParser
{
    /// <summary>
    /// A named numeric variable. Its value is 0 until something sets it.
    /// </summary>
    public class CSimpexVariable
    {
        private string m_sName = "";
        private double m_Value = 0;

        public CSimpexVariable(string sName)
        {
            m_sName = sName;
        }

        public string Name
        {
            get { return m_sName; }
        }

        public double Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }
}

using System.Windows.Forms;

namespace ExpressionsParser
{
    public abstract class CParseObject
    {
        /// <summary>
        /// Parses from the current token and leaves Token at the first token not consumed.
        /// </summary>
        public abstract void Parse(CExecutor Executor, CExpressionParser Parser, ref SimpleParser.CToken Token);

        public CParseObject()
        {
        }
    }
}

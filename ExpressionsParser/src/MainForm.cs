using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ExpressionsParser
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The path of the last opened or saved file. Empty means Save falls back to Save As.
        /// </summary>
        private string m_sFileName = "";

        public MainForm()
        {
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream OpenStream;
                if ((OpenStream = m_OpenFileDialog.OpenFile()) != null)
                {
                    // The panes are cleared only after a stream has opened, so a cancelled dialog
                    // keeps the current script.
                    m_Expressions.Text = "";
                    m_Output.Text = "";
                    m_sFileName = m_OpenFileDialog.FileName;
                    StreamReader sr = new StreamReader(OpenStream);
                    String Str;
                    while ((Str = sr.ReadLine()) != null)
                    {
                        // ReadLine strips line endings, so CRLF is appended back for the multiline
                        // TextBox. The last line also gets one.
                        m_Expressions.AppendText(Str+"\r\n");
                    }
                    sr.Close();
                }
            }
        }

        private void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Proposes the opened or saved file's name; this is empty if neither was done yet.
            m_SaveFileDialog.FileName = m_sFileName;
            Stream SaveStream;
            if (m_SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if ((SaveStream = m_SaveFileDialog.OpenFile()) != null)
                {
                    StreamWriter sw = new StreamWriter(SaveStream);
                    sw.Write(m_Expressions.Text);
                    sw.Close();
                    m_sFileName = m_SaveFileDialog.FileName;
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_sFileName == "")
            {
                saveasToolStripMenuItem_Click(sender, e);
                return;
            }
            // Overwrites the opened or saved file without asking.
            StreamWriter sw = new StreamWriter(m_sFileName);
            sw.Write(m_Expressions.Text);
            sw.Close();
        }

        private void m_ButtonClear_Click(object sender, EventArgs e)
        {
            m_Output.Text = "";
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void calculateExpressionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox AboutDialog = new AboutBox();
            AboutDialog.ShowDialog();
        }

        /// <summary>
        /// Parses the entire script first and evaluates only afterwards. Output is cleared first,
        /// so the pane shows only this run.
        /// </summary>
        private void Execute()
        {
            CSimpexList List = new CSimpexList();
            CExpressionParser Parser = new CExpressionParser(m_Expressions, m_Output);
            // Starts as an unread token; CSimpexList.Parse fetches the first real one.
            SimpleParser.CToken Token = new CSimpexToken();
            CExecutor Executor = new CSimpexExecutor(m_Output);
            m_Output.Text = "";
            List.Parse(Executor, Parser, ref Token);
            // Exceptions during evaluation are shown in a message box instead of ending the
            // program.
            try
            {
                Executor.Execute();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Script execution error " + ex.ToString());
            }
        }
    }
}

/*
 * Runs the expression window end to end through Windows Forms: each test creates and shows a
 * MainForm, fills the expressions pane, clicks a button or menu item and compares the output pane,
 * which echoes each line without spaces after "//" and then prints "name = value". Test
 * parallelization is turned off for the assembly, so AnswerFileDialog's scan of every open form
 * meets no other test's windows.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ExpressionsParser;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the window as a user does: the script goes into the expressions pane, a button or
    /// menu item is clicked, and the output pane is read.
    /// </summary>
    public class MainFormTests
    {
        private static Control Find(Form Form, string sName)
        {
            // Searches child controls recursively and takes the first match; an unknown name
            // throws, because the result array is empty.
            return Form.Controls.Find(sName, true)[0];
        }

        private static ToolStripItem MenuItem(Form Form, string sMenu, string sItem)
        {
            // A wrong menu name throws here, while a wrong item name gives null, which fails only
            // at the later PerformClick.
            return ((ToolStripMenuItem)Form.MainMenuStrip.Items[sMenu]).DropDownItems[sItem];
        }

        /// <summary>
        /// Answers the next file dialog, which Mono shows as a form of its own, with a path.
        /// </summary>
        private static void AnswerFileDialog(string sPath)
        {
            // A Windows Forms timer ticks on the UI thread, so it runs inside the modal dialog's
            // message loop; it must start before the click that opens the dialog, since that click
            // blocks until the dialog closes.
            Timer Timer = new Timer();
            Timer.Interval = 100;
            Timer.Tick += delegate
            {
                // Copies the list first, because accepting the dialog closes it and changes
                // Application.OpenForms during the loop.
                foreach (Form Dialog in new ArrayList(Application.OpenForms))
                {
                    if (!(Dialog is MainForm))
                    {
                        // Any form but the main window counts as the dialog; stopping here makes
                        // one call answer one dialog.
                        Timer.Stop();
                        foreach (Control Box in Dialog.Controls)
                        {
                            // Only editable combo boxes can take typed text, so the path goes into
                            // those.
                            if (Box is ComboBox && ((ComboBox)Box).DropDownStyle == ComboBoxStyle.DropDown)
                            {
                                Box.Text = sPath;
                            }
                        }
                        ((Button)Dialog.AcceptButton).PerformClick();
                    }
                }
            };
            Timer.Start();
        }

        private static MainForm Open(params string[] Lines)
        {
            MainForm Form = new MainForm();
            Form.Show();
            Find(Form, "m_Expressions").Text = string.Join("\r\n", Lines);
            return Form;
        }

        private static string Run(params string[] Lines)
        {
            using (MainForm Form = Open(Lines))
            {
                ((Button)Find(Form, "m_RunButton")).PerformClick();
                // The click runs the script before returning, so the output is complete when read.
                return Find(Form, "m_Output").Text;
            }
        }

        [Fact]
        public void ScriptPrintsEachStepAndItsValue()
        {
            // Trace: a = 1+6 = 7; b = (7-1)/2 = 3; c takes a because 3 > 7 is false; d = 8+4+pi; e
            // = 7 because a is nonzero.
            string sOutput = Run("a = 1 + 2 * 3", "b = (a - 1) / 2", "c = b > a ? b : a", "d = pow(2, 3) + sqrt(16) + pi", "e = a ? 7 : 8");
            Assert.StartsWith("//a = 1+2*3\r\na = 7\r\n//b = (a-1)/2\r\nb = 3\r\n", sOutput);
            Assert.Contains("//c = b>a?b:a\r\nc = 7\r\n", sOutput);
            Assert.Contains("//d = pow(2,3)+sqrt(16)+pi\r\nd = 15.1415926535898\r\n", sOutput);
            Assert.Contains("//e = a?7:8\r\ne = 7\r\n", sOutput);
        }

        [Fact]
        public void ParseErrorsAreReportedAndLaterLinesStillRun()
        {
            string sOutput = Run("a = 1", "b = x + 1", "a = 2", "c = a + 1", "d = sqrt 16");
            Assert.Contains("At line 2 before position 5\r\n'b = x + 1'\r\nerror was found: Variable x is not defined before\r\n", sOutput);
            Assert.Contains("At line 3 before position 1\r\n'a = 2'\r\nerror was found: Variable a already defined\r\n", sOutput);
            Assert.Contains("\r\nc = 2\r\n", sOutput);
            Assert.Contains("'d = sqrt 16'\r\nerror was found: Expected - '('\r\n", sOutput);
        }

        [Fact]
        public void CommentLinesAreSkippedByCalculateExpressions()
        {
            // Empty lines and lines starting with ' or // give no output, even a bare //.
            using (MainForm Form = Open("", "' first", "a = 1", "", "// second", "//", "b = a + 1"))
            {
                MenuItem(Form, "runToolStripMenuItem", "calculateExpressionsToolStripMenuItem").PerformClick();
                Assert.Equal("//a = 1\r\na = 1\r\n//b = a+1\r\nb = 2\r\n", Find(Form, "m_Output").Text);
            }
        }

        [Fact]
        public void FunctionCallOnItsOwnLineIsCalculated()
        {
            string sOutput = Run("sqrt(16)", "pi");
            // A line without an assignment is named after a running count of such lines, 1 then 2.
            Assert.StartsWith("//Internal expresion 1 = sqrt(16)\r\nInternal expresion 1 = 4\r\n", sOutput);
            Assert.Contains("//Internal expresion 2 = pi\r\nInternal expresion 2 = 3.14159265358979\r\n", sOutput);
            Assert.DoesNotContain("Wrong expression", sOutput);
        }

        [Fact]
        public void UnknownSymbolIsReportedAndNextLineRuns()
        {
            string sOutput = Run("d = 1 # 2", "e = 3");
            // The message shows the symbol and its character code in hex.
            Assert.Contains("error was found: Unknown symbol found # - 0x23\r\n", sOutput);
            Assert.Contains("//e = 3\r\ne = 3\r\n", sOutput);
        }

        [Fact]
        public void SaveAfterSaveAsWritesTheSavedFile()
        {
            // GetTempFileName creates the file; sSaved is a second path that only Save As writes.
            string sOpened = Path.GetTempFileName();
            string sSaved = sOpened + ".exp";
            File.WriteAllText(sOpened, "a = 1\n");
            using (MainForm Form = Open())
            {
                AnswerFileDialog(sOpened);
                MenuItem(Form, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                AnswerFileDialog(sSaved);
                MenuItem(Form, "fileToolStripMenuItem", "saveasToolStripMenuItem").PerformClick();
                Find(Form, "m_Expressions").Text = "b = 2";
                // Save writes to the Save As path, so sOpened keeps its text and sSaved gets the
                // edit.
                MenuItem(Form, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
            }
            Assert.Equal("a = 1\n", File.ReadAllText(sOpened));
            Assert.Equal("b = 2", File.ReadAllText(sSaved));
            File.Delete(sOpened);
            File.Delete(sSaved);
        }

        [Fact]
        public void ClearEmptiesOutputAndExitClosesWindow()
        {
            // No using block: Exit disposes the form, as the last assertion checks.
            MainForm Form = Open("a = 1");
            ((Button)Find(Form, "m_RunButton")).PerformClick();
            Assert.NotEqual("", Find(Form, "m_Output").Text);
            ((Button)Find(Form, "m_ButtonClear")).PerformClick();
            Assert.Equal("", Find(Form, "m_Output").Text);
            MenuItem(Form, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void OperatorsBindByPrecedenceFromTheLeft()
        {
            // Equal precedence groups left to right: 10-4+3 = 9, not 3; 8/4*2 = 4, not 1; c = -9*4
            // = -36; d = 2+12-1 = 13.
            string sOutput = Run("a = 10 - 4 + 3", "b = 8 / 4 * 2", "c = -a*b", "d = 2 + 3 * 4 - 1");
            Assert.Contains("\r\na = 9\r\n", sOutput);
            Assert.Contains("\r\nb = 4\r\n", sOutput);
            Assert.Contains("//c = -a*b\r\nc = -36\r\n", sOutput);
            Assert.Contains("\r\nd = 13\r\n", sOutput);
        }

        [Fact]
        public void ComparisonsAndNotGiveOneOrZero()
        {
            // True gives 1 and false 0. The last line expects 0 although sqrt(2)*sqrt(2) as
            // doubles is slightly above 2, so != does not compare raw doubles exactly.
            string sOutput = Run("a = 2 < 3", "b = 3 <= 2", "c = 3 >= 3", "d = 2 == 2", "e = 2 != 2", "f = 5 > 6", "g = !0", "h = !5", "i = sqrt(2) * sqrt(2) != 2");
            Assert.Contains("//b = 3<=2\r\nb = 0\r\n", sOutput);
            Assert.Contains("\r\na = 1\r\n", sOutput);
            Assert.Contains("\r\nc = 1\r\n", sOutput);
            Assert.Contains("\r\nd = 1\r\n", sOutput);
            Assert.Contains("//e = 2!=2\r\ne = 0\r\n", sOutput);
            Assert.Contains("\r\nf = 0\r\n", sOutput);
            Assert.Contains("\r\ng = 1\r\n", sOutput);
            Assert.Contains("\r\nh = 0\r\n", sOutput);
            Assert.Contains("\r\ni = 0\r\n", sOutput);
        }

        [Fact]
        public void DivisionByZeroAndNegativeSqrtWriteMessageAndGiveZero()
        {
            // Both failures write a message and give 0 instead of stopping the script.
            string sOutput = Run("a = 1 / 0", "b = sqrt(0 - 4)");
            Assert.Contains("Divide by null is not allowed\r\n\r\na = 0\r\n", sOutput);
            Assert.Contains("Wrong value -4 for sqrt function. Expected >= 0\r\nb = 0\r\n", sOutput);
        }
    }
}

using SimpleParser;

namespace ExpressionsParser
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    ///  Class for simple tokens for the CParser class
    /// </summary>
    public class CSimpexToken : CToken
    {
        /// <summary>
        /// enum specifying all possible symbols that are part of the language
        /// </summary>
        public enum ETokenType
        {
            /// <summary>
            /// Empty
            /// </summary>
            Empty = 0,
            /// <summary>
            /// FloatValue
            /// </summary>
            FloatValue = (int)CToken.ETokenType.FloatValue,
            /// <summary>
            /// EndOfFile
            /// </summary>
            EndOfFile = (int)CToken.ETokenType.EndOfFile,
            /// <summary>
            /// EndOfLine
            /// </summary>
            EndOfLine = (int)CToken.ETokenType.EndOfLine,
            /// <summary>
            /// All token types below this index are binary operator tokens
            /// </summary>
            StartOfTokeTypeValue = (int)CToken.ETokenType.EndOfTokenTypeValue,
            /// <summary>
            /// Symbol tokens are numbered in sequence from here. COMBINATIONS and the switches
            /// compare against these values, so inserting a member shifts every later value.
            /// </summary>
            Equals = StartOfTokeTypeValue,   // =
            //
            // assignment and mathematical token types.
            // All token types below this index are assignment 
            // or mathematical operator tokens
            //
            QuestionMark,   // ?
            Colon,          // :
            Comma,          // ,
            Plus,           // +
            Minus,          // -
            Multiplay,      // *
            Divide,         // /
            OpenBracket,    // (
            CloseBracket,   // )
            NotOperator,    // !
            IsLessAs,       // <
            IsBiggerAs,     // >
            IsLessOrEqualAs, // <=
            IsBiggerOrEqualAs, // >=
            IsEqual,           // ==
            IsNotEqual,        // !=
            FunctionPi,
            FunctionSqrt,
            FunctionPow,
            EndOfTokenTypeValue,
        } // ETokenType
    } // class

    /// <summary>
    /// Parser for expression text. It reads input one TextBox line at a time and appends each error
    /// report to the output TextBox.
    /// </summary>
    public class CExpressionParser : CBaseParser
    {
        // most be sorted so that longer comparisons are before the smaller ones
        private KeyValuePair<string, int>[] COMBINATIONS =
        {
            new KeyValuePair<string, int>("<=", (int)CSimpexToken.ETokenType.IsLessOrEqualAs),
            new KeyValuePair<string, int>(">=", (int)CSimpexToken.ETokenType.IsBiggerOrEqualAs),
            new KeyValuePair<string, int>("==", (int)CSimpexToken.ETokenType.IsEqual),
            new KeyValuePair<string, int>("!=", (int)CSimpexToken.ETokenType.IsNotEqual),
            new KeyValuePair<string, int>("+",  (int)CSimpexToken.ETokenType.Plus),
            new KeyValuePair<string, int>("-",  (int)CSimpexToken.ETokenType.Minus),
            new KeyValuePair<string, int>("*",  (int)CSimpexToken.ETokenType.Multiplay),
            new KeyValuePair<string, int>("/",  (int)CSimpexToken.ETokenType.Divide),
            new KeyValuePair<string, int>("=",  (int)CSimpexToken.ETokenType.Equals),
            new KeyValuePair<string, int>("(",  (int)CSimpexToken.ETokenType.OpenBracket),
            new KeyValuePair<string, int>(")",  (int)CSimpexToken.ETokenType.CloseBracket),
            new KeyValuePair<string, int>("?",  (int)CSimpexToken.ETokenType.QuestionMark),
            new KeyValuePair<string, int>(":",  (int)CSimpexToken.ETokenType.Colon),
            new KeyValuePair<string, int>(",",  (int)CSimpexToken.ETokenType.Comma),
            new KeyValuePair<string, int>("!",  (int)CSimpexToken.ETokenType.NotOperator),
            new KeyValuePair<string, int>("<",  (int)CSimpexToken.ETokenType.IsLessAs),
            new KeyValuePair<string, int>(">",  (int)CSimpexToken.ETokenType.IsBiggerAs),
        };

        // used to take input for parsing and as output
        private TextBox m_Input = null;
        /// <summary>
        /// Errors are appended, so reports from earlier parses stay in the box until the caller
        /// clears it.
        /// </summary>
        private TextBox m_Output = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Input">textbox with expression to parse</param>
        /// <param name="Output">textbox with error messages if any and if succesfull paring up to the point of error</param>
        public CExpressionParser(TextBox Input, TextBox Output)
        {
            m_Input = Input;
            m_Output = Output;

            // Add keywords to be processed during parsing.
            // Function names come from CFunctionNode.Functions, so keyword token types are
            // whatever that table assigns.
            AddKeywords(CFunctionNode.Functions);

            // Add different symbol sequences that makes up expressions that do not 
            // fall into the group of keywords or identifiers/terminals
            // must be sorted so that statatments with same start and different end
            // e.g. the two '+' and '++' are in a way that the longest comparison is
            // done first
            // The table is passed as a whole segment over the COMBINATIONS field, which is built
            // once for each parser instance.
            AddCombinations(new ArraySegment<KeyValuePair<string, int>>(COMBINATIONS));

            SetState(ESTATE.ReturnEolToken, true);
        }

        /// <summary>
        /// determine if a comment start was found at the last or current read read character.
        /// if bMoveReadPosition is true the value of m_nReadPos and m_sCurrLine is 
        /// expected to be modified to reflect the skip of those characters
        /// </summary>
        /// <param name="bMoveReadPosition">true if the read position should be 
        /// moved / changed to reflect that it should skip the characters that
        /// should not be included in the parsing process</param>
        /// <returns>true if start of comments is found false if not</returns>
        protected override bool IsCommentStartFound(bool bMoveReadPosition)
        {
            char C = GetCurrentChar();
            bool bFound = false;

            // Two comment starts are recognised, a single quote or "//", and each runs to the end
            // of the line. The read position moves by 1 or 2, which is the length of the marker.
            if (C == '\'')
            {
                bFound = true;
                if (bMoveReadPosition == true)
                {
                    m_nReadPos++;
                }
            }
            else if ((C == '/') && (LookAtNextChar() == '/'))
            {
                bFound = true;
                if (bMoveReadPosition == true)
                {
                    m_nReadPos += 2;
                }
            }

            return bFound;
        } // End Function IsCommentStartFound

        /// <summary>
        /// determine if a comment end was found at the last or current read read character.
        /// if bMoveReadPosition is true the value of m_nReadPos and m_sCurrLine is 
        /// expected to be modified to reflect the skip of those characters
        /// </summary>
        /// <param name="bMoveReadPosition">true if the read position should be 
        /// moved / changed to reflect that it should skip the characters that
        /// should not be included in the parsing process</param>
        /// <returns>true if end of comment is found false if not</returns>
        protected override bool IsCommentEndFound(bool bMoveReadPosition)
        {
            bool bFound = IsEndOfCurrentLine();
            if (bMoveReadPosition == true)
            {
                // Skipping jumps to the last character of the line, so the next read reaches end
                // of line. Both this and the empty-line case rely on m_sCurrLine as the base
                // parser keeps it.
                m_nReadPos = m_sCurrLine.Length-1;
            }
            return bFound;
        } // End Function IsCommentEndFound


        /// <summary>
        /// read next line to parse from the input textbox
        /// </summary>
        protected override bool ReadNextLine()
        {
            bool bHasMore = false;

            // LineNumber counts lines already read, so it doubles as the zero-based index of the
            // next line. Three lines give reads at index 0, 1 and 2 and then false.
            if (LineNumber < m_Input.Lines.Length)
            {
                m_sCurrLine = m_Input.Lines[LineNumber];
                m_nReadPos = 0;
                m_nLineNumber++;
                bHasMore = true;
            }

            return bHasMore;
        } // End Sub ReadNextLine

        /// <summary>
        /// get the next token while skipping over spaces and tabs
        /// </summary>
        /// <param name="Token">reference paramter where the read token should be stored</param>
        /// <returns>true if Token contain a valid value, false when end of file is reached
        /// or an error occured</returns>
        public override bool GetNextToken(ref CToken Token)
        {
            bool bResult = false;

            bResult = base.GetNextToken(ref Token);

            // End-of-line tokens are dropped only when they follow a comment. An end of line
            // straight after a token still reaches the grammar, which is why the expression switch
            // accepts EndOfLine.
            while (bResult == true && Token.TokenClass == CToken.ETokenClass.Comment)
            {
                bResult = base.GetNextToken(ref Token); // skip comment token

                while (bResult == true && Token.TokenClass == CToken.ETokenClass.EOL)
                {
                    bResult = base.GetNextToken(ref Token); // skip end of line character
                }
            }

            return bResult;
        }

        /// <summary>
        /// Report any errors found during parsing
        /// </summary>
        /// <param name="Text">The text to report</param>
        public override void Error(string Text)
        {
            base.Error(Text);
            System.Text.StringBuilder sCurrentLine = new System.Text.StringBuilder(CurrentLine);
            System.Text.StringBuilder sReadLine = new System.Text.StringBuilder(CurrentLine);

            // if there is a '\0' i.e. end of string character remove it
            int i = CurrentLine.IndexOf(NULL_CHAR);
            if (i >= 0)
            {
                sCurrentLine.Remove(i, sCurrentLine.Length - i);
            }

            // only read part of line
            sReadLine.Remove(ReadPos, sReadLine.Length - ReadPos);

            string s = "At line " + LineNumber.ToString() + " before position " + ReadPos.ToString() + "\r\n" +
                      "'" + sCurrentLine.ToString() + "'\r\n" +
                      "error was found: " + Text + "\r\n" +
                      "Succesfully parsed up to\r\n" +
                      "'" + sReadLine.ToString() + "'\r\n";

            m_Output.AppendText(s);

        } // End Sub Error

        /// <summary>
        /// output error and skip line
        /// </summary>
        /// <param name="Text">The text to report</param>
        public void ErrorAndSkipLine(string Text)
        {
            Error(Text);
            // Moves on to the next input line so that parsing continues after the bad line. The
            // token already in hand is left unchanged.
            ReadNextLine();
        }
    } // End Class
} // End Namespace

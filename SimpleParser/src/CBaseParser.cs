using System;
using System.Collections.Generic;


namespace SimpleParser {
	/// <summary>
	/// 
	/// This is the CBaseParser class
	/// 
	/// </summary>

	public abstract class CBaseParser {
		#region Constants
		/// <summary>
		///		Definition which represents a null character
		/// </summary>
		public const char NULL_CHAR = '\0';
		#endregion Constants
		#region Enums
		/// <summary>
		///		States of the base parser
		/// </summary>
		[Flags]
		public enum ESTATE : int {
				/// <summary>
				/// When set, a token that starts with a digit is tried as a number before it is
				/// tried as an identifier.
				/// </summary>
				NumbersPriority = 1					// Numbers have priority over idents
			,	ReturnEolToken = 2					// Return EOL token
		};

		#endregion Enums

		#region Attributes
		private int																m_nErrorCount;	
		/// <summary>
		/// Keys are case-sensitive. Adding the same keyword twice throws, because Dictionary.Add
		/// rejects a key that is already present.
		/// </summary>
		private Dictionary<string, int>						m_Keywords = new Dictionary<string, int>();			// Token defined keywords
		/// <summary>
		/// Multi-character operators are matched in dictionary enumeration order, and the first
		/// entry that matches is taken, so a longer operator must be added before its prefix.
		/// </summary>
		private Dictionary<string, int>						m_Combinations = new Dictionary<string, int>();		// Token defined combination symbols

		/// <summary>
		/// Bit set of ESTATE flags. It starts at 0, so both options are off until SetState enables
		/// them.
		/// </summary>
		private int																m_State = 0;				// Parser state
		protected string													m_sCurrLine = "";
		protected long														m_nLineNumber;			// Current line number within a file
		/// <summary>
		/// Index of the next unread character in m_sCurrLine. A value equal to the line length
		/// means the line is used up.
		/// </summary>
		protected int														m_nReadPos;			// Current position within the current line
		#endregion Attributes
			
		#region Constructors
		/// <summary>
		///		Default constructor
		///	
		///		Create the object of the class CBaseParser
		/// </summary>
		public CBaseParser() {
			// Stays 0 until the first ReadNextLine, so the first line read is line 1. GetNextToken
			// relies on this to suppress the EOL token before the first line.
			m_nLineNumber = 0;				// Set the line number to 0
			m_nErrorCount = 0;				// Reset error counter
			m_nReadPos = 0;
		}
		#endregion Constructors
		#region Public Methods
		/// <summary>
		///		Adds multiple keywords.
		/// </summary>
		public void AddKeywords(ArraySegment<KeyValuePair<string, int>> Keywords) {
			// Empty keys are skipped. A duplicate key throws and stops the loop part way, leaving
			// the earlier entries added.
			for (int nKeyword = 0; nKeyword < Keywords.Count; nKeyword++ ) {
				KeyValuePair<string, int>				Kp = Keywords.Array[Keywords.Offset + nKeyword];
				if (Kp.Key.Length > 0) {
					m_Keywords.Add(Kp.Key, Kp.Value);
				}
			}
		}

		/// <summary>
		///		Adds multiple combinations.
		/// </summary>
		public void AddCombinations(ArraySegment<KeyValuePair<string, int>> Combinations) {
			// Same rules as AddKeywords: empty keys are skipped, and a duplicate key throws.
			for (int nCombination = 0; nCombination < Combinations.Count; nCombination++ ) {
				KeyValuePair<string, int>				Kp = Combinations.Array[Combinations.Offset + nCombination];
				if (Kp.Key.Length > 0) {
					m_Combinations.Add(Kp.Key, Kp.Value);
				}
			}
		}

		/// <summary>
		///		Sets the parser state
		/// </summary>
		/// <param name="eState">
		///		State which should be set or reset
		/// </param>
		/// <param name="bSet">
		///		If true then the state is set. If false then the state is reset.
		/// </param>
		public void SetState(ESTATE eState, bool bSet) {
			// Only the bits in eState change, so any other flags already set are kept.
			if (bSet) {
				m_State |= (int)eState;
			}
			else {
				m_State &= ~(int)eState;
			}
		}

		/// <summary>
		///		Check the parser state
		/// </summary>
		/// <param name="eState">state object which should be checked</param>
		/// <returns>true = state is enabled</returns>
		/// <returns>false = state is disabled</returns>
		public bool IsState(ESTATE eState) {
			// All bits of eState must be set. With a combined mask, this is true only when every
			// flag in it is enabled.
			return ((m_State & (int)eState) == (int)eState);
		}
		#endregion Public Methods
		#region Events
		/// <summary>
		/// Occurs when an identifier was read.
		/// </summary>
		/// <param name="Token">Token</param>
		protected virtual void OnIdentFound(ref CToken Token) {
			// Check if Ident is a keyword
			if (m_Keywords.ContainsKey(Token.Value)) {
				// The class changes to Keyword, and the type becomes the value registered for the
				// keyword. Value keeps the identifier text.
				Token.TokenClass = CToken.ETokenClass.Keyword;
				Token.TokenType = m_Keywords[Token.Value];
			}
		}

		/// <summary>
		/// Occurs when a number(float/int) was read
		/// </summary>
		/// <param name="Token">Read token</param>
		protected virtual void OnNumberFound(ref CToken Token) {
			if (Token.TokenClass == CToken.ETokenClass.Number) {
				// Every number gets the same type, 9 (StartOfTokeTypeValue, equal to
				// IntegerValue), because GetNumber reads digits only.
				Token.TokenType = (int)CToken.ETokenType.StartOfTokeTypeValue;
			}
		}

		/// <summary>
		/// Occurs when a comment was found
		/// </summary>
		/// <param name="Token">Token</param>
		protected virtual void OnCommentFound(ref CToken Token) {
			// Do nothing
		}

		/// <summary>
		/// Occurs when a symbol was found.
		/// </summary>
		/// <param name="Token">Token</param>
		/// <param name="ch">Current character</param>
		protected virtual void OnSymbolFound(ref CToken Token, char ch) {
			// Check combinations
			foreach (KeyValuePair<string, int> entry in m_Combinations) {
				// Matching starts at the current read position, which the caller leaves on the
				// symbol itself.
				if (IsCombination(entry.Key)) {
					Token.TokenClass = CToken.ETokenClass.Combination;
					Token.TokenType = entry.Value;
					// The caller moves one character past the symbol itself, so only the remaining
					// length is added here. For "<=" this adds 1.
					m_nReadPos += entry.Key.Length - 1;
					break;
				}
			}
		}
		#endregion Events

		#region Pulbic Methods

		//---------------------------------
		// Access of the parser
		//---------------------------------
		public char GetCurrentChar() {
			char													ch = NULL_CHAR;

			// Past the end of the line this returns NULL_CHAR rather than reading the next line.
			if (m_nReadPos < m_sCurrLine.Length) {
				ch = m_sCurrLine[m_nReadPos];
			}

			return ch;
		}

		public char LookAtNextChar() {
			char													ch = NULL_CHAR;

			// The -1 keeps m_nReadPos + 1 inside the line. On the last character, or on an empty
			// line, this returns NULL_CHAR.
			if (m_nReadPos < (m_sCurrLine.Length - 1)) {
				ch = m_sCurrLine[m_nReadPos + 1];
			}

			return ch;
		}

		/// <summary>
		/// Gets next character.
		/// </summary>
		/// <param name="bCharNotEscaped">notify, if the character is escaped</param>
		/// <returns>next character</returns>
		public virtual char GetNextChar(out bool bCharNotEscaped) {
			char													ch = NULL_CHAR; 

			// The base class never reports an escaped character. The out value exists for derived
			// parsers that override this method.
			bCharNotEscaped = true;

			if (m_nReadPos < m_sCurrLine.Length) {
				ch = m_sCurrLine[m_nReadPos];
				m_nReadPos++;
			}
			else {
				// At the end of the current line, reading continues on the next line that is not
				// empty. Line breaks are never returned as characters. NULL_CHAR is returned only
				// when no further line can be read.
				while (ReadNextLine()) {
					if (m_nReadPos < m_sCurrLine.Length) {
						ch = m_sCurrLine[m_nReadPos];
						m_nReadPos++;
						break;
					}
				}
			}

			return ch;
		}

		//---------------------------------
		// Keywords / Combinations
		//---------------------------------
		public bool IsCombination(string sTestString) {
			int													k = -1;
			try {
				// IndexOf throws when the search range runs past the end of the line. The catch
				// keeps k at -1, so a test string longer than the rest of the line does not match.
				k = m_sCurrLine.IndexOf(sTestString, m_nReadPos, sTestString.Length);
			}
			catch (Exception) {
			}
			// A match counts only if it starts exactly at the read position. Example: line "a<=b",
			// read position 1, test string "<=" gives k = 1, which is true.
			return ((k == m_nReadPos) && m_sCurrLine.Length > 0);
		}

		public void RemoveBeginDelimiter() {
			if ((m_sCurrLine == null) || !(m_sCurrLine.Length > 0)) return;
			// NULL_CHAR counts as a delimiter here as well, so it is skipped like whitespace.
			while (!IsEndOfCurrentLine() && IsDelimiter(m_sCurrLine[m_nReadPos])) {
				m_nReadPos++;
			}
		}

		/// <summary>
		///		Reads down to a comment end. The whole read string is returned
		///		by the function. The return value is true if the comment end
		///		is reached within the current line.
		/// </summary>
		/// <param name="Ident">String output</param>
		/// <returns></returns>
		protected bool ReadDownToEndOfComment(ref string Ident) {
			int														l;
			bool													bEndOfLineReaded = false;

			// Because the base IsCommentEndFound always returns true, the base class always takes
			// the first branch. The loop below only runs in derived parsers.
			l = m_nReadPos;			// Save start position
			if (IsCommentEndFound(false)) {
				bEndOfLineReaded = true;
			}
			else {
				// Scanning stops at the line end, so a comment end is never searched for across
				// lines in one call.
				while (!IsCommentEndFound(false) && !IsEndOfCurrentLine()) {
					m_nReadPos++;
				}
				// End of line readed?
				if (IsEndOfCurrentLine()) {
					bEndOfLineReaded = false;
				}
				else {
					bEndOfLineReaded = true;
				}
			}

			// Copy string if there exists whitespace
			if (l != m_nReadPos) {
				// The text before the comment end is appended to the lines collected by the caller.
				Ident += Copy(l, m_nReadPos);
			}
			if (bEndOfLineReaded) {
				// Called with true, so that a derived parser can step onto the last character of
				// the comment-end marker, which is then passed as in GetComment.
				IsCommentEndFound(true);
				m_nReadPos++;
			}
			return bEndOfLineReaded;
		}

		/// <summary>
		/// Copys a character between 2 positions to a string.
		/// </summary>
		/// <param name="nStartPos">Start position</param>
		/// <param name="nEndPos">End position</param>
		/// <returns></returns>
		protected string Copy(int nStartPos, int nEndPos) {
			string													Ident = "";		// Result string

			// Check values
			if (nStartPos < 0) nStartPos = 0;
			if (nStartPos < m_sCurrLine.Length) {
				// Both clamps can be undone by the next line, which raises nEndPos to the read
				// position.
				if (nEndPos >= m_sCurrLine.Length) nEndPos = m_sCurrLine.Length - 1;
				if (nEndPos < 0) nEndPos = 0;
				// Example: line "abc", copy from 0 to 3. nEndPos is clamped to 2, raised back to 3
				// by this line, and "abc" is copied. The end index is exclusive.
				if (nEndPos < m_nReadPos) nEndPos = m_nReadPos;

				// Builds the result one character at a time. The cost grows with the square of the
				// token length.
				for (int nCharacter = nStartPos; nCharacter < nEndPos; nCharacter++) {
					Ident += m_sCurrLine[nCharacter];
				}
			}
			return Ident;
		}

		/// <summary>
		/// Checks if the character is a delimiter
		/// </summary>
		/// <param name="ch">Character</param>
		/// <returns>true = character is delimiter. false = character is not delimiter</returns>
		protected virtual bool IsDelimiter(char ch) {
			// Delete while characters are delimiters
			return ((ch == '\t') || (ch == '\n') || (ch == ' ') || (ch == NULL_CHAR));
		}

		/// <summary>
		/// Test if a character is a normal character
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = character is a normal character</returns>
		/// <returns>false = character isn't a normal character</returns>
		protected virtual bool IsAlfa(char ch) {
			// Uses Unicode letter categories, so non-ASCII letters also start identifiers.
			return (char.IsLetter(ch));
		}

		/// <summary>
		/// Test if a character is a normal character or a number
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = character is a normal character or a number</returns>
		/// <returns>false = character isn't a normal character or a number</returns>
		protected virtual bool IsAlfaNum(char ch) {
			return (char.IsLetterOrDigit(ch));
		}

		/// <summary>
		/// Tests if a character is the begin character of an ident type.
		/// 
		/// Default: Check if the character is a normal character. Default behavior can't
		///          be changed by adding characters to the character filters.
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = Character is begin character of an ident type</returns>
		/// <returns>false = Character isn't begin character of an ident type</returns>
		protected virtual bool IsIdentStart(char ch) {
			return (IsAlfa(ch));
		}

		/// <summary>
		/// Tests if a character is the next character of an ident type.
		/// 
		/// Default: Check if the character is a normal character, a digit or a special character ('_').
		///          Default behavior can't be changed by adding characters to the character filters.
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = Character is next character of an ident type</returns>
		/// <returns>false = Character isn't next character of an ident type</returns>
		protected virtual bool IsIdentNext(char ch) {
			// Unlike IsAlfaNum, this adds '_'. char.IsDigit also accepts non-ASCII decimal digits.
			return (IsAlfa(ch) || char.IsDigit(ch)
				|| 	(ch == '_'));
		}

		/// <summary>
		/// Tests if a character is the begin character of a number type.
		/// 
		/// Default: Check if the character is a digit. Default behavior can't
		///          be changed by adding characters to the character filters.
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = Character is begin character of a number type</returns>
		/// <returns>false = Character isn't begin character of a number type</returns>
		protected virtual bool IsNumberStart(char ch) {
			// There is no sign handling. A leading '-' becomes a separate symbol token.
			return (char.IsDigit(ch));
		}

		/// <summary>
		/// Tests if a character is the next character of an number type.
		/// 
		/// Default: Check if the character is a digit.
		///          Default behavior can't be changed by adding characters 
		///          to the character filters.
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = Character is next character of a number type</returns>
		/// <returns>false = Character isn't next character of a number type</returns>
		protected virtual bool IsNumberNext(char ch) {
			return (char.IsDigit(ch));
		}

		/// <summary>
		/// Tests if a character is a hexadecimal digit
		/// </summary>
		/// <param name="ch">Character to test</param>
		/// <returns>true = character is a hexadecimal digit</returns>
		/// <returns>false = character isn't a hexadecimal digit</returns>
		protected virtual bool IsHexDigit(char ch) {
			// Accepts 0-9 and a-f in either case. No call in the base class uses this method.
			return (	char.IsDigit(ch)
					||	(char.ToLower(ch) == 'a') 
					||	(char.ToLower(ch) == 'b') 
					||	(char.ToLower(ch) == 'c') 
					||	(char.ToLower(ch) == 'd') 
					||	(char.ToLower(ch) == 'e') 
					||	(char.ToLower(ch) == 'f')	);
		}

		/// <summary>
		/// Is comment start found?
		/// </summary>
		/// <param name="bMoveReadPosition">true = move the read position</param>
		/// <returns>true = comment start found</returns>
		/// <returns>false = comment start isn't found</returns>
		protected virtual bool IsCommentStartFound(bool bMoveReadPosition) {
			// In the base class, every character that is neither a number nor an identifier is
			// first tried as a comment. Derived parsers override this to detect a real comment
			// start.
			return (true);
		}

		/// <summary>
		/// Is comment end found?
		/// </summary>
		/// <param name="bMoveReadPosition">true = move the read position</param>
		/// <returns>true = comment end found</returns>
		/// <returns>false = comment end isn't found</returns>
		protected virtual bool IsCommentEndFound(bool bMoveReadPosition) {
			// Always true in the base class, so a comment read by the base class is empty and ends
			// at once.
			return (true);
		}

		/// <summary>
		/// Test if the string is the end
		/// </summary>
		protected bool IsEndOfCurrentLine() {
			bool													bEnd = true;

			// A null line, which ReadNextLine leaves after end of file, counts as the end.
			if (m_sCurrLine != null)
				bEnd = (m_nReadPos >= m_sCurrLine.Length);

			return bEnd;
		}

		/// <summary>
		/// Reads an ident.
		/// </summary>
		/// <param name="Ident">Ident, which was read</param>
		/// <returns>true = Read was successfull</returns>
		/// <returns>false = Read wasn't successfull</returns>
		protected virtual bool GetIdent(ref string Ident) {
			bool													bReadSuccessfull = true;
			int														l;

			l = m_nReadPos;		// Save the read position
			// Indexes m_nReadPos directly, so the caller must make sure the line is not used up.
			// GetNextToken does this by reading a new line first.
			if ((m_sCurrLine != null) && IsIdentStart(m_sCurrLine[m_nReadPos])) {
				m_nReadPos++;
				while (!IsEndOfCurrentLine() && IsIdentNext(m_sCurrLine[m_nReadPos])) {
					m_nReadPos++;
				}
			}
			else{
				bReadSuccessfull = false;
			}

			// Ident is left unchanged when nothing was read.
			if (l != m_nReadPos) {
				// Copy ident
				Ident = Copy(l, m_nReadPos);
			}
			return bReadSuccessfull;
		}

		/// <summary>
		///		Reads a comment. The return value indicates, if the read was 
		///		successfull, or not.
		///		
		///		The comment string is returned by the function.
		/// </summary>
		/// <param name="Ident">String which should be returned</param>
		/// <returns>true = Read was successfull</returns>
		/// <returns>false = Read wasn't successfull</returns>
		protected virtual bool GetComment(ref string Ident) {
			bool													bReadSuccessfull = false;
			bool													bEndOfLineReaded = false;
			bool													bStartMarkerRead = false;
			int														l;

			l = m_nReadPos;		// Save the read position
			if (IsCommentStartFound(true)) {
				// A start marker that was read makes even an empty comment a comment. The base
				// class reads none, so there an empty comment is no comment.
				bStartMarkerRead = (l != m_nReadPos);
				// Saved again after the start marker, so the returned text does not include the
				// marker.
				l = m_nReadPos;		// Save the read position
				while (!IsCommentEndFound(false) && !IsEndOfCurrentLine()) {
					m_nReadPos++;
				}
				// End of line readed?
				bEndOfLineReaded = IsEndOfCurrentLine() && !IsCommentEndFound(false);
				if (bEndOfLineReaded) {
					// Copy string if there exists whitespace
					Ident = Copy(l, m_nReadPos);
					// The line break is kept in the comment text. Each further line read adds
					// another '\n'.
					Ident += '\n';
					// If the file ends inside a comment, this returns false, and GetNextToken then
					// tries the character as a symbol.
					bReadSuccessfull = ReadNextLine();
							
					// In a loop as long as the comment end isn't reached
					while (bReadSuccessfull && !ReadDownToEndOfComment(ref Ident)) {
						bReadSuccessfull = ReadNextLine();
						if (bReadSuccessfull) {
							Ident += '\n';		// Add newline character
						}
					}
				}
			}

			if (!bEndOfLineReaded) {
				// Copy string if there exists whitespace or a start marker was read
				if ((l != m_nReadPos) || bStartMarkerRead) {
					Ident = Copy(l, m_nReadPos);
					bReadSuccessfull = IsCommentEndFound(true);
					// Moves past the last character of the comment-end marker. Derived parsers are
					// expected to leave the read position on that character.
					m_nReadPos++;
				}
			}
			
			return bReadSuccessfull;
		}

		/// <summary>
		/// Reads a number.
		/// </summary>
		/// <param name="Ident">Number which was read</param>
		/// <returns>true = Read was successfull</returns>
		/// <returns>false = Read wasn't successfull</returns>
		protected virtual bool GetNumber(ref string Ident) {
			bool													bReadSuccessfull = true;
			int														l;

			l = m_nReadPos;		// Save the read position
			// Indexes the line directly, so a line that is used up throws here. GetNextToken
			// guarantees that a character is present.
			if (IsNumberStart(m_sCurrLine[m_nReadPos])) {
				// DOUBLE not (!) admitted
				m_nReadPos++;
				// Only digits are read, so "1.5" becomes the number "1", the symbol '.' and the
				// number "5".
				while (!IsEndOfCurrentLine() && IsNumberNext(m_sCurrLine[m_nReadPos])) {
					m_nReadPos++;
				}
			}
			else {
				bReadSuccessfull = false;
			}

			if (l != m_nReadPos) {
				// Copy ident
				Ident = Copy(l, m_nReadPos);
			}
			return bReadSuccessfull;
		}

		/// <summary>
		/// Called when the end of parsing is reached
		/// </summary>
		protected virtual void EndOfParsingReport() {
		}

		/// <summary>
		/// Error function.
		/// 
		/// Default: Increment the error counter
		/// </summary>
		public virtual void Error(string Text) {
			// Increment error counter
			m_nErrorCount++;
		}
		#endregion Public Methods

		#region Properties
		//---------------------------------
		// Read-only properties
		//---------------------------------
		public long LineNumber {
			get { return m_nLineNumber; }
		}

		/// <summary>
		/// Index within CurrentLine of the next character that GetNextToken will look at.
		/// </summary>
		public int ReadPos {
			get { return m_nReadPos; }
		}

		public string CurrentLine {
			get { return (m_sCurrLine); }
		}

		//---------------------------------
		// Virtual parsing functions
		//---------------------------------
		public virtual bool GetNextToken(ref CToken Token) {
			// This becomes false only when ReadNextLine finds no further line, meaning end of
			// file.
			bool													bReadSuccessfull = true;
			string												Ident = "";
			char													ch;

			// Resets the type and value from any previous token, so the same CToken object can be
			// reused for every call.
			Token.SetTokenClass(CToken.ETokenClass.None);

			// Skip delimiters if there are any
			RemoveBeginDelimiter();

			// Test if eol was found
			if (IsEndOfCurrentLine()) {
				// Skips lines that are empty or contain only delimiters. When EOL tokens are
				// enabled, the loop stops at the first new line that has more to read.
				bool												bLineReadBefore = (m_nLineNumber > 0);
				while (bReadSuccessfull && IsEndOfCurrentLine()) {
					// Read new line
					bReadSuccessfull = ReadNextLine();

					// Is read new line successfull?
					if (bReadSuccessfull) {
						// Skip delimiters
						RemoveBeginDelimiter();
						// First line is a new line => don't send new line token
						if (bLineReadBefore && IsState(ESTATE.ReturnEolToken) && !IsEndOfCurrentLine()) {
							// The rest of the new line stays unread. The next call starts there,
							// after the leading delimiters have been removed.
							Token.SetTokenClass(CToken.ETokenClass.EOL);
							break;
						}
					}
				}
			}

			// Test if end of file was found
			if (!bReadSuccessfull) {
				// The token type is set to 8 (EndOfFile), which is equal to the value of the
				// class.
				Token.TokenClass = CToken.ETokenClass.EOF;
				Token.TokenType = (int)CToken.ETokenType.EndOfFile;
				EndOfParsingReport();
			}

			// An EOL token skips the checks below, so only one token is returned per call.
			if (bReadSuccessfull && (Token.TokenClass == CToken.ETokenClass.None)) {
				// Check if numbers have priority over idents
				if (IsState(ESTATE.NumbersPriority)) {
					// Check if number was found
					if (GetNumber(ref Ident)) {
						Token.TokenClass = CToken.ETokenClass.Number;
						Token.Value = Ident;
						OnNumberFound(ref Token);
					}
					// Check if identifier was found
					else if (GetIdent(ref Ident)) {
						Token.TokenClass = CToken.ETokenClass.Ident;
						Token.Value = Ident;
						OnIdentFound(ref Token);
					}
					// Check if comment was found
					else if (GetComment(ref Ident)) {
						Token.TokenClass = CToken.ETokenClass.Comment;
						Token.Value = Ident;
						OnCommentFound(ref Token);
					}
					else if (!IsEndOfCurrentLine() && (m_sCurrLine != null) && (m_sCurrLine.Length >= 1)) {					
						// Read a character from the stream
						ch = m_sCurrLine[m_nReadPos];
						// As in the branch below, OnSymbolFound runs before the read position
						// moves, so combinations are matched from the symbol itself.
						Token.TokenClass = CToken.ETokenClass.Symbol;
						Ident = ch.ToString();
						Token.Value = Ident;
						
						OnSymbolFound(ref Token, ch);
						// Read a character from the stream
						++m_nReadPos;
					}
				}
				// No priority
				else {
					// Check if Ident was found
					if (GetIdent(ref Ident))
					{
						Token.TokenClass = CToken.ETokenClass.Ident;
						Token.Value = Ident;
						OnIdentFound(ref Token);
					}
					// Check if number was found
					else if (GetNumber(ref Ident)) {
						Token.TokenClass = CToken.ETokenClass.Number;
						Token.Value = Ident;
						OnNumberFound(ref Token);
					}
					// Check for comment
					else if (GetComment(ref Ident)) {
						Token.TokenClass = CToken.ETokenClass.Comment;
						Token.Value = Ident;
						OnCommentFound(ref Token);
					}
					else {
						// In this branch OnSymbolFound runs before the read position moves, so
						// combinations are matched from the symbol itself.
						if (!IsEndOfCurrentLine() && (m_sCurrLine.Length >= 1)) {
							// Read a character from the stream
							ch = m_sCurrLine[m_nReadPos];
							Token.TokenClass = CToken.ETokenClass.Symbol;
							Ident = ch.ToString();
							Token.Value = Ident;
							OnSymbolFound(ref Token, ch);
							// Read a character from the stream
							++m_nReadPos;
						}
					}
				}
			}
			// False only at end of file. Derived parsers should stop calling after that.
			return bReadSuccessfull;
		}

		/// <summary>
		/// Must load the next line into m_sCurrLine, reset m_nReadPos to 0 and increase
		/// m_nLineNumber. At the end it must return false.
		/// </summary>
		protected abstract bool ReadNextLine();
		#endregion Properties
	};
};

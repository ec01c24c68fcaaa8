namespace SimpleParser {
	/// <summary>
	/// 
	/// This is the CToken class
	/// 
	/// </summary>

	public class CToken {
		#region Constants
		//-----------------------------------------------------------------------
		// Constants
		//-----------------------------------------------------------------------
		public const char							SYMBOL_ANGLE_BRACKET_OPEN	= '<';
		public const char							SYMBOL_ANGLE_BRACKET_CLOSE	= '>';
		public const char							SYMBOL_ROUND_BRACKET_OPEN	= '(';
		public const char							SYMBOL_ROUND_BRACKET_CLOSE	= ')';
		public const char							SYMBOL_SQUARE_BRACKET_OPEN	= '[';
		public const char							SYMBOL_SQUARE_BRACKET_CLOSE	= ']';
		public const char							SYMBOL_BRACES_OPEN			= '{';
		public const char							SYMBOL_BRACES_CLOSE			= '}';
		public const char							SYMBOL_AT					= '@';
		public const char							SYMBOL_DOLLAR				= '$';
		public const char							SYMBOL_COLON				= ':';
		public const char							SYMBOL_EQUAL				= '=';
		public const char							SYMBOL_TILDE				= '~';
		public const char							SYMBOL_EXCLAMATION_MARK		= '!';
		public const char							SYMBOL_PLUS					= '+';
		public const char							SYMBOL_MINUS				= '-';
		public const char							SYMBOL_ASTERISK				= '*';
		public const char							SYMBOL_SLASH				= '/';
		public const char							SYMBOL_CIRCUMFLEX_ACCENT	= '^';
		public const char							SYMBOL_SHARP				= '#';
		public const char							SYMBOL_PERCENT				= '%';
		public const char							SYMBOL_AMPERSAND			= '&';
		public const char							SYMBOL_QUOTATION_MARK		= '"';
		public const char							SYMBOL_APOSTROPHE			= '\'';
		public const char							SYMBOL_DOT					= '.';
		public const char							SYMBOL_COMMA				= ',';
		public const char							SYMBOL_BACKSLASH			= '\\';
		public const char							SYMBOL_VERTICAL_LINE		= '|';
		public const char							SYMBOL_UNDERSCOPE			= '_';
		public const char							SYMBOL_PARAGRAPH			= '§';
		public const char							SYMBOL_QUESTION_MARK		= '?';
		#endregion Constants

		#region Enums
		/// <summary>
		///		The two enumerations indicate the meaning of character
		///		sequences.
		/// </summary>
		public enum ETokenClass : int {
					/// <summary>
					/// The values run from 0 to 9. ETokenType reuses them, so changing the order
					/// changes the token type values as well.
					/// </summary>
					None = 0
				,	Ident
				,	Keyword
				,	Combination
				,	Number			
				,	Comment			
				,	Symbol			
				,	EOL				
				,	EOF				
				,	EndOfTokenClassValues
			};

		public enum ETokenType : int {
					NullValue	= 0
				,	EndOfFile		= (int)ETokenClass.EOF
				,	EndOfLine	= (int)ETokenClass.EOL

				// TYPE RESERVATIONS
				,	StartOfTokeTypeValue	= (int)ETokenClass.EndOfTokenClassValues
				,	IntegerValue			= StartOfTokeTypeValue
				,	FloatValue				= IntegerValue + 1
				,	ttKeyword				= FloatValue + 1

				// IMPORTANT !!! LAST VALUE.
				,	EndOfTokenTypeValue	= ttKeyword + 1
			}
		#endregion Enums

		#region Attributes
		private ETokenClass												m_eTokenClass;
		private int																m_nTokenType;
		private string														m_sValue = "";
		#endregion Attributes

		#region Properties
		public ETokenClass TokenClass {
			get { return m_eTokenClass; }
			set { m_eTokenClass = value; }
		}

		public int TokenType {
			get { return (m_nTokenType); }
			set { m_nTokenType = value; }
		}

		public string Value {
			get { return (m_sValue); }
			set { m_sValue = value; }
		}
		#endregion Properties

		#region Constructors
		/// <summary>
		///		Default constructor
		///	
		///		Creates an object of the class CToken
		/// </summary>
		public CToken() {
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Set the class of the token.
		///	The token type is set to the class and Value is cleared.
		/// </summary>
		public void SetTokenClass(ETokenClass TokenClass) {
			m_eTokenClass = TokenClass;
			// For None, EOL and EOF the type equals the class value, for example EOL gives 7.
			m_nTokenType = (int)TokenClass;
			m_sValue = "";
		}

		/// <summary>
		/// Get the integer part of a scanned int
		/// </summary>
		/// <returns>value converted to a number</returns>
		public int GetInteger(bool bHex) {
			int													nValue = 0;

			if (TokenClass == ETokenClass.Number) {
				if (bHex) {
					// Throws FormatException or OverflowException on bad or oversized text.
					// Example: "ff" with bHex set gives 255. "12" without bHex gives 12.
					nValue = int.Parse(Value, System.Globalization.NumberStyles.HexNumber);
				}
				else {
					nValue = int.Parse(Value, System.Globalization.NumberStyles.Integer);
				}
			}
			return nValue;
		}

		/// <summary>
		/// Get the value directly as double
		/// </summary>
		/// <returns>converted value as double</returns>
		public double GetDouble() {
			double											dValue = 0;

			if (TokenClass == ETokenClass.Number) {
				// Uses the current culture. For tokens from the base parser this text is digits
				// only.
				dValue = double.Parse(Value);
			}
			return (dValue);
		}

		/// <summary>
		/// Get character from intetger as unicode
		/// </summary>
		/// <returns>character with the unicode from the number</returns>
		public char GetCharFromNumber(bool bHex) {
			char													ch = '\0';
			int 													nValue;

			if (TokenClass == ETokenClass.Number) {
				nValue = 0;
				if (bHex) {
					nValue = int.Parse(Value, System.Globalization.NumberStyles.HexNumber);
				}
				else {
					nValue = int.Parse(Value, System.Globalization.NumberStyles.Integer);
				}
				// Values of 256 and above return '\0', as does any token that is not a number.
				if (nValue < 256) {	// ANSI
					ch = (char)nValue;
				}	// Currently no UNICODE
			}
			return ch;
		}
		#endregion Methods
	};
};

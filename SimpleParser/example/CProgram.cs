using System;
using System.Collections.Generic;
using SimpleParser;


namespace SimpleParserExample {
	/// <summary>
	/// 
	/// Tokenizes the file given on the command line with CFileParser and prints every token
	/// 
	/// </summary>

	public class CProgram {
		#region Constants
		// Own token types start after the types the library reserves.
		private const int														TYPE_IF			= (int)CToken.ETokenType.EndOfTokenTypeValue;
		private const int														TYPE_ELSE		= TYPE_IF + 1;
		private const int														TYPE_LESS		= TYPE_IF + 2;
		private const int														TYPE_LESS_EQUAL	= TYPE_IF + 3;
		private const int														TYPE_ASSIGN		= TYPE_IF + 4;

		private static KeyValuePair<string, int>[]	KEYWORDS = {
				new KeyValuePair<string, int>("if", TYPE_IF)
			,	new KeyValuePair<string, int>("else", TYPE_ELSE)
		};

		private static KeyValuePair<string, int>[]	COMBINATIONS = {
				new KeyValuePair<string, int>("<=", TYPE_LESS_EQUAL)
			,	new KeyValuePair<string, int>("=", TYPE_ASSIGN)
			,	new KeyValuePair<string, int>("<", TYPE_LESS)
		};
		#endregion Constants

		#region Methods
		public static int Main(string[] args) {
			if (args.Length != 1) {
				Console.WriteLine("Usage: mono SimpleParserExample.exe FILE");
				return 1;
			}

			CFileParser												Parser = new CFileParser(args[0]);
			CToken														Token = new CToken();
			bool															bMore;

			Parser.AddKeywords(new ArraySegment<KeyValuePair<string, int>>(KEYWORDS));
			Parser.AddCombinations(new ArraySegment<KeyValuePair<string, int>>(COMBINATIONS));
			Parser.SetState(CBaseParser.ESTATE.ReturnEolToken, true);
			Parser.m_EventOnParsingOpen += delegate(long SummarySize) { Console.WriteLine("Size: " + SummarySize); };
			Parser.m_EventOnParsingStep += delegate(long CurrentSize) { Console.WriteLine("Step: " + CurrentSize); };

			Parser.Open();
			// The EOF token is printed too: it is the one for which GetNextToken returns false.
			do {
				bMore = Parser.GetNextToken(ref Token);
				Console.WriteLine(Token.TokenClass + " " + Token.TokenType + " '" + Token.Value + "'");
			} while (bMore);
			return 0;
		}
		#endregion Methods
	};
};

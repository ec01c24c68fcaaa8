using System.IO;


namespace SimpleParser {
	/// <summary>
	/// Receives the file size in bytes once, when the file is opened.
	/// </summary>
	public delegate void EventOnParsingOpen(long SummarySize);

	/// <summary>
	/// Receives the estimated number of bytes consumed so far, before each line is read.
	/// </summary>
	public delegate void EventOnParsingStep(long CurrentSize); 

	/// <summary>
	/// 
	/// This is the CFileParser class
	/// 
	/// </summary>

	public class CFileParser : CBaseParser {
		#region Attributes

		private string															m_sFileName;

		public event EventOnParsingOpen m_EventOnParsingOpen;

		public event EventOnParsingStep m_EventOnParsingStep;

		/// <summary>
		/// Stays null until Open is called. ReadNextLine uses the stream without a null check, so
		/// Open must come first.
		/// </summary>
		private StreamReader												m_Stream = null;
		private long																m_CurrPosition = 0;

		#endregion Attributes

		#region Constructors
		/// <summary>
		///		Default constructor
		///	
		///		Create the object of the class CFileParser
		/// </summary>
		public CFileParser(string FileName) {
			m_sFileName = FileName;
		}
		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Open stream
		/// </summary>
		public virtual void Open() {
			// Throws if the file cannot be opened, so the size event below runs only for a file
			// that is readable.
			m_Stream = new StreamReader(m_sFileName);

			// Get information about the size of the file
			FileInfo InformationFile = new FileInfo(m_sFileName);			
			if (InformationFile.Exists) {
				// This is the size in bytes, while positions are counted in characters. For
				// multi-byte encodings, progress and size do not match exactly.
				long nSummaryFileSize = InformationFile.Length;
				m_CurrPosition = 0;
				if (m_EventOnParsingOpen != null) {
					m_EventOnParsingOpen(nSummaryFileSize);
				}			
			}
		}
		#endregion Public Methods

		#region Overridden Methods
		/// <summary>
		/// Overridden: Read next line
		/// </summary>
		/// <returns>return value indicates if successfull</returns>
		protected override bool ReadNextLine() {
			bool													bSuccess = false;

			if (m_EventOnParsingStep != null) {
				// Reports the position before this line is read, so the last value reported stays
				// behind the total size.
				m_EventOnParsingStep(m_CurrPosition);
			}

			m_sCurrLine = m_Stream.ReadLine();
			if (m_sCurrLine != null) {
				bSuccess = true;
			}

			if (bSuccess) {
				// Increment line number
				m_nLineNumber++;
				m_nReadPos = 0;
				// The estimate adds 2 for each line, assuming a two-character line break. Example:
				// "abc" adds 5. Files with one-character line breaks or multi-byte characters
				// drift from the real byte offset.
				m_CurrPosition += m_sCurrLine.Length + 2;
			}
			else {
				EndOfParsingReport();
			}
			return	bSuccess;
		}
		#endregion Overridden Methods
	};
};

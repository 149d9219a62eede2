using System;

namespace EditMyBlocks.IniParser.Exceptions
{
    /// <summary>
    /// Represents an error occurred while parsing data
    /// </summary>
    public class ParsingException : Exception
    {
        /// <summary>
        /// Number of the line that could not be read, counted from 1
        /// </summary>
        public int LineNumber { get; private set; }

        public ParsingException(string message, int lineNumber)
            : base(string.Format("{0} (line {1})", message, lineNumber))
        {
            LineNumber = lineNumber;
        }
    }
}

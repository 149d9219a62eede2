using System;
using System.IO;
using EditMyBlocks.IniParser.Exceptions;
using EditMyBlocks.IniParser.Model;
using EditMyBlocks.IniParser.Parser;

namespace EditMyBlocks.IniParser
{
    /// <summary>
    /// Parses data from a <see cref="TextReader"/> and generates a
    /// <see cref="IniData"/> instance from it. Or it can save an
    /// existing <see cref="IniData"/> instance to a <see cref="StreamWriter"/>
    /// </summary>
    public class StreamIniDataParser
    {
        /// <summary>
        /// Underlying parser being used
        /// </summary>
        public IniDataParser Parser
        {
            // Subclasses may replace the parser after construction; outside code can only read it.
            get;
            protected set;
        }

        /// <summary>
        /// Initializes the object with a DefaultIniParser as the underlying parser.
        /// </summary>
        public StreamIniDataParser() : this(new IniDataParser()) { }

        /// <summary>
        /// Initializes the object with <paramref name="parser"/> as the underlying parser.
        /// </summary>
        /// <param name="parser">Underlying parser</param>
        public StreamIniDataParser(IniDataParser parser)
        {
            this.Parser = parser;
        }

        /// <summary>
        /// Parses an entire reader content
        /// </summary>
        /// <param name="reader">StreamReader class to be parsed</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the reader is null
        /// </exception>
        /// <exception cref="ParsingException">
        /// Thrown when an error happens with the underlying reader or the data inside.
        /// </exception>
        public IniData ReadData(StreamReader reader)
        {
            // Only the reader is checked here; errors in its content come from Parser.Parse.
            if (reader == null)
                throw new ArgumentNullException("reader");

            // The whole remaining stream is read into one string before parsing starts.
            var strData = reader.ReadToEnd();
            var data = this.Parser.Parse(strData);
            return data;
        }

        /// <summary>
        /// Writes the ini data to the <see cref="StreamWriter"/> class' position
        /// </summary>
        /// <param name="writer">Stream</param>
        /// <param name="iniData">IniData to be written</param>
        public void WriteData(StreamWriter writer, IniData iniData)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");

            // Writes the same text as IniData.ToString. The writer is not flushed or closed here;
            // the caller owns it.
            writer.Write(iniData.ToString());
        }
    }
}

using System;
using EditMyBlocks.IniParser.Exceptions;
using EditMyBlocks.IniParser.Model;
using EditMyBlocks.IniParser.Parser;

namespace EditMyBlocks.IniParser
{
    /// <summary>
    /// Parses ini data from a string
    /// </summary>
    public class StringIniParser
    {
        /// <summary>
        /// Underlying parser being used
        /// </summary>
        public IniDataParser Parser { get; protected set; }

        /// <summary>
        /// Initializes the object with the default IniParser as underlying parser.
        /// </summary>
        public StringIniParser() : this(new IniDataParser()) { }

        /// <summary>
        /// Initializes the object with <paramref name="parser"/> as underlying parser.
        /// </summary>
        /// <param name="parser">Underlying parser</param>
        public StringIniParser(IniDataParser parser)
        {
            // The given parser is kept as-is and shared, so later changes to it affect every
            // following call.
            Parser = parser;
        }

        /// <summary>
        /// Parses a string into an <see cref="IniData"/> instance.
        /// </summary>
        /// <param name="dataStr">String with ini data</param>
        /// <exception cref="ParsingException">
        /// Thrown when there are errors parsing the ini data
        /// </exception>
        /// <returns>Instance with the data parsed from the string</returns>
        public IniData ParseString(string dataStr)
        {
            // Any parsing exception comes straight from the underlying parser.
            return Parser.Parse(dataStr);
        }

        /// <summary>
        /// Writes an instance of <see cref="IniData"/> as string
        /// </summary>
        /// <param name="iniData">IniData to be written</param>
        /// <returns>String with ini data</returns>
        public string WriteString(IniData iniData)
        {
            // Produces the same text that StreamIniDataParser.WriteData writes.
            return iniData.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using EditMyBlocks.IniParser.Exceptions;
using EditMyBlocks.IniParser.Model;
using EditMyBlocks.IniParser.Model.Config;

namespace EditMyBlocks.IniParser.Parser
{
    /// <summary>
    /// Reads ini text line by line: comments, section names and "key = value" pairs
    /// </summary>
    public class IniDataParser
    {
        private readonly IIniParserConfig Configuration = new DefaultIniParserConfig();

        /// <summary>
        /// Comments are kept with the section or key that follows them. Blank lines are skipped.
        /// </summary>
        /// <exception cref="ParsingException">
        /// A line that is none of these, a key with no name, or a key before the first section
        /// when the configuration does not allow it
        /// </exception>
        public IniData Parse(string iniDataString)
        {
            IniData iniData = new IniData { Config = Configuration };
            List<string> comments = new List<string>();
            SectionData section = null;

            string[] lines = iniDataString.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0) continue;

                if (line[0] == Configuration.CommentChar)
                {
                    comments.Add(line.Substring(1));
                }
                else if (line[0] == Configuration.SectionStartChar && line[line.Length - 1] == Configuration.SectionEndChar)
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (name.Length == 0)
                        throw new ParsingException("Section name is empty", i + 1);

                    iniData.Sections.AddSection(name);
                    section = iniData.Sections.GetSectionData(name);
                    section.Comments.AddRange(comments);
                    comments.Clear();
                }
                else
                {
                    int pos = line.IndexOf(Configuration.KeyValueAssigmentChar);
                    if (pos <= 0)
                        throw new ParsingException("Unknown line: " + line, i + 1);
                    if (section == null && !Configuration.AllowKeysWithoutSection)
                        throw new ParsingException("Key outside a section: " + line, i + 1);

                    KeyData key = new KeyData(line.Substring(0, pos).Trim())
                    {
                        Value = line.Substring(pos + 1).Trim(),
                        Comments = comments
                    };
                    comments.Clear();
                    (section == null ? iniData.Global : section.Keys).SetKeyData(key);
                }
            }
            return iniData;
        }
    }
}

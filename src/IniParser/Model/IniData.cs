using EditMyBlocks.IniParser.Exceptions;
using EditMyBlocks.IniParser.Model.Config;
using System;
using System.Text;

namespace EditMyBlocks.IniParser.Model
{
    /// <summary>
    /// Represents a full set of ini data 
    /// </summary>
    public class IniData : ICloneable
    {
        private SectionDataCollection _sections;
        private IIniParserConfig _Config;

        /// <summary>
        /// Key-value collection of keys that don't belongs to any section.
        /// These keys are ALWAYS at the beginning of the ini data.
        /// </summary>
        public KeyDataCollection Global { get; private set; }

        /// <summary>
        /// Ini parser configuration
        /// </summary>
        public IIniParserConfig Config
        {
            get
            {
                // Created on first read, so Config is never null when read.
                if (_Config == null)
                    _Config = new DefaultIniParserConfig();

                return _Config;
            }
            set
            {
                // Stores a copy, so later edits to the passed config do not reach this instance.
                _Config = value.Clone();
            }
        }

        /// <summary>
        /// Returns a key value collection for the specified
        /// section
        /// </summary>
        /// <param name="sectionName">Section name</param>
        /// <returns>Key Values collection of the section</returns>
        /// <exception cref="ArgumentNullException">If section is a empty string or null</exception>
        public KeyDataCollection this[string sectionName]
        {
            get
            {
                // Reading a missing section creates it. A lookup therefore changes the data, and
                // ToString will then write that section even if it stays empty.
                if (_sections.ContainsSection(sectionName))
                {
                    return _sections[sectionName];
                }
                else
                {
                    _sections.AddSection(sectionName);

                    return _sections[sectionName];
                }
            }
        }

        /// <summary>
        /// Returns the set of section names
        /// </summary>
        public SectionDataCollection Sections
        {
            get { return _sections; }
            // Assigns the collection itself, unlike the constructor, which clones it.
            set { _sections = value; }
        }

        /// <summary>
        /// Returns a string with the data represented by this instance.
        /// </summary>
        /// <returns>Ini-Format formatted string</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            // Write all the global properties first (if any)
            if (Config.AllowKeysWithoutSection)
            {
                // When keys without a section are not allowed, Global is left out of the output
                // entirely, even if it holds entries.
                WriteKeyValueData(Global, strBuilder);
            }

            // Write each section info
            foreach (var section in Sections)
            {
                WriteSection(section, strBuilder);
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Creates a new copy of this instance
        /// </summary>
        /// <returns>New copy</returns>
        public object Clone()
        {
            return new IniData(this);
        }

        /// <summary>
        /// Initializes the instance by cloning another instance
        /// </summary>
        public IniData(IniData ori) : this(ori.Sections)
        {
            // Sections were already cloned by the chained constructor. Global is replaced here,
            // and the Config setter clones again, so the copy shares no state with the original.
            Global = (KeyDataCollection)ori.Global.Clone();
            Config = ori.Config.Clone();
        }

        /// <summary>
        /// Initialize object
        /// </summary>
        public IniData() : this(new SectionDataCollection()) { }

        /// <summary>
        /// Initialize object
        /// </summary>
        public IniData(SectionDataCollection sdc)
        {
            // Cloned so that later changes to the caller's collection do not show up here.
            _sections = (SectionDataCollection)sdc.Clone();
            Global = new KeyDataCollection();
        }

        #region Private methods

        /// <summary>
        /// Writes the comments, then the start char, name and end char, then the keys. No blank
        /// line is added between sections.
        /// </summary>
        private void WriteSection(SectionData section, StringBuilder sb)
        {
            // Section comments should be at the first line 
            WriteComments(section.Comments, sb);
            // then the section name
            sb.AppendLine(string.Format("{0}{1}{2}",
                Config.SectionStartChar,
                section.SectionName,
                Config.SectionEndChar));
            // and then the key-values data
            WriteKeyValueData(section.Keys, sb);
        }

        private void WriteKeyValueData(KeyDataCollection keyDataCollection, StringBuilder sb)
        {
            // Each key's comments come first. Then comes name, space, assignment char, space,
            // value: Width, '=' and 10 give "Width = 10".
            foreach (var kd in keyDataCollection)
            {
                // Comments goes right over the value
                WriteComments(kd.Comments, sb);
                // here comes the value
                sb.AppendLine(string.Format("{0} {1} {2}",
                    kd.KeyName,
                    Config.KeyValueAssigmentChar,
                    kd.Value));
            }
        }

        private void WriteComments(System.Collections.Generic.List<String> comments, StringBuilder sb)
        {
            // The comment char is followed directly by the text, with no space added.
            foreach (var comment in comments)
                sb.AppendLine(string.Format("{0}{1}", Config.CommentChar, comment));
        }
        #endregion

        internal bool ContainsKey(string section, string key)
        {
            // The section is checked first because the indexer would otherwise create it.
            if (Sections.ContainsSection(section))
                if (this[section].ContainsKey(key))
                    return true;
            return false;
        }

        internal bool ContainsSection(string section)
        {
            return Sections.ContainsSection(section);
        }

        /// <summary>
        /// Returns the zero-based position of the key, or -1 when the section or the key is absent.
        /// Names are compared exactly and case-sensitively.
        /// </summary>
        internal int GetIndexKey(string section, string key)
        {
            if (!Sections.ContainsSection(section))
                return -1;

            var keys = Sections[section].Keys();

            for (int i = 0; i < keys.Length; i++)
                if (keys[i] == key)
                    return i;
            return -1;
        }

        internal SectionData GetSection(string sectionname, bool isadd = false)
        {

            foreach (var sect in Sections)
            {
                if (sect.SectionName == sectionname) return sect;
            }
            if (isadd)
            {
                Sections.AddSection(sectionname);
                // The recursive call does not add, so it can't loop. It returns null if no section
                // with that exact name exists after the add.
                return GetSection(sectionname);
            }
            return null;
        }
    }
}

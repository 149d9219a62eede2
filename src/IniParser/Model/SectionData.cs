using System;
using System.Collections.Generic;

namespace EditMyBlocks.IniParser.Model
{
    /// <summary>
    /// A named section with its comments and keys
    /// </summary>
    public class SectionData : ICloneable
    {
        public SectionData(string sectionName)
        {
            if (String.IsNullOrEmpty(sectionName))
                throw new ArgumentException("section name can not be empty");

            SectionName = sectionName;
            Comments = new List<string>();
            Keys = new KeyDataCollection();
        }

        public string SectionName { get; private set; }

        /// <summary>
        /// Comments written just before the section name
        /// </summary>
        public List<string> Comments { get; private set; }

        public KeyDataCollection Keys { get; private set; }

        public object Clone()
        {
            SectionData copy = new SectionData(SectionName);
            copy.Comments.AddRange(Comments);
            copy.Keys = (KeyDataCollection)Keys.Clone();
            return copy;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EditMyBlocks.IniParser.Model
{
    /// <summary>
    /// Sections of the ini data, in the order they were added
    /// </summary>
    public class SectionDataCollection : ICloneable, IEnumerable<SectionData>
    {
        private readonly List<SectionData> _sectionData = new List<SectionData>();

        /// <summary>
        /// Keys of the section, or null when there is no such section
        /// </summary>
        public KeyDataCollection this[string sectionName]
        {
            get
            {
                SectionData section = GetSectionData(sectionName);
                return section == null ? null : section.Keys;
            }
        }

        /// <summary>
        /// Adds an empty section unless one of that name exists
        /// </summary>
        public void AddSection(string sectionName)
        {
            if (!ContainsSection(sectionName))
                _sectionData.Add(new SectionData(sectionName));
        }

        public SectionData GetSectionData(string sectionName)
        {
            return _sectionData.FirstOrDefault(s => s.SectionName == sectionName);
        }

        public bool ContainsSection(string sectionName)
        {
            return GetSectionData(sectionName) != null;
        }

        public object Clone()
        {
            SectionDataCollection copy = new SectionDataCollection();
            foreach (SectionData section in _sectionData)
                copy._sectionData.Add((SectionData)section.Clone());
            return copy;
        }

        public IEnumerator<SectionData> GetEnumerator()
        {
            return _sectionData.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

using System.Drawing;
using System.IO;
using EditMyBlocks.IniParser;
using EditMyBlocks.IniParser.Model;

namespace EditMyBlocks
{
    /// <summary>
    /// The editor's settings, kept as text in one section of the .ini file named by
    /// Program.FileSetting.
    /// </summary>
    public class ClassSetting
    {
        private const string Section = "Setting";

        public ClassMain Program = null;

        private IniData Data = new IniData();

        /// <summary>
        /// A missing or unreadable file gives empty settings.
        /// </summary>
        public void LoadSetting()
        {
            Data = new IniData();
            try
            {
                if (!File.Exists(Program.FileSetting)) return;
                using (StreamReader reader = new StreamReader(Program.FileSetting))
                {
                    Data = new StreamIniDataParser().ReadData(reader);
                }
            }
            catch
            {
            }
        }

        public void SaveSetting()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Program.FileSetting)));
            using (StreamWriter writer = new StreamWriter(Program.FileSetting))
            {
                new StreamIniDataParser().WriteData(writer, Data);
            }
        }

        /// <summary>
        /// A missing key reads as "".
        /// </summary>
        private string GetValue(string name)
        {
            return Data.ContainsKey(Section, name) ? Data[Section][name] : "";
        }

        private void SetValue(string name, string value)
        {
            Data[Section][name] = value;
        }

        public int GetInt32(string name, int defaultValue)
        {
            string value = GetValue(name);
            return value.Length == 0 ? defaultValue : ClassSystem.ToInt32(value);
        }

        public void SetInt32(string name, int value)
        {
            SetValue(name, value.ToString());
        }

        public bool GetBoolean(string name)
        {
            return ClassSystem.ToBoolean(GetValue(name));
        }

        public void SetBoolean(string name, bool value)
        {
            SetValue(name, value.ToString());
        }

        public Size GetSize(string name)
        {
            return ClassSystem.ToSize(GetValue(name));
        }

        public void SetSize(string name, Size value)
        {
            SetValue(name, ClassSystem.ToString(value));
        }

        public Point GetPoint(string name)
        {
            return ClassSystem.ToPoint(GetValue(name));
        }

        public void SetPoint(string name, Point value)
        {
            SetValue(name, ClassSystem.ToString(value));
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EditMyBlocks
{
    /// <summary>
    /// Outcome of reading a library file.
    /// </summary>
    public class ClassResult
    {
        public bool YesError = false;
    }

    /// <summary>
    /// The library being edited and the file it is saved to.
    /// </summary>
    public class ClassData
    {
        public ClassMain Program = null;

        /// <summary>
        /// Null until a library is loaded.
        /// </summary>
        public XAML.ToolboxSettings Data = null;

        public string FileName { get; set; } = "";

        public bool IsNull => Data == null;

        /// <summary>
        /// A file that can't be read or holds no library leaves Data and FileName as they were.
        /// </summary>
        public ClassResult LoadFile(string file)
        {
            try
            {
                Data = Serializer.Deserialize<XAML.ToolboxSettings>(File.ReadAllText(file));
                FileName = file;
                return new ClassResult();
            }
            catch
            {
                return new ClassResult { YesError = true };
            }
        }

        /// <summary>
        /// An empty library that will be saved to the given file.
        /// </summary>
        public void LoadDefaultData(string file)
        {
            Data = Serializer.Deserialize<XAML.ToolboxSettings>(Properties.Resources.defaulttemplate);
            FileName = file;
        }

        public ClassCategory GetCategory()
        {
            if (Data == null) return null;
            return new ClassCategory(this) { ToolboxSettings = Data };
        }

        public void SaveFile()
        {
            SaveFile(FileName);
        }

        public void SaveFile(string file)
        {
            File.WriteAllBytes(file, Serializer.Serialize(Data));
        }

        public void Clear()
        {
            Data.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings.Clear();
        }

        /// <summary>
        /// Adds the blocks of another library, skipping those whose script is already here; a file
        /// that can't be read adds nothing.
        /// </summary>
        public void AppendFile(string file)
        {
            ClassData other = new ClassData();
            if (other.LoadFile(file).YesError) return;

            ClassCategory category = GetCategory();
            foreach (ClassToolbox toolbox in other.GetCategory().GetToolbox())
            {
                category.AddToolbox(toolbox, true);
            }
            CorrectDuplicateBlocks();
        }

        /// <summary>
        /// A block whose internal name repeats an earlier block's gets a new one.
        /// </summary>
        public void CorrectDuplicateBlocks()
        {
            HashSet<string> names = new HashSet<string>();
            foreach (ClassToolbox toolbox in GetCategory().GetToolbox())
            {
                if (!names.Add(toolbox.InternalName))
                {
                    toolbox.UpdateInternalName();
                    names.Add(toolbox.InternalName);
                }
            }
        }

        /// <summary>
        /// One line per block and property name that is not allowed, or "" when all are.
        /// </summary>
        public string CheckPropertyNames()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ClassToolbox toolbox in GetCategory().GetToolbox())
            {
                foreach (ClassProperty property in toolbox.GetProperties())
                {
                    if (toolbox.CheckPropertyName(property, property.Name) != null)
                        sb.AppendLine(toolbox + ": " + property.Name);
                }
            }
            return sb.ToString();
        }
    }
}

/*
 * Adapts one block's XAML item settings for a property grid. ClassAttributes keeps no values of
 * its own: every property reads and writes straight through Toolbox.ToolboxItemSettings. Width,
 * height and version are held there as strings and converted to and from int, so Toolbox has to be
 * assigned before any property is touched. Image is shown through BlockImageConverter as a short
 * label and edited with BlockImageEditor.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EditMyBlocks
{
    public class ClassAttributes : GlobalizedObject
    {
        /// <summary>
        /// Not written to XML; after the parameterless constructor it stays null until assigned.
        /// </summary>
        [XmlIgnore]
        public ClassToolbox Toolbox = null;

        public ClassAttributes()
        {
        }

        public ClassAttributes(ClassToolbox toolbox)
        {
            Toolbox = toolbox;
        }

        [GlobalizedProperty("Attributes.DisplayName", Description = "Attributes.DisplayName.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string DisplayName
        {
            get
            {
                // A null setting is shown as an empty string, so the grid never receives null.
                return Toolbox.ToolboxItemSettings.DisplayName ?? "";
            }
            set
            {
                Toolbox.ToolboxItemSettings.DisplayName = value;
            }
        }

        /// <summary>
        /// Both the property grid and XmlSerializer honour ShouldSerialize methods; returning false
        /// keeps the value out of serialized output and shows it in the grid as unchanged from
        /// default.
        /// </summary>
        public bool ShouldSerializeDisplayName() { return false; }

        [GlobalizedProperty("Attributes.FriendlyName", Description = "Attributes.FriendlyName.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string FriendlyName
        {
            get
            {
                return Toolbox.ToolboxItemSettings.FriendlyName ?? "";
            }

            set
            {
                Toolbox.ToolboxItemSettings.FriendlyName = value;
            }
        }

        public bool ShouldSerializeFriendlyName() { return false; }

        /// <summary>
        /// Repaint makes the grid redraw after an edit, so the converted label follows the new
        /// value.
        /// </summary>
        [GlobalizedProperty("Attributes.Image", Description = "Attributes.Image.Description", Table = "EditMyBlocks.Properties.Resources")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(BlockImageEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BlockImageConverter))]
        public string Image
        {
            get
            {
                return Toolbox.ToolboxItemSettings.Image ?? "";
            }
            set
            {
                Toolbox.ToolboxItemSettings.Image = value;
            }
        }

        public bool ShouldSerializeImage() { return false; }

        [GlobalizedProperty("Attributes.Width", Description = "Attributes.Width.Description", Table = "EditMyBlocks.Properties.Resources")]
        public int Width
        {
            get
            {
                return ClassSystem.ToInt32(Toolbox.ToolboxItemSettings.Width);
            }
            set
            {
                // Stored as text in the settings, e.g. 200 becomes "200".
                Toolbox.ToolboxItemSettings.Width = value.ToString();
            }
        }

        public bool ShouldSerializeWidth() { return false; }

        [GlobalizedProperty("Attributes.Height", Description = "Attributes.Height.Description", Table = "EditMyBlocks.Properties.Resources")]
        public int Height
        {
            get
            {
                return ClassSystem.ToInt32(Toolbox.ToolboxItemSettings.Height);
            }
            set
            {
                Toolbox.ToolboxItemSettings.Height = value.ToString();
            }
        }

        public bool ShouldSerializeHeight() { return false; }

        /// <summary>
        /// Read-only in the grid only; code such as ClassCategory.AddToolbox still sets it through
        /// the setter.
        /// </summary>
        [GlobalizedProperty("Attributes.Version", Description = "Attributes.Version.Description", Table = "EditMyBlocks.Properties.Resources")]
        [ReadOnly(true)]
        public int Version
        {
            get
            {
                return ClassSystem.ToInt32(Toolbox.ToolboxItemSettings.Version);
            }
            set
            {
                Toolbox.ToolboxItemSettings.Version = value.ToString();
            }
        }

        public bool ShouldSerializeVersion() { return false; }

        /// <summary>
        /// Hidden from the grid; ClassToolbox.ChangeNameFunction copies this name into the block's
        /// code.
        /// </summary>
        [Browsable(false)]
        public string InternalName
        {
            get
            {
                return Toolbox.ToolboxItemSettings.InternalName ?? "";
            }
            set
            {
                Toolbox.ToolboxItemSettings.InternalName = value;
            }
        }

        public bool ShouldSerializeInternalName() { return false; }
    }

    /// <summary>
    /// Turns the image string into a display label for the grid, and because CanConvertFrom is
    /// false no text can be typed in its place.
    /// </summary>
    class BlockImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if(value is string s)
            {
                // A data URI such as "data:image/png;base64,..." shows ImageIsSet; any other
                // string, the empty one included, shows ImageDefault, and a non-string shows
                // nothing.
                if(s.StartsWith("data:"))
                    return Properties.Resources.ImageIsSet;

                return Properties.Resources.ImageDefault;
            }
            return "";
        }
    }
}

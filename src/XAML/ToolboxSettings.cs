using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace EditMyBlocks.XAML
{
    /// <summary>
    /// Root of a library file: the library's name and its collection of blocks.
    /// </summary>
    public class ToolboxSettings
    {
        public string Name;
        public ToolboxSettingsItemsSettings ToolboxSettingsItemsSettings;
    }

    public class ToolboxSettingsItemsSettings
    {
        public ToolboxItemSettingsCollection ToolboxItemSettingsCollection;
    }

    public class ToolboxItemSettingsCollection
    {
        public List<ToolboxItemSettings> ToolboxItemSettings;

        /// <summary>
        /// A name that no block of the collection holds. It is a letter prefix and hex digits, so
        /// it fits into a script function name and never starts with RobotBlock.
        /// </summary>
        public string GenerateInternalName()
        {
            string name;
            do
            {
                name = "MyBlock_" + ClassSystem.GetUniqueId();
            }
            while (ToolboxItemSettings != null && ToolboxItemSettings.Any(i => i.InternalName == name));
            return name;
        }
    }

    /// <summary>
    /// One block. Every value is kept as text, as the designer reads it; the script is kept as
    /// CDATA so it comes back unchanged.
    /// </summary>
    public class ToolboxItemSettings
    {
        public string InternalName;
        public string DisplayName;
        public string FriendlyName;
        public string Image;
        public string Width;
        public string Height;
        public string Version;
        public string Invisible;
        public string NoDelete;
        public string PathStyle;
        public string PathStyle_DragThumb;
        public string PathToImage;
        public string PathToToolboxImage;
        public string ImageType;
        public string Proportional;
        public string TextColor;
        public XmlCDataSection ToolboxItemSettingsCode;
        public ToolboxItemSettingsConnectorsSettings ToolboxItemSettingsConnectorsSettings;
        public ToolboxItemSettingsProperties ToolboxItemSettingsProperties;
    }

    public class ToolboxItemSettingsConnectorsSettings
    {
        public ConnectorsSettingsCollection ConnectorsSettingsCollection;
    }

    public class ConnectorsSettingsCollection
    {
        public List<ConnectorSettings> ConnectorSettings;
    }

    public class ConnectorSettings
    {
        public string Name;
        public string Orientation;
        public string RelativePosition;
        public string MaxInConnections;
        public string MaxOutConnections;
        public string Caption;
        public string Color;
    }

    public class ToolboxItemSettingsProperties
    {
        public PropertiesCollection PropertiesCollection;
    }

    public class PropertiesCollection
    {
        public List<Property> Property;
    }

    public class Property
    {
        public string Name;
        public string Caption;
        public string Tooltip;
        public string CatalogName;
        public string Type;
        public string Value;
        public string EnumVariants;
        public string Visible;
        public string DefaultValue;
    }
}

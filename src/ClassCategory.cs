/*
 * Wraps one category's XAML toolbox settings and manages the list of block items inside it.
 * GetToolbox hands out fresh ClassToolbox wrappers over the stored item settings. The AddToolbox
 * overloads, DeleteToolbox and Swap change that same item list in place, so wrappers and the XAML
 * tree share one set of settings objects. The parameterless AddToolbox builds a complete default
 * block in order: attributes, generated internal name, default code, four connectors, the
 * error-handling properties and the renamed function, and appends it last.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EditMyBlocks
{
    public class ClassCategory
    {
        /// <summary>
        /// Owning data object; FileName and Name are read through it.
        /// </summary>
        public readonly ClassData Parent = null;

        /// <summary>
        /// Null until loaded; ToString and GetToolbox treat null as empty, but the add, delete and
        /// swap methods expect the whole path down to the item list to exist.
        /// </summary>
        public XAML.ToolboxSettings ToolboxSettings = null;

        public string Caption { get; set; } = "";
        public string Version { get; set; } = "";

        public ClassCategory(ClassData parent)
        {
            Parent = parent;
        }

        public string FileName => Parent.FileName;

        /// <summary>
        /// Drops folder and extension, e.g. a FileName of "folder\blocks.xml" gives "blocks".
        /// </summary>
        public string Name  =>  Path.GetFileNameWithoutExtension(FileName);

        public override string ToString()
        {
            if(ToolboxSettings == null)
                return "";

            return ToolboxSettings.Name;
        }

        /// <summary>
        /// Builds new wrappers on each call, so caches kept on a ClassToolbox (attributes,
        /// properties) are not shared between calls.
        /// </summary>
        public IEnumerable<ClassToolbox> GetToolbox()
        {
            List<ClassToolbox> list = new List<ClassToolbox>();
            if(ToolboxSettings==null)
                return list;

            // Any missing link in the chain to the item list ends the loop silently and returns
            // what was collected so far, usually an empty list.
            try
            {
                foreach(var i in ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings)
                {
                    list.Add(new ClassToolbox(this) { ToolboxItemSettings = i });
                }
            } catch { }
            return list;
        }

        internal void AddToolbox()
        {
            // Numbers the default captions from the current count, e.g. three existing items give
            // "My block 4".
            int n = ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings.Count + 1;

            var itemsettings = new XAML.ToolboxItemSettings();

            var tb = new ClassToolbox(this) { ToolboxItemSettings = itemsettings };

            // The attribute wrapper writes straight into itemsettings, so these assignments land
            // in the new XAML item.
            var attr = tb.GetAttributes();

            attr.DisplayName = $"My block {n}";
            attr.FriendlyName = $"My block {n}";
            attr.Width = 200;
            attr.Height = 75;
            attr.Version = 1;

            // The name must be set before ChangeNameFunction below, which copies it into the
            // default code.
            tb.ToolboxItemSettings.InternalName = this.ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.GenerateInternalName();
            tb.ToolboxItemSettings.Invisible = "False";
            tb.ToolboxItemSettings.NoDelete = "False";
            tb.ToolboxItemSettings.PathStyle = "{StaticResource MyBlockRectangle}";
            tb.ToolboxItemSettings.PathStyle_DragThumb = "{StaticResource MyBlockRectangle_DragThumb}";
            tb.ToolboxItemSettings.PathToImage = @"ExternalToolboxes\Image\icon_MyBlocks.png";
            tb.ToolboxItemSettings.PathToToolboxImage = @"ExternalToolboxes\Image\icon_MyBlocks.png";
            tb.ToolboxItemSettings.ImageType = "LeftImage";
            tb.ToolboxItemSettings.Proportional = "False";
            tb.ToolboxItemSettings.TextColor = "#FF000000";
            // Stored as a CDATA section through the FullCode setter; ChangeNameFunction later
            // rewrites the function name inside this text.
            tb.FullCode = Properties.Resources.defaultcode;

            itemsettings.ToolboxItemSettingsConnectorsSettings = new XAML.ToolboxItemSettingsConnectorsSettings();
            itemsettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection = new XAML.ConnectorsSettingsCollection();
            itemsettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection.ConnectorSettings = new List<XAML.ConnectorSettings>();
            // AddFourConnections expects the connector list to exist, which is why it is created
            // just above.
            tb.AddFourConnections();

            itemsettings.ToolboxItemSettingsProperties = new XAML.ToolboxItemSettingsProperties();
            itemsettings.ToolboxItemSettingsProperties.PropertiesCollection = new XAML.PropertiesCollection();
            itemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property = new List<XAML.Property>();
            // Adds the four "Error processing" properties that ClassToolbox.GetProperties leaves
            // out of the visible list.
            AddErrorsProperties(itemsettings);

            tb.ChangeNameFunction();

            // Appended only once the item is fully built.
            ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings.Add(itemsettings);
        }

        /// <summary>
        /// Creates each missing level of the properties path and returns a new empty property that
        /// is already appended to the list.
        /// </summary>
        internal XAML.Property NewProperty(XAML.ToolboxItemSettings toolboxitemsettings)
        {
            if(toolboxitemsettings.ToolboxItemSettingsProperties==null)
                toolboxitemsettings.ToolboxItemSettingsProperties = new XAML.ToolboxItemSettingsProperties();

            if(toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection == null)
                toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection = new XAML.PropertiesCollection();

            if(toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property == null)
                toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property = new List<XAML.Property>();

            XAML.Property property = new XAML.Property(); // создаём свойство
            toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Add(property); // добавляем в коллекцию
            return property;
        }

        /// <summary>
        /// Fills the four standard error-handling properties, all in the "Error processing"
        /// catalog; the first three are enums defaulting to "Default", while ErrorMessage is a
        /// Variable bound to $ErrorMessage.
        /// </summary>
        private void AddErrorsProperties(XAML.ToolboxItemSettings toolboxitemsettings)
        {
            var p = NewProperty(toolboxitemsettings);
            p.Name = "ErrorLevel";
            p.Caption = "Уровень обработки";
            p.Tooltip = "Выбор уровня обработки ошибок. Возможные значения: \"Default\" - по умолчанию; \"Ignore\" - ошибки игнорируются; \"Handle\" - ошибки обрабатываются. Если выбрано значение \"Default\", то будет использоваться значение блока \"Старт\" данной диаграммы";
            p.CatalogName = "Error processing";
            p.Type = "Enum";
            p.Value = "Default";
            p.EnumVariants = "Default;Ignore;Handle";
            p.Visible = "True";
            p.DefaultValue = "\"\"";

            var p2 = NewProperty(toolboxitemsettings);
            p2.Name = "ErrorDirection";
            p2.Caption = "Направление выхода";
            p2.Tooltip = "Выбор направления выхода из блока при возникновении ошибки. Возможные значения: \"Default\" - по умолчанию; \"Right / On Error\" - направо или по ошибке; \"Bottom\" - вниз. Данное свойство позволяет определить направление выхода при возникновении ошибок для блоков не содержащих коннектора \"Если ошибка\" (например блок \"Условие\"). Если выбрано значение \"Default\", то будет использоваться значение блока \"Старт\" данной диаграммы";
            p2.CatalogName = "Error processing";
            p2.Type = "Enum";
            p2.Value = "Default";
            p2.EnumVariants = "Default;Right / On Error;Bottom";
            p2.Visible = "True";
            p2.DefaultValue = "\"\"";
 
            var p3 = NewProperty(toolboxitemsettings);
            p3.Name = "ReportLevel";
            p3.Caption = "Уровень сообщений";
            p3.Tooltip = "Выбор уровня сообщений, которые будут выводить блоки при работе. Возможные значения: \"Default\" - по умолчанию; \"Release\" - вывод отключен; \"Debug\" - вывод основной информации; \"Detailed\" - вывод подробной информации. Если выбрано значение \"Default\", то будет использоваться значение блока \"Старт\" данной диаграммы";
            p3.CatalogName = "Error processing";
            p3.Type = "Enum";
            p3.Value = "Default";
            p3.EnumVariants = "Default;Release;Debug;Detailed";
            p3.Visible = "True";
            p3.DefaultValue = "\"\"";

            var p4 = NewProperty(toolboxitemsettings);
            p4.Name = "ErrorMessage";
            p4.Caption = "Текст ошибки";
            p4.Tooltip = "[Текст] Возвращает подробную информацию об ошибке в случае некорректного выполнения работы блока";
            p4.CatalogName = "Error processing";
            p4.Type = "Variable";
            p4.Value = "$ErrorMessage";
            p4.EnumVariants = "";
            p4.Visible = "True";
            p4.DefaultValue = "\"\"";

            // NewProperty has already appended p to p4, so this pass removes them together with
            // any older entries of the same names; adding them again below leaves exactly one of
            // each, at the end of the list in this order.
            for(int i = 0; i < toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Count; i++)
            {
                var p5 = toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property[i];
                if(p5.Name == p.Name ||
                   p5.Name == p2.Name ||
                   p5.Name == p3.Name ||
                   p5.Name == p4.Name)
                {
                    toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.RemoveAt(i);
                    // Step back after RemoveAt so the element that slid into index i is checked
                    // too.
                    i--;
                }
            }

            toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Add(p);
            toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Add(p2);
            toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Add(p3);
            toolboxitemsettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Add(p4);
        }


        /// <summary>
        /// With checkExists, an item whose code text equals the new one's counts as already present
        /// and nothing is added.
        /// </summary>
        public void AddToolbox(ClassToolbox newtoolbox, bool checkExists = false)
        {
            if(checkExists)
            {
                foreach(var item in ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings)
                {
                    if(item.ToolboxItemSettingsCode.InnerText == newtoolbox.ToolboxItemSettings.ToolboxItemSettingsCode.InnerText)
                    {
                        return;
                    }
                }
            }
            // Re-parent first so the wrapper's FileName and UpdateInternalName resolve against
            // this category.
            newtoolbox.SetParent(this);
            ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings.Add(newtoolbox.ToolboxItemSettings);
        }

        /// <summary>
        /// Adds every wrapper without any duplicate check.
        /// </summary>
        public void AddToolbox(ClassToolbox[] listtoolbox)
        {
            foreach(var newtoolbox in listtoolbox)
            {
                newtoolbox.SetParent(this);
                ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings.Add(newtoolbox.ToolboxItemSettings);
            }
        }

        public void DeleteToolbox(ClassToolbox toolbox)
        {
            // Removes the wrapper's settings object from the list; if it is not there, nothing
            // changes.
            ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings.Remove(toolbox.ToolboxItemSettings);
        }

        /// <summary>
        /// Reorders items by index in the XAML list itself; wrappers from earlier GetToolbox calls
        /// keep pointing at the same settings objects.
        /// </summary>
        internal void Swap(int ind1, int ind2)
        {
            Expressions.Swap(
                ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.ToolboxItemSettings, ind1, ind2);
        }
    }
}

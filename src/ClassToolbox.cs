/*
 * Wraps a single block's XAML item settings for the editor and keeps its code text in step with
 * its properties and name. FullCode holds the block's script as a CDATA section; the zone
 * properties, ChangeZoneProperties and ChangeNameFunction each read the whole text and write it
 * back through FullCode. Properties and Attributes are lazily built caches: GetProperties fills
 * the property cache, the add and delete methods update the XAML list and the cache together, and
 * SwapProperties drops the cache so the next GetProperties rebuilds it in the new order. Serialize
 * and Deserialize turn a whole wrapper into XML text and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;

namespace EditMyBlocks
{
    public class ClassToolbox
    {
        /// <summary>
        /// Not serialized, so a deserialized wrapper has no parent until SetParent is called, as
        /// ClassCategory.AddToolbox does.
        /// </summary>
        [XmlIgnore]
        public ClassCategory Parent = null;

        /// <summary>
        /// The XAML item this wrapper edits; it is serialized with the wrapper, so Serialize and
        /// Deserialize carry it.
        /// </summary>
        public XAML.ToolboxItemSettings ToolboxItemSettings = null;

        public string DisplayName { get; set; } = "";
        public string FriendlyName { get; set; } = "";
        public string Version { get; set; } = "";

        public ClassAttributes Attributes = null;

        /// <summary>
        /// Cache filled by GetProperties; it omits the "Error processing" entries and is reset to
        /// null by SwapProperties.
        /// </summary>
        [TypeConverter(typeof(PropertiesCollectionConverter))]
        public PropertiesCollection Properties = null;

        public ClassToolbox()
        {
        }

        public ClassToolbox(ClassCategory parent)
        {
            Parent = parent;
        }

        internal void SetParent(ClassCategory parent)
        {
            Parent = parent;
        }

        public string FileName => Parent.FileName;

        public string InternalName => ToolboxItemSettings?.InternalName ?? "";

        [XmlIgnore]
        public string FullCode
        {
            get
            {
                // Returns an empty string when the item has no code node.
                return ToolboxItemSettings.ToolboxItemSettingsCode != null ? ToolboxItemSettings.ToolboxItemSettingsCode.Data : "";
            }
            set
            {
                // A throwaway XmlDocument serves only as the factory for the CDATA node; the whole
                // code is replaced on every set.
                ToolboxItemSettings.ToolboxItemSettingsCode = new XmlDocument().CreateCDataSection(value);
            }
        }

        /// <summary>
        /// Replaces the function name in front of the first {{{block_id}}} marker with InternalName
        /// while the marker itself stays, e.g. "function old{{{block_id}}}(" with InternalName
        /// "blk5" becomes "function blk5{{{block_id}}}(", so the method can run again after a
        /// rename.
        /// </summary>
        public void ChangeNameFunction()
        {
            string fullcode = FullCode;

            int ind = fullcode.IndexOf("{{{block_id}}}");
            if(ind < 0)
                return;

            int e = ind;

            // Scans backwards from just before the marker for the nearest "function "; if there is
            // none, or no marker at all, the code is left unchanged.
            ind--;
            while(ind >= 0)
            {
                if(fullcode.Substring(ind).StartsWith("function "))
                {
                    break;
                }
                ind--;
            }
            if(ind < 0)
                return;

            ind += "function ".Length;

            // Removes everything between "function " and the marker, whatever the old name was,
            // then inserts the new one at that spot.
            fullcode = fullcode.Remove(ind, e - ind);

            fullcode = fullcode.Insert(ind, ToolboxItemSettings.InternalName);

            FullCode = fullcode;
        }


        /// <summary>
        /// Regenerates both assignment zones from the property cache, which must already be filled.
        /// Main, custom and required properties go to PropertiesZone; for a property X the line is
        /// $X="{{{X}}}"; for Enum and EnumMulti, $X=${{{X}}}; for Bool, and $X={{{X}}}; otherwise.
        /// Output properties go to OutputZone as {{{X}}}=$X; and any exception is swallowed,
        /// leaving whatever zones were already written.
        /// </summary>
        internal void ChangeZoneProperties()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach(var p in Properties)
                {
                    if(p.CatalogName == CatalogNameEnum.MainProperties || 
                       p.CatalogName == CatalogNameEnum.CustomProperties ||
                       p.CatalogName == CatalogNameEnum.Required)
                    {
                        if(p.Type == TypeEnum.Enum || p.Type == TypeEnum.EnumMulti)
                        {
                            // Each run of six braces in the interpolated string yields three
                            // literal braces, which is how the {{{Name}}} placeholders are
                            // emitted.
                            sb.AppendLine($"${p.Name}=\"{{{{{{{p.Name}}}}}}}\";");
                        }
                        else if(p.Type == TypeEnum.Bool)
                        {
                            sb.AppendLine($"${p.Name}=${{{{{{{p.Name}}}}}}};");
                        }
                        else
                        {
                            sb.AppendLine($"${p.Name}={{{{{{{p.Name}}}}}}};");
                        }
                    }
                }
                // Each zone setter rewrites FullCode, so the second assignment works on text that
                // already contains the first.
                PropertiesZone = sb.ToString();

                sb.Clear();
                foreach(var p in Properties)
                {
                    if(p.CatalogName == CatalogNameEnum.Output)
                    {
                        sb.AppendLine($"{{{{{{{p.Name}}}}}}}=${p.Name};");
                    }
                }
                OutputZone = sb.ToString();
            }
            catch
            {
            }
        }


        /// <summary>
        /// The three zone properties read and replace one named zone inside FullCode through
        /// Expressions.GetZone and SetZone.
        /// </summary>
        [XmlIgnore]
        public string PropertiesZone
        {
            get
            {
                return Expressions.GetZone(FullCode, "PropertiesZone");
            }
            set
            {
                FullCode = Expressions.SetZone(FullCode, "PropertiesZone", value);
            }
        }

        [XmlIgnore]
        public string OutputZone
        {
            get
            {
                return Expressions.GetZone(FullCode, "OutputZone");
            }
            set
            {
                FullCode = Expressions.SetZone(FullCode, "OutputZone", value);
            }
        }

        [XmlIgnore]
        public string CodeZone
        {
            get
            {
                return Expressions.GetZone(FullCode, "CodeZone");
            }
            set
            {
                FullCode = Expressions.SetZone(FullCode, "CodeZone", value);
            }
        }



        // ----------------------------------------------------------------------------

        public override string ToString()
        {
            if(ToolboxItemSettings == null)
                return "";

            return ToolboxItemSettings.DisplayName ?? "";
        }

        /// <summary>
        /// Created once and reused, so all grid edits go through one ClassAttributes bound to this
        /// wrapper.
        /// </summary>
        public ClassAttributes GetAttributes()
        {
            if(Attributes != null)
                return Attributes;

            Attributes = new ClassAttributes(this);

            return Attributes;
        }


        /// <summary>
        /// Builds the cache once from the XAML list, skipping "Error processing" entries so only
        /// user properties are shown; if part of the path is missing the catch returns what was
        /// gathered, possibly an empty collection.
        /// </summary>
        internal PropertiesCollection GetProperties()
        {
            if(Properties != null)
                return Properties;

            Properties = new PropertiesCollection();

            try
            {
                foreach(var propsett in ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property)
                {
                    if(propsett.CatalogName == "Error processing") // не отображаем эти настройки
                        continue;

                    Properties.Add(new ClassProperty { Property = propsett });
                }
            }
            catch { }

            return Properties;
        }


        /// <summary>
        /// Wraps a blank XAML property and runs ClassProperty.Initialize on it before adding it to
        /// both lists.
        /// </summary>
        internal void AddProperty()
        {
            XAML.Property propsett = new XAML.Property(); // создаём свойство

            ClassProperty nprop = new ClassProperty
            {
                Property = propsett
            };
            nprop.Initialize();
            AddProperty(nprop); // добавляем в коллекцию
        }

        /// <summary>
        /// Removes from the XAML list and from the cache; both must already exist.
        /// </summary>
        internal void DeleteProperty(ClassProperty property)
        {
            ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Remove(property.Property);
            Properties.Remove(property);
        }

        internal void AddProperty(ClassProperty property)
        {
            if(ToolboxItemSettings.ToolboxItemSettingsProperties == null)
                ToolboxItemSettings.ToolboxItemSettingsProperties = new XAML.ToolboxItemSettingsProperties();

            if(ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection == null)
                ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection = new XAML.PropertiesCollection();

            if(ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property == null)
                ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property = new List<XAML.Property>();

            // The cache is built before the new property joins the list, so it keeps the others.
            GetProperties();
            ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Add(property.Property);
            Properties.Add(property);
        }

        /// <summary>
        /// Case-insensitive check against every stored property, hidden error-handling ones
        /// included, skipping the property itself by reference so a case-only rename is not a
        /// duplicate; e.g. "count" clashes with an existing "Count".
        /// </summary>
        private bool HasPropertyName(ClassProperty property, string name)
        {
            var properties = ToolboxItemSettings.ToolboxItemSettingsProperties?.PropertiesCollection?.Property;
            return properties != null && properties.Any(p =>
                !ReferenceEquals(p, property.Property) && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns null when the name is acceptable, otherwise a localized message for an empty
        /// name, one with anything but Unicode letters, decimal digits and underscores (e.g.
        /// "my-name"), or a duplicate.
        /// </summary>
        internal string CheckPropertyName(ClassProperty property, string name)
        {
            if(name.Length == 0)
                return EditMyBlocks.Properties.Resources.PropertyNameEmpty;

            if(!Regex.IsMatch(name, @"^[\p{L}\p{Nd}_]+$"))
                return string.Format(EditMyBlocks.Properties.Resources.PropertyNameInvalid, name);

            if(HasPropertyName(property, name))
                return string.Format(EditMyBlocks.Properties.Resources.PropertyNameDuplicate, name);

            return null;
        }

        internal string RenameProperty(ClassProperty property, string oldName)
        {
            // A leading '$' is dropped, e.g. "$Total" is checked as "Total"; on an error the old
            // name is put back and the message returned.
            string name = property.Name.TrimStart('$');
            string error = CheckPropertyName(property, name);
            property.Name = error == null ? name : oldName;
            return error;
        }

        internal string AddPastedProperty(ClassProperty property)
        {
            string name = property.Name.TrimStart('$');
            string newName = name;

            // Appends _2, _3 and so on to the base name until it is free, e.g. with "Total" and
            // "Total_2" taken the paste becomes "Total_3"; an empty name skips the loop and fails
            // the check below.
            for(int suffix = 2; name.Length > 0 && HasPropertyName(property, newName); suffix++)
                newName = name + "_" + suffix;

            string error = CheckPropertyName(property, newName);
            if(error != null)
                return error;

            property.Name = newName;
            AddProperty(property);
            return null;
        }

        /// <summary>
        /// Creates any missing level of the connector path, appends a new XAML connector and
        /// returns an initialized wrapper over it; the connector is already in the list when the
        /// wrapper comes back.
        /// </summary>
        internal ClassConnector AddConnector()
        {
            if(ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings == null)
                ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings = new XAML.ToolboxItemSettingsConnectorsSettings();

            if(ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection == null)
                ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection = new XAML.ConnectorsSettingsCollection();

            if(ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection.ConnectorSettings == null)
                ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection.ConnectorSettings = new List<XAML.ConnectorSettings>();

            XAML.ConnectorSettings connsett = new XAML.ConnectorSettings(); // создаём коннектор
            ToolboxItemSettings.ToolboxItemSettingsConnectorsSettings.ConnectorsSettingsCollection.ConnectorSettings.Add(connsett); // добавляем в коллекцию

            ClassConnector nconn = new ClassConnector
            {
                ConnectorSettings = connsett
            };
            nconn.Initialize();
            return nconn;
        }

        internal string Serialize()
        {
            var data = Serializer.Serialize(this);
            var realdata = ClassSystem.RemoveBOM(data, data.Length);
            return Encoding.UTF8.GetString(realdata);
        }

        internal static ClassToolbox Deserialize(string data)
        {
            // Only text that begins with the <ClassToolbox> root is tried; that case and any
            // deserialization error both give null.
            if(!data.StartsWith("<ClassToolbox>"))
                return null;

            try
            {
                return Serializer.Deserialize<ClassToolbox>(data);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the property by exact name in the full XAML list and swaps it with the previous
        /// entry, unless it is first or that entry belongs to "Error processing".
        /// </summary>
        internal void PropertyUp(ClassProperty property)
        {
            for(int i = 0; i < ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Count; i++)
            {
                var p1 = ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property[i];
                if(p1.Name == property.Name)
                {
                    int ind2 = i - 1;
                    if(ind2 >= 0)
                    {
                        var p2 = ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property[ind2];
                        if(p2.CatalogName != "Error processing")
                        {
                            SwapProperties(i, ind2);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of PropertyUp: moves one place down, never past the last entry and never
        /// into "Error processing" entries such as those ClassCategory.AddErrorsProperties places
        /// at the end.
        /// </summary>
        internal void PropertyDown(ClassProperty property)
        {
            for(int i = 0; i < ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Count; i++)
            {
                var p1 = ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property[i];
                if(p1.Name == property.Name)
                {
                    int ind2 = i + 1;
                    if(ind2 < ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property.Count)
                    {
                        var p2 = ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property[ind2];
                        if(p2.CatalogName != "Error processing")
                        {
                            SwapProperties(i, ind2);
                            return;
                        }
                    }
                }
            }
        }

        internal void SwapProperties(int ind1, int ind2)
        {
            // Dropping the cache makes the next GetProperties rebuild it in the swapped order.
            Properties = null;
            Expressions.Swap(ToolboxItemSettings.ToolboxItemSettingsProperties.PropertiesCollection.Property, ind1, ind2);
        }

        /// <summary>
        /// Adds four connectors: top input, right error output, left input and bottom next output.
        /// </summary>
        public void AddFourConnections()
        {
            // Input connectors take up to 100 incoming links and no outgoing ones; the Error and
            // Next outputs each take a single outgoing link.
            var c = AddConnector();
            c.Name = "Input";
            c.Orientation = OrientationEnum.Top;
            c.RelativePosition = RelativePositionEnum.CenterTop;
            c.MaxInConnections = 100;
            c.MaxOutConnections = 0;
            c.Caption = "";
            c.Color = Color.Black;

            c = AddConnector();
            c.Name = "Error";
            c.Orientation = OrientationEnum.Right;
            c.RelativePosition = RelativePositionEnum.RightMiddle;
            c.MaxInConnections = 0;
            c.MaxOutConnections = 1;
            c.Caption = "Если ошибка";
            c.Color = Color.Red;

            c = AddConnector();
            c.Name = "InputLeft";
            c.Orientation = OrientationEnum.Left;
            c.RelativePosition = RelativePositionEnum.LeftMiddle;
            c.MaxInConnections = 100;
            c.MaxOutConnections = 0;
            c.Caption = "";
            c.Color = Color.Black;

            c = AddConnector();
            c.Name = "Next";
            c.Orientation = OrientationEnum.Bottom;
            c.RelativePosition = RelativePositionEnum.CenterBottom;
            c.MaxInConnections = 0;
            c.MaxOutConnections = 1;
            c.Caption = "";
            c.Color = Color.Black;
        }

        /// <summary>
        /// Takes a fresh name from the parent category's collection and writes it into the code's
        /// function name; any exception, such as one from a missing parent, is swallowed.
        /// </summary>
        internal void UpdateInternalName()
        {
            try
            {
                ToolboxItemSettings.InternalName = Parent.ToolboxSettings.ToolboxSettingsItemsSettings.ToolboxItemSettingsCollection.GenerateInternalName();
                ChangeNameFunction();
            }
            catch
            {
            }
        }
    }
}

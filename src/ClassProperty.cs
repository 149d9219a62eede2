/*
 * Wraps an XAML.Property so a property grid can edit its string fields as typed values, converting
 * CatalogName and Type between enum and text on every access and passing the other fields through
 * with null read as empty. GlobalizedProperty attributes name the resource keys for each field's
 * grid label and description. In a PropertiesCollection each item becomes one grid row titled by
 * Name and described by Tooltip, and ClassPropertyConverter lets that row expand into these
 * fields. Serialize and Deserialize follow the same UTF-8 text scheme as ClassConnector.
 */
using System;

namespace EditMyBlocks
{
    [System.ComponentModel.TypeConverter(typeof(ClassPropertyConverter))]
    public class ClassProperty : GlobalizedObject
    {
        /// <summary>
        /// Must be assigned before any accessor or Initialize runs, since each of them dereferences
        /// it.
        /// </summary>
        public XAML.Property Property = null;

        public ClassProperty()
        {
        }

        [GlobalizedProperty("Property.Name", Description = "Property.Name.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string Name
        {
            get { return Property.Name ?? ""; }
            set { Property.Name = value; }
        }

        /// <summary>
        /// As in ClassConnector, false keeps grid tools from treating the value as changed and to
        /// be persisted; the ShouldSerialize methods below do the same.
        /// </summary>
        public bool ShouldSerializeName()
        { return false; }

        [GlobalizedProperty("Property.Caption", Description = "Property.Caption.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string Caption
        {
            get { return Property.Caption ?? ""; }
            set { Property.Caption = value; }
        }

        public bool ShouldSerializeCaption()
        { return false; }

        [GlobalizedProperty("Property.Tooltip", Description = "Property.Tooltip.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string Tooltip
        {
            get { return Property.Tooltip ?? ""; }
            set { Property.Tooltip = value; }
        }

        public bool ShouldSerializeTooltip()
        { return false; }

        [GlobalizedProperty("Property.CatalogName", Description = "Property.CatalogName.Description", Table = "EditMyBlocks.Properties.Resources")]
        public CatalogNameEnum CatalogName
        {
            get { return ToCatalogName(Property.CatalogName); }
            set { Property.CatalogName = FromCatalogName(value); }
        }
        /// <summary>
        /// Matching is exact, including the space and lowercase in "Custom properties"; anything
        /// else, "Main properties" included, becomes MainProperties.
        /// </summary>
        public static CatalogNameEnum ToCatalogName(string value)
        {
            if (value == "Output") return CatalogNameEnum.Output;
            else
                if (value == "Required") return CatalogNameEnum.Required;
            else
                if (value == "Custom properties") return CatalogNameEnum.CustomProperties;
            else
                    return CatalogNameEnum.MainProperties;
        }
        /// <summary>
        /// MainProperties and any unlisted value are written as "Main properties", which
        /// ToCatalogName reads back through its fallback.
        /// </summary>
        public static string FromCatalogName(CatalogNameEnum value)
        {
            if (value == CatalogNameEnum.Output) return "Output";
            else
                if (value == CatalogNameEnum.Required) return "Required";
            else
                if (value == CatalogNameEnum.CustomProperties) return "Custom properties";
            else
                    return "Main properties";
        }

        public bool ShouldSerializeCatalogName()
        { return false; }

        [GlobalizedProperty("Property.Type", Description = "Property.Type.Description", Table = "EditMyBlocks.Properties.Resources")]
        public TypeEnum Type
        {
            get { return ToTypeEnum(Property.Type); }
            set { Property.Type = FromTypeEnum(value); }
        }

        /// <summary>
        /// Exact, case-sensitive match; null, empty or unknown text such as "int64" gives
        /// Expression, and "Expression" itself arrives only through this fallback.
        /// </summary>
        public static TypeEnum ToTypeEnum(string value)
        {
            if (value == "Variable") return TypeEnum.Variable;
            else
                if (value == "Enum") return TypeEnum.Enum;
            else
                if (value == "EnumMulti") return TypeEnum.EnumMulti;
            else
                if (value == "Int64") return TypeEnum.Int64;
            else
                if (value == "Bool") return TypeEnum.Bool;
            else
                return TypeEnum.Expression;
        }
        /// <summary>
        /// Expression and any unlisted value are written as "Expression", which reads back as
        /// Expression.
        /// </summary>
        public static string FromTypeEnum(TypeEnum value)
        {
            if (value == TypeEnum.Variable) return "Variable";
            else
                if (value == TypeEnum.Enum) return "Enum";
            else
                if (value == TypeEnum.EnumMulti) return "EnumMulti";
            else
                if (value == TypeEnum.Int64) return "Int64";
            else
                if (value == TypeEnum.Bool) return "Bool";
            else
                return "Expression";
        }

        public bool ShouldSerializeType()
        { return false; }

        [GlobalizedProperty("Property.Value", Description = "Property.Value.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string Value
        {
            get { return Property.Value ?? ""; }
            set { Property.Value = value; }
        }

        public bool ShouldSerializeValue()
        { return false; }

        [GlobalizedProperty("Property.EnumVariants", Description = "Property.EnumVariants.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string EnumVariants
        {
            get { return Property.EnumVariants ?? ""; }
            set { Property.EnumVariants = value; }
        }

        public bool ShouldSerializeEnumVariants()
        { return false; }

        [GlobalizedProperty("Property.DefaultValue", Description = "Property.DefaultValue.Description", Table = "EditMyBlocks.Properties.Resources")]
        public string DefaultValue
        {
            get { return Property.DefaultValue ?? ""; }
            set { Property.DefaultValue = value; }
        }

        public bool ShouldSerializeDefaultValue()
        { return false; }

        /// <summary>
        /// Name is the text shown for the item, including through ClassPropertyConverter.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Sets defaults through the setters, so Property must already be assigned; Caption and
        /// DefaultValue are left unchanged, and Visible is written directly as "True" since no
        /// wrapper property covers it.
        /// </summary>
        internal void Initialize()
        {
            Name = "";
            Tooltip = "";
            CatalogName = CatalogNameEnum.MainProperties;
            Type = TypeEnum.Expression;
            Value = "";
            EnumVariants = "";
            Property.Visible = "True";
        }

        internal string Serialize()
        {
            // Same steps as ClassConnector.Serialize: Serializer bytes, then
            // ClassSystem.RemoveBOM, then UTF-8 decoding.
            byte[] buf = Serializer.Serialize(this);
            byte[] buf2 = ClassSystem.RemoveBOM(buf, buf.Length);
            return System.Text.Encoding.UTF8.GetString(buf2);
        }
        internal static ClassProperty Deserialize(string data)
        {
            // Only text starting exactly with "<ClassProperty>" is tried, and a failure inside
            // Serializer returns null instead of throwing.
            if (!data.StartsWith("<ClassProperty>")) return null;
            try
            {
                return Serializer.Deserialize<ClassProperty>(data);
            }
            catch { return null; }
        }
    }
}

/*
 * Makes a PropertyGrid show localized property labels and help texts. GlobalizedObject answers the
 * grid's type-description queries through TypeDescriptor and returns its browsable properties
 * wrapped in GlobalizedPropertyDescriptor. That wrapper forwards values, type and read-only state
 * to the wrapped descriptor and replaces only DisplayName and Description, which it looks up in a
 * ResourceManager on every read. A GlobalizedPropertyAttribute on a property can change the
 * resource key and the resource table; without it, defaults from the type and property name apply.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;

namespace EditMyBlocks
{
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor basePropertyDescriptor;
        private string localizedName = "";
        private string localizedDescription = "";

        /// <summary>
        /// The base constructor copies the name and attributes from the wrapped descriptor, and all
        /// value access goes through the stored reference.
        /// </summary>
        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override string DisplayName
        {
            get
            {
                string table = "";
                string name = "";
                foreach (Attribute attribute in basePropertyDescriptor.Attributes)
                {
                    // The type must match exactly, so a subclass of the attribute is ignored.
                    // Because AllowMultiple is false, at most one is found.
                    if (attribute.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        name = ((GlobalizedPropertyAttribute)attribute).Name;
                        table = ((GlobalizedPropertyAttribute)attribute).Table;
                    }
                }
                // By default the table is the component type's full name, which is the base name
                // of that class's resources; for example, type Foo in namespace EditMyBlocks gives
                // "EditMyBlocks.Foo". The default key is the unlocalized display name. GetString
                // looks up the thread's CurrentUICulture, which ClassMain.LoadLanguage sets, and a
                // missing key falls back to the unlocalized name.
                if (table.Length == 0) table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                if (name.Length == 0) name = basePropertyDescriptor.DisplayName;
                // A new ResourceManager is built on every read. A base name with no resources at
                // all makes GetString throw MissingManifestResourceException instead of returning
                // null.
                ResourceManager resManager = new ResourceManager(table, basePropertyDescriptor.ComponentType.Assembly);
                string s = resManager.GetString(name);
                localizedName = s ?? basePropertyDescriptor.DisplayName;
                return localizedName;
            }
        }

        public override string Description
        {
            get
            {
                string table = "";
                string description = "";
                foreach (Attribute attribute in basePropertyDescriptor.Attributes)
                {
                    if (attribute.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        description = ((GlobalizedPropertyAttribute)attribute).Description;
                        table = ((GlobalizedPropertyAttribute)attribute).Table;
                    }
                }
                if (table.Length == 0) table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                // With no Description in the attribute, the key is the unlocalized display name
                // plus "Description", even when the attribute sets Name; for example, "Width"
                // gives "WidthDescription". A missing entry yields an empty help text rather than
                // the key.
                if (description.Length == 0) description = basePropertyDescriptor.DisplayName + "Description";
                ResourceManager resManager = new ResourceManager(table, basePropertyDescriptor.ComponentType.Assembly);
                string s = resManager.GetString(description);
                localizedDescription = s ?? "";
                return localizedDescription;
            }
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override string Name
        {
            get { return basePropertyDescriptor.Name; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }

        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }
    }

    /// <summary>
    /// Name is set through the constructor, and Description and Table as named arguments. An empty
    /// string in any of them selects the default used by the descriptor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        private string resourceName = "";
        private string resourceDescription = "";
        private string resourceTable = "";

        public GlobalizedPropertyAttribute(string name)
        {
            resourceName = name;
        }

        public string Name
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public string Description
        {
            get { return resourceDescription; }
            set { resourceDescription = value; }
        }

        public string Table
        {
            get { return resourceTable; }
            set { resourceTable = value; }
        }
    }

    /// <summary>
    /// Base of the objects shown in a property grid: it lists its own browsable properties, each
    /// wrapped in a GlobalizedPropertyDescriptor, so labels and descriptions come from resources.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        /// <summary>
        /// Each query passes noCustomTypeDesc true, so TypeDescriptor reads the class's own
        /// metadata instead of calling back into this ICustomTypeDescriptor, which would recurse.
        /// </summary>
        public String GetClassName()
        { return TypeDescriptor.GetClassName(this, true); }
        public AttributeCollection GetAttributes()
        { return TypeDescriptor.GetAttributes(this, true); }
        public String GetComponentName()
        { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter()
        { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent()
        { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty()
        { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType)
        { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents()
        { return TypeDescriptor.GetEvents(this, true); }
        /// <summary>
        /// Tells the grid that the values of every listed property are read from and written to
        /// this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        { return this; }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection globalizedProps = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this, attributes, true))
            {
                // Non-browsable properties are dropped here, whatever attribute filter the caller
                // passed.
                if (pd.IsBrowsable) globalizedProps.Add(new GlobalizedPropertyDescriptor(pd));
            }
            return globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }
    }
}

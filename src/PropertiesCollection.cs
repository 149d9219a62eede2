using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EditMyBlocks
{
    /// <summary>
    /// Custom type description makes the grid list each item as its own row instead of the
    /// collection's own members.
    /// </summary>
    public class PropertiesCollection : System.Collections.CollectionBase, ICustomTypeDescriptor
    {
        public PropertiesCollection()
        {
        }
        public void Add(ClassProperty val)
        {
            base.List.Add(val);
        }
        public void Remove(ClassProperty val)
        {
            base.List.Remove(val);
        }
        public int IndexOf(ClassProperty val)
        {
            for (int i = 0; i < base.List.Count; i++)
            {
                ClassProperty cp = base.List[i] as ClassProperty;
                // Items match by Name, not by reference, so the first item with an equal name is
                // returned. A null val, or a non-ClassProperty in the list, throws.
                if (cp.Name == val.Name) return i;
            }
            return -1;
        }
        public ClassProperty this[int index]
        {
            get { return (ClassProperty)base.List[index]; }
        }
        /// <summary>
        /// Typed, so a foreach over the collection gives ClassProperty items.
        /// </summary>
        public new IEnumerator<ClassProperty> GetEnumerator()
        {
            foreach (ClassProperty cp in base.List) yield return cp;
        }

        //ICustomTypeDescriptor-related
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
        /// Called to get the owner of a specified property.
        /// </summary>
        /// <param name="pd">A <see cref="PropertyDescriptor"/> that represents the property whose owner is to be found.</param>
        /// <returns>An <see cref="Object"/> that represents the owner of the specified property.</returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor is owned by the collection, which resolves the item by index.
            return this;
        }
        /// <summary>
        /// Called to get the properties of a specified component.
        /// </summary>
        /// <param name="attributes">An array of type <see cref="Attribute"/> that is used as a filter.</param>
        /// <returns>A <see cref="PropertyDescriptorCollection"/> that represents the filtered properties for this component instance.</returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is ignored, so every item is listed.
            return GetProperties();
        }

        /// <summary>
        /// Called to get the properties of a specified component.
        /// </summary>
        /// <returns>A <see cref="PropertyDescriptorCollection"/> that represents the properties for this component.</returns>

        public PropertyDescriptorCollection GetProperties()
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            // Iterate the list of properties
            for (int i = 0; i < base.List.Count; i++)
            {
                // Create a property descriptor for the item and add to the property descriptor collection
                PropertiesCollectionPropertyDescriptor pd = new PropertiesCollectionPropertyDescriptor(this, i);
                // Each descriptor holds only a position, so it refers to whatever item sits at
                // that index later. An empty collection yields an empty grid.
                pds.Add(pd);
            }
            // return the property descriptor collection
            return pds;
        }
    }

    /// <summary>
    /// One grid row of a PropertiesCollection: the item at a position, shown under its Name.
    /// </summary>
    public class PropertiesCollectionPropertyDescriptor : PropertyDescriptor
    {
        private PropertiesCollection collection = null;
        private int index = -1;

        public PropertiesCollectionPropertyDescriptor(PropertiesCollection coll, int idx) :
            base("#" + idx.ToString(), null)
        {
            collection = coll;
            index = idx;
        }

        public override AttributeCollection Attributes
        {
            get { return new AttributeCollection(null); }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return collection.GetType(); }
        }

        public override string DisplayName
        {
            get { return collection[index].Name; }
        }

        public override string Description
        {
            get { return collection[index].Tooltip; }
        }

        public override object GetValue(object component)
        {
            return collection[index];
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            get { return collection[index].GetType(); }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        /// <summary>
        /// The row holds the item itself; only its fields are edited.
        /// </summary>
        public override void SetValue(object component, object value)
        {
        }
    }

    /// <summary>
    /// Shows the collection without its type name and expands it into its items.
    /// </summary>
    internal class PropertiesCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is PropertiesCollection)
                return "";
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

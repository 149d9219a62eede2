/*
 * Shows a ClassProperty as its Name when a grid asks for text, while ExpandableObjectConverter
 * handles every other conversion and lets the grid expand its fields.
 */
namespace EditMyBlocks
{
    internal class ClassPropertyConverter : System.ComponentModel.ExpandableObjectConverter
    {
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context,
        System.Globalization.CultureInfo culture, object value,
        System.Type destType)
        {
            if (destType == typeof(string)
            && value is ClassProperty cp)
            {
                return cp.ToString();
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

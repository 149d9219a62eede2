/*
 * Exposes the string fields of an XAML.ConnectorSettings object as typed, grid-editable
 * properties, converting enum, integer and color values on every get and set, so the wrapper keeps
 * no state besides that reference. Serialize and Deserialize turn the whole wrapper into UTF-8
 * text and back, and Deserialize returns null instead of throwing on text it rejects.
 */
using System;

namespace EditMyBlocks
{
    public class ClassConnector
    {
        /// <summary>
        /// Null until a caller assigns it; every property accessor and Initialize dereference it,
        /// so it must be set first.
        /// </summary>
        public XAML.ConnectorSettings ConnectorSettings = null;
        public ClassConnector()
        {
        }
        public string Name
        {
            get { return ConnectorSettings.Name ?? ""; }
            set { ConnectorSettings.Name = value; }
        }

        /// <summary>
        /// False tells component-model tools such as PropertyGrid that the value needs no
        /// persisting, so the grid never marks it as changed; the other ShouldSerialize methods
        /// here work alike.
        /// </summary>
        public bool ShouldSerializeName()
        { return false; }

        public OrientationEnum Orientation
        {
            get { return ToOrientationEnum(ConnectorSettings.Orientation); }
            set { ConnectorSettings.Orientation = FromOrientationEnum(value); }
        }
        /// <summary>
        /// Exact, case-sensitive match; null, empty or other text such as "top" gives None.
        /// </summary>
        public static OrientationEnum ToOrientationEnum(string value)
        {
            if (value == "Top") return OrientationEnum.Top;
            else
                if (value == "Bottom") return OrientationEnum.Bottom;
            else
                if (value == "Right") return OrientationEnum.Right;
            else
                if (value == "Left") return OrientationEnum.Left;
            else
                    return OrientationEnum.None;
        }
        /// <summary>
        /// None and any unlisted value become "", which reads back as None.
        /// </summary>
        public static string FromOrientationEnum(OrientationEnum value)
        {
            if (value == OrientationEnum.Left) return "Left";
            else
                if (value == OrientationEnum.Right) return "Right";
            else
                if (value == OrientationEnum.Top) return "Top";
            else
                if (value == OrientationEnum.Bottom) return "Bottom";
            else
                    return "";
        }

        public bool ShouldSerializeOrientation()
        { return false; }

        public RelativePositionEnum RelativePosition
        {
            get { return ToRelativePositionEnum(ConnectorSettings.RelativePosition); }
            set { ConnectorSettings.RelativePosition = FromRelativePositionEnum(value); }
        }
        /// <summary>
        /// Stored values are "x,y" pairs, e.g. "1,0.5" gives RightMiddle; anything unmatched,
        /// including "0,0", null or "0.5,0.5", falls through to LeftTop.
        /// </summary>
        public static RelativePositionEnum ToRelativePositionEnum(string value)
        {
            if (value == "0.5,1") return RelativePositionEnum.CenterBottom;
            else
                if (value == "0.5,0") return RelativePositionEnum.CenterTop;
            else
                if (value == "0,1") return RelativePositionEnum.LeftBottom;
            else
                if (value == "0,0.5") return RelativePositionEnum.LeftMiddle;
            else
                if (value == "1,1") return RelativePositionEnum.RightBottom;
            else
                if (value == "1,0.5") return RelativePositionEnum.RightMiddle;
            else
                if (value == "1,0") return RelativePositionEnum.RightTop;
            else
                    return RelativePositionEnum.LeftTop;
        }
        /// <summary>
        /// LeftTop and any unlisted value are written as "0,0", which reads back as LeftTop, so
        /// each value listed here survives a round trip.
        /// </summary>
        public static string FromRelativePositionEnum(RelativePositionEnum value)
        {
            if (value == RelativePositionEnum.CenterBottom) return "0.5,1";
            else
                if (value == RelativePositionEnum.CenterTop) return "0.5,0";
            else
                if (value == RelativePositionEnum.LeftBottom) return "0,1";
            else
                if (value == RelativePositionEnum.LeftMiddle) return "0,0.5";
            else
                if (value == RelativePositionEnum.RightBottom) return "1,1";
            else
                if (value == RelativePositionEnum.RightMiddle) return "1,0.5";
            else
                if (value == RelativePositionEnum.RightTop) return "1,0";
            else
                    return "0,0";
        }
        public bool ShouldSerializeRelativePosition()
        { return false; }

        public int MaxInConnections
        {
            // Kept as text: the setter writes the decimal form, e.g. 3 becomes "3", and
            // ClassSystem.ToInt32 reads it back.
            get { return ClassSystem.ToInt32(ConnectorSettings.MaxInConnections); }
            set { ConnectorSettings.MaxInConnections = value.ToString(); }
        }

        public bool ShouldSerializeMaxInConnections()
        { return false; }

        public int MaxOutConnections
        {
            get { return ClassSystem.ToInt32(ConnectorSettings.MaxOutConnections); }
            set { ConnectorSettings.MaxOutConnections = value.ToString(); }
        }
        public bool ShouldSerializeMaxOutConnections()
        { return false; }

        public string Caption
        {
            get { return ConnectorSettings.Caption ?? ""; }
            set { ConnectorSettings.Caption = value; }
        }
        public bool ShouldSerializeEnumVariants()
        { return false; }


        [System.ComponentModel.Editor(typeof(System.Drawing.Design.ColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color Color
        {
            // An unset color reads as Black; otherwise ColorTranslator.FromHtml parses the text.
            get { return ConnectorSettings.Color != null ? System.Drawing.ColorTranslator.FromHtml(ConnectorSettings.Color) : System.Drawing.Color.Black; }
            set { ConnectorSettings.Color = ToRGB(value); }
        }
        /// <summary>
        /// Writes red, green and blue as two uppercase hex digits each and drops alpha:
        /// Color.FromArgb(128, 255, 128, 0) becomes "#FF8000" and reads back opaque.
        /// </summary>
        public static string ToRGB(System.Drawing.Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }
        public bool ShouldSerializeColor()
        { return false; }


        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Writes defaults through the setters, so ConnectorSettings must already be set; Color is
        /// left unchanged.
        /// </summary>
        internal void Initialize()
        {
            Name = "";
            Orientation = OrientationEnum.None;
            RelativePosition = RelativePositionEnum.LeftTop;
            MaxInConnections = 0;
            MaxOutConnections = 0;
            Caption = "";
        }

        internal string Serialize()
        {
            // Encoding.UTF8.GetString would keep a UTF-8 byte order mark as a leading U+FEFF
            // character, so the bytes go through ClassSystem.RemoveBOM first.
            byte[] buf = Serializer.Serialize(this);
            byte[] buf2 = ClassSystem.RemoveBOM(buf, buf.Length);
            return System.Text.Encoding.UTF8.GetString(buf2);
        }
        internal static ClassConnector Deserialize(string data)
        {
            // Text not starting exactly with the root tag is rejected at once, and any exception
            // from Serializer also becomes null, so callers check for null.
            if (!data.StartsWith("<ClassConnector>")) return null;
            try
            {
                return Serializer.Deserialize<ClassConnector>(data);
            }
            catch { return null; }
        }
    }
}

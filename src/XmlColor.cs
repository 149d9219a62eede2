/*
 * Carries a Color through XmlSerializer as two attributes: Web holds the HTML form and Alpha holds
 * the opacity. Alpha is written only when the color is not fully opaque. Implicit conversions let
 * the class stand in for Color.
 */
using System;

using System.Drawing;
using System.Xml.Serialization;


namespace EditMyBlocks
{
	public class XmlColor
	{
		private Color color_ = Color.Black;
		public XmlColor()
		{
		}

		public XmlColor(Color c)
		{
			color_ = c;
		}

		public Color ToColor() { return color_; }
		public void FromColor(Color c) { color_ = c; }

		// implicit conversion to Color
		public static implicit operator Color(XmlColor x) { return x.ToColor(); }

		// implicit conversion to XmlColor
		public static implicit operator XmlColor(Color c) { return new XmlColor(c); }

		[XmlAttribute]
		public string Web
		{
			get { return System.Drawing.ColorTranslator.ToHtml(color_); }
			set
			{
				try
				{
					// The current Alpha is reapplied to the parsed color, so an alpha that was set
					// earlier survives a later Web assignment.
					if (Alpha == 0xff)
						color_ = System.Drawing.ColorTranslator.FromHtml(value);
					else
						color_ = Color.FromArgb(Alpha, System.Drawing.ColorTranslator.FromHtml(value));

				}
				catch (Exception)
				{
					color_ = Color.Black;
				}
			}
		}

		[XmlAttribute]
		public byte Alpha
		{
			get { return color_.A; }
			set
			{
				if (value != color_.A)
					color_ = Color.FromArgb(value, color_);
			}
		}

		public bool ShouldSerializeAlpha() { return Alpha < 255; }
	}
}

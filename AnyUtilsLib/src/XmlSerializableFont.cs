/*
 * Stores a font's name, size in points and style as public properties. XmlSerializer can write
 * these properties, whereas it cannot write a Font object directly. FromFont and ToFont convert
 * between the two forms.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace AnyUtilsLib{
	public class XmlSerializableFont{
		private string fontName;
		private float fontSize;
		private FontStyle fontStyle;

		public string FontName{
			get{
				return fontName;
			}
			set{
				fontName=value;
			}
		}

		public float FontSize{
			get{
				return fontSize;
			}
			set{
				fontSize=value;
			}
		}

		public FontStyle FontStyle{
			get{
				return fontStyle;
			}
			set{
				fontStyle=value;
			}
		}

		public static XmlSerializableFont FromFont(Font font){
			XmlSerializableFont xmlSerializableFont=new XmlSerializableFont();
			xmlSerializableFont.FontName=font.Name;
			// SizeInPoints converts fonts created in other units, so the stored size is always in
			// points.
			xmlSerializableFont.FontSize=font.SizeInPoints;
			xmlSerializableFont.FontStyle=font.Style;
			return xmlSerializableFont;
		}

		public Font ToFont(){
			return ToFont(this);
		}

		public static Font ToFont(XmlSerializableFont xmlSerializableFont){
			// This overload creates the font in points, the unit in which FromFont stores the size.
			return new Font(xmlSerializableFont.FontName, xmlSerializableFont.FontSize, xmlSerializableFont.FontStyle);
		}
	}
}

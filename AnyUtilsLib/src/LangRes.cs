/*
 * Holds one language's metadata, display font and key/value strings, shaped for XmlSerializer
 * under a LanguageResource root element. The Font property is excluded from XML, and the font
 * instead travels through the XmlMyFont proxy, which converts to and from XmlSerializableFont.
 * GetResource looks up strings once Resources has been filled.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace AnyUtilsLib
{
    [XmlRoot("LanguageResource")]
    public class LangRes
    {
        private string englishName;
        private Font font;
        private string version;
        private string author;
        private string date;
        private StringResource[] resources;

        #region Xml special

        [XmlElement("englishName")]
        public string EnglishName
        {
            get { return englishName; }
            set { englishName = value; }
        }

        [XmlIgnore]
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        [XmlElement("font")]
        public XmlSerializableFont XmlMyFont
        {
            get { return XmlSerializableFont.FromFont(font); }
            set { font = value.ToFont(); }
        }

        [XmlElement("version")]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        [XmlElement("author")]
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        [XmlElement("date")]
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        [XmlElement("resources")]
        public StringResource[] Resources
        {
            get { return resources; }
            set { resources = value; }
        }

        #endregion

        /// <summary>
        /// Compares keys case-insensitively by upper-casing both sides and returns the first match,
        /// so "title" finds a key "Title". An unmatched name throws ResNotFoundException carrying
        /// the upper-cased name, and Resources must be set before calling.
        /// </summary>
        public string GetResource(string resName)
        {
            resName = resName.ToUpper();
            for (int i = 0; i < resources.Length; i++)
            {
                if (resName == resources[i].Key.ToUpper())
                    return resources[i].Value;
            }
            throw new ResNotFoundException(resName);
        }
    }
}

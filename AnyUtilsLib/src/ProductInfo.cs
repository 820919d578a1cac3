/*
 * Defines the XML shape of a product record: a name, a version string and a date. Other classes
 * read and compare these records.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace AnyUtilsLib{
	[XmlRoot("ProductInfo")]
	public class ProductInfo{
		private string name;
		private string version;

		private DateTime date;

		[XmlElement("Name")]
		public string Name{
			get{
				return name;
			}
			set{
				name=value;
			}
		}

		[XmlElement("Version")]
		public string Version{
			get{
				return version;
			}
			set{
				version=value;
			}
		}

		[XmlElement("Date")]
		public DateTime Date{
			get{
				// Only the day is returned. For example, a stored time of 14:30 on a day comes
				// back as midnight of that day.
				return date.Date;
			}
			set{
				date=value;
			}
		}
	}
}

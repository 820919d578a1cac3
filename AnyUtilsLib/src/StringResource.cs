/*
 * Holds one key and value pair, stored as XML attributes. XmlSerializer needs the parameterless
 * constructor to create items when reading.
 */
using System.Xml;
using System.Xml.Serialization;

namespace AnyUtilsLib{
	public class StringResource{
		private string key;
		private string value;

		[XmlAttribute("key")]
		public string Key{
			get{
				return key;
			}
			set{
				key=value;
			}
		}

		[XmlAttribute("value")]
		public string Value{
			get{
				return value;
			}
			set{
				this.value=value;
			}
		}

		public StringResource(){
		}

		public StringResource(string key,string value){
			this.key=key;
			this.value=value;
		}
	}
}

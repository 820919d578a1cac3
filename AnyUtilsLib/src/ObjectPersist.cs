/*
 * Saves any object to a file as XML with XmlSerializer, and reads a file back into an object of a
 * given type.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AnyUtilsLib{
	public static class ObjectPersist{
		public static void Write(object obj,  string filename){
			XmlSerializer s=new XmlSerializer(obj.GetType());
			using(TextWriter w=new StreamWriter(filename)){
				s.Serialize(w,obj);
				w.Close();
			}
		}


		public static object Read(Type type,  string filename){
			XmlSerializer s=new XmlSerializer(type);
			using(TextReader r=new StreamReader(filename)){
				XmlReaderSettings settings=new XmlReaderSettings();
				// With DTDs prohibited, an input containing a DTD makes Deserialize throw
				// XmlException. With a null resolver, no external resources are fetched.
				settings.DtdProcessing=DtdProcessing.Prohibit;
				settings.XmlResolver=null;
				XmlReader xr=XmlReader.Create(r,settings);
				object o=s.Deserialize(xr);
				xr.Close();
				r.Close();
				return o;
			}
		}

	}
}

using System;
using System.Diagnostics;
using System.IO;

namespace AnyUtilsLib{
	public static class VerInfo{
		private static string versionFull;
		private static string name;
		private static string copyright;
		private static string date;
		private static string company;

		public static string VersionFull{
			get{
				return versionFull;
			}
		}

		public static string Version{
			get{
				int index=VersionFull.LastIndexOf(".");
				if(index==-1){
					return VersionFull;
				}
				return VersionFull.Substring(0,index);
			}
		}

		public static string Name{
			get{
				return name;
			}
		}

		public static string NameVersion{
			get{
				return Name + " " + Version;
			}
		}

		public static string Copyright{
			get{
				return copyright;
			}
		}

		public static string Date{
			get{
				return date;
			}
		}

		public static string Company{
			get{
				return company;
			}
		}

		public static void Initialize(string filename){
			FileVersionInfo v=FileVersionInfo.GetVersionInfo(filename);
			VerInfo.name=v.ProductName;
			VerInfo.versionFull=v.ProductVersion;
			VerInfo.copyright=v.LegalCopyright;
			VerInfo.company=v.CompanyName;

			FileInfo fi=new FileInfo(filename);
			DateTime dt=fi.LastWriteTime;
			// The date is the file's last-write day, formatted as a short date in the current
			// culture.
			VerInfo.date=dt.Date.ToShortDateString();
		}
	}
}

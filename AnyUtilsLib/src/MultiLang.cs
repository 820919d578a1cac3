/*
 * Loads localized strings from a per-language XML file in a directory, tracks which of the found
 * language files is current, and translates forms by control name. Initialize must run first: it
 * lists the available codes and loads the resource set that GetResource reads. GetResource applies
 * every registered macro to the looked-up text. TranslateForm walks a form's controls and sets
 * their text through GetResource.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;

namespace AnyUtilsLib{
	public static class MultiLang{
		public static int CurLanguage{
			get{
				return curLanguage;
			}
		}

		public static bool Initialized{
			get{
				return curLanguage!=-1;
			}
		}


		public static void ClearMacros()
		{
			macros.Clear();
		}

		/// <summary>
		/// Duplicates are kept. Macros are applied in the order they were added.
		/// </summary>
		public static void AddMacro(string key,string value){
			macros.Add(new KeyValuePair<string,string>(key,value));
		}

                public static int LanguageCount{
                        get{
                                return codes.Length;
                        }
                }


		/// <summary>
		/// The comparison with the neutral cultures' three-letter Windows names ignores case. A
		/// match returns "native  -  english" text, and no match returns the code in upper case.
		/// </summary>
		public static string GetDisplayName(int index){
			string c=codes[index].ToUpper();
			CultureInfo[] ci=CultureInfo.GetCultures(CultureTypes.NeutralCultures);
			foreach(CultureInfo f in ci){
				if(c==f.ThreeLetterWindowsLanguageName.ToUpper()){
					return f.NativeName+"  -  "+f.EnglishName;
				}
			}
			return c;
		}

		public static string GetLanguageCode(int index){
			return codes[index].ToUpper();
		}

		public static void Initialize(string languageDir,string languageCode){
			// The list of codes is rebuilt on every call, so index values can shift between calls.
			codes=CommUtils.SearchFiles(languageDir,"???.xml",false);
			for(int i=0;i<codes.Length;i++){
				codes[i]=Path.GetFileNameWithoutExtension(codes[i]);
			}

			languageDir=CommUtils.ForceBackSlash(languageDir);
			try{
				langRes=(LangRes)ObjectPersist.Read(typeof(LangRes), languageDir + languageCode + ".xml");
				// The value stays -1 when the file read throws or when the code is not among the
				// listed files.
				curLanguage=-1;
				for(int i=0;i<codes.Length;i++){
					if(codes[i].ToUpper()==languageCode.ToUpper()){
						curLanguage=i;
						break;
					}
				}
			}
			catch{
				curLanguage=-1;
			}
		}

		public static string Initialize(string languageDir){
			CultureInfo ci=Application.CurrentCulture;
			// A specific culture is replaced by its parent, so the lookup uses a neutral culture's
			// three-letter name.
			if(!ci.IsNeutralCulture)
				ci=ci.Parent;

			Initialize(languageDir,ci.ThreeLetterWindowsLanguageName);
			if(Initialized){
				return ci.ThreeLetterWindowsLanguageName.ToUpper();
			}
			else{
				// An empty string means no language file was loaded for the current culture.
				return "";
			}
		}
		private static List<KeyValuePair<string,string>> macros=new List<KeyValuePair<string,string>>();
		private static int curLanguage=-1;

		private static LangRes langRes;
		private static string[] codes;

		public static string GetResource(string resName){
			// langRes is set only by a successful read, so calling this before one throws
			// NullReferenceException.
			string ret=langRes.GetResource(resName);
			foreach(KeyValuePair<string,string> kvp in macros){
				// Replacements run in sequence, so a later macro also sees text inserted by an
				// earlier one. For example, "{a}" to "{b}" and then "{b}" to "x" turns "{a}" into
				// "x".
				ret=ret.Replace(kvp.Key,kvp.Value);
			}
			return ret;
		}

		// recursive depth
		// recurse only if Panel or GroupBox
		// translate only if Label, Buton, RadioButton, CheckBox
		private static void TranslateControl(Form frm,Control c,params Control[] exclude){
			foreach(Control cc in exclude){
				// Exclusion is by reference. An excluded container also skips all of its children.
				if(c==cc){
					return;
				}
			}
			// A GroupBox is both searched and translated, while a Panel is only searched.
			if(c is Panel||c is GroupBox){
				foreach(Control cc in c.Controls){
					TranslateControl(frm,cc,exclude);
				}
			}
			if(c is Label||c is Button||c is RadioButton||c is CheckBox||c is LinkLabel||c is GroupBox){
				// The key always uses the form's name, even for controls nested inside containers,
				// for example "MainForm_okButton".
				c.Text=GetResource(frm.Name+"_"+c.Name);
			}
		}



		// translate form and its children
		public static void TranslateForm(Form frm, bool formText, params Control[] exclude){
			if(formText){
				frm.Text=GetResource(frm.Name);
			}
			foreach(Control c in frm.Controls){
				TranslateControl(frm,c,exclude);
			}
		}
	}
}

#pragma warning disable 1591

namespace PeriodCalc.Properties {
	
	
	// The user settings class, written in the form that Visual Studio's
	// SettingsSingleFileGenerator gives it.
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
		
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public global::PeriodCalc.PeriodLog PeriodLog {
			get {
				return ((global::PeriodCalc.PeriodLog)(this["PeriodLog"]));
			}
			set {
				this["PeriodLog"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int ViewMode {
			get {
				return ((int)(this["ViewMode"]));
			}
			set {
				this["ViewMode"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("14")]
		public int UserOvulateDay {
			get {
				return ((int)(this["UserOvulateDay"]));
			}
			set {
				this["UserOvulateDay"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int StatsHistory {
			get {
				return ((int)(this["StatsHistory"]));
			}
			set {
				this["StatsHistory"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int MinNumRecord {
			get {
				return ((int)(this["MinNumRecord"]));
			}
			set {
				this["MinNumRecord"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("28")]
		public double UserMeanPeriodLength {
			get {
				return ((double)(this["UserMeanPeriodLength"]));
			}
			set {
				this["UserMeanPeriodLength"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public double UserDevPeriodLength {
			get {
				return ((double)(this["UserDevPeriodLength"]));
			}
			set {
				this["UserDevPeriodLength"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public double UserMeanBleeding {
			get {
				return ((double)(this["UserMeanBleeding"]));
			}
			set {
				this["UserMeanBleeding"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public double UserDevBleeding {
			get {
				return ((double)(this["UserDevBleeding"]));
			}
			set {
				this["UserDevBleeding"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("21")]
		public double MinPeriodLength {
			get {
				return ((double)(this["MinPeriodLength"]));
			}
			set {
				this["MinPeriodLength"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("35")]
		public double MaxPeriodLength {
			get {
				return ((double)(this["MaxPeriodLength"]));
			}
			set {
				this["MaxPeriodLength"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string LicenseCode {
			get {
				return ((string)(this["LicenseCode"]));
			}
			set {
				this["LicenseCode"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FirstRun {
			get {
				return ((bool)(this["FirstRun"]));
			}
			set {
				this["FirstRun"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public global::System.DateTime FirstRunTime {
			get {
				return ((global::System.DateTime)(this["FirstRunTime"]));
			}
			set {
				this["FirstRunTime"] = value;
			}
		}
		
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public global::System.DateTime LastRunTime {
			get {
				return ((global::System.DateTime)(this["LastRunTime"]));
			}
			set {
				this["LastRunTime"] = value;
			}
		}
	}
}

#pragma warning restore 1591

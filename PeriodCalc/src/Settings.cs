/*
 * Exposes the application's persisted user settings as static properties that read and write the
 * generated Properties.Settings.Default store, alongside fixed web addresses and a trial length.
 * The static constructor runs once before first use: it builds the URLs, records first-run and
 * last-run times, and makes sure a period log exists and is consistent. UpdateLastRunTime feeds
 * the timeCheating flag, which GetTrialDaysLeft reads, and IsRegistered checks the stored license
 * code with a weighted checksum. Property setters change values in memory only, and Save writes
 * them out.
 */
using System;
using System.Windows.Forms;
using AnyUtilsLib;
using PeriodCalc.Properties;

namespace PeriodCalc
{
	internal static class Settings
	{
		public static readonly string SITE;

		private static readonly string FROM_PARAM;

		public static readonly string URL_MAIN;

		public static readonly string URL_HELP;

		public static readonly string URL_BUY;

		public static readonly string URL_SUPPORT;

		public static readonly string URL_UPDATE;

		public static readonly string URL_FEEDBACK;

		public static readonly string FILE_LICENSE;

		public static readonly int TRIAL_DAYS;

		/// <summary>
		/// Set when the clock reads no later than the stored last run time; nothing clears it
		/// afterwards, so it lasts for the rest of the process.
		/// </summary>
		private static bool timeCheating;

		public static PeriodLog PeriodLog
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.PeriodLog;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.PeriodLog = value;
			}
		}

		/// <summary>
		/// The store keeps an int and any stored number is cast, so a value other than 0 or 1
		/// yields an unnamed enum value.
		/// </summary>
		public static Settings.EnumViewMode ViewMode
		{
			get
			{
				return (Settings.EnumViewMode)PeriodCalc.Properties.Settings.Default.ViewMode;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.ViewMode = (int)value;
			}
		}

		public static int UserOvulateDay
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.UserOvulateDay;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.UserOvulateDay = value;
			}
		}

		public static int StatsHistory
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.StatsHistory;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.StatsHistory = value;
			}
		}

		public static int MinNumRecord
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.MinNumRecord;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.MinNumRecord = value;
			}
		}

		public static double UserMeanPeriodLength
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.UserMeanPeriodLength;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.UserMeanPeriodLength = value;
			}
		}

		public static double UserDevPeriodLength
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.UserDevPeriodLength;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.UserDevPeriodLength = value;
			}
		}

		public static double UserMeanBleeding
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.UserMeanBleeding;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.UserMeanBleeding = value;
			}
		}

		public static double UserDevBleeding
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.UserDevBleeding;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.UserDevBleeding = value;
			}
		}

		public static double MinPeriodLength
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.MinPeriodLength;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.MinPeriodLength = value;
			}
		}

		public static double MaxPeriodLength
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.MaxPeriodLength;
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.MaxPeriodLength = value;
			}
		}

		/// <summary>
		/// The getter returns the stored code trimmed and upper-cased, so IsRegistered sees hex
		/// digits regardless of case or surrounding spaces; the setter stores the value exactly as
		/// given.
		/// </summary>
		public static string LicenseCode
		{
			get
			{
				return PeriodCalc.Properties.Settings.Default.LicenseCode.Trim().ToUpper();
			}
			set
			{
				PeriodCalc.Properties.Settings.Default.LicenseCode = value;
			}
		}

		static Settings()
		{
			Settings.timeCheating = false;
			// A failure here shows a message but is swallowed, so readonly fields not yet assigned
			// keep their defaults and the second block still runs.
			try
			{
				Settings.SITE = "http://www.vendor-site.example/";
				Settings.FROM_PARAM = "directFrom=program&fullVersion=" + VerInfo.Version;
				Settings.URL_MAIN = Settings.SITE + "index.php?" + Settings.FROM_PARAM;
				Settings.URL_HELP = Settings.SITE + "help/index.php?" + Settings.FROM_PARAM;
				Settings.URL_BUY = Settings.SITE + "buy.php?" + Settings.FROM_PARAM;
				Settings.URL_SUPPORT = Settings.SITE + "support.php?" + Settings.FROM_PARAM;
				Settings.URL_UPDATE = Settings.SITE + "update/pcalc.xml";
				Settings.URL_FEEDBACK = Settings.SITE + "feedback.php?" + Settings.FROM_PARAM;
				Settings.FILE_LICENSE = CommUtils.PrefixWithApplicationPath("license.rtf");
				Settings.TRIAL_DAYS = 15;
			}
			catch (Exception ex)
			{
				MsgBox.Error(null, ex.Message);
			}
			try
			{
				if (PeriodCalc.Properties.Settings.Default.FirstRun)
				{
					// Upgrade pulls values from a previous version's settings store before the
					// first-run fields are overwritten and saved.
					PeriodCalc.Properties.Settings.Default.Upgrade();
					PeriodCalc.Properties.Settings.Default.FirstRun = false;
					PeriodCalc.Properties.Settings.Default.FirstRunTime = DateTime.UtcNow;
					PeriodCalc.Properties.Settings.Default.LastRunTime = DateTime.UtcNow;
					PeriodCalc.Properties.Settings.Default.Save();
				}
				else
				{
					Settings.UpdateLastRunTime();
				}
				// Ensures the PeriodLog property does not return null to callers and that
				// EnforceConsistency has an object to run on.
				if (PeriodCalc.Properties.Settings.Default.PeriodLog == null)
				{
					PeriodCalc.Properties.Settings.Default.PeriodLog = new PeriodLog();
				}
				PeriodCalc.Properties.Settings.Default.PeriodLog.EnforceConsistency();
			}
			catch (Exception ex)
			{
				MsgBox.Error(null, ex.Message);
			}
		}

		/// <summary>
		/// Persists every pending change made through the setters above, which do not save on their
		/// own.
		/// </summary>
		public static void Save()
		{
			PeriodCalc.Properties.Settings.Default.Save();
		}

		public static void UpdateLastRunTime()
		{
			// Only a strictly later time is saved; an equal or earlier time is taken as the clock
			// having been set back.
			if (DateTime.UtcNow > PeriodCalc.Properties.Settings.Default.LastRunTime)
			{
				PeriodCalc.Properties.Settings.Default.LastRunTime = DateTime.UtcNow;
				PeriodCalc.Properties.Settings.Default.Save();
				return;
			}
			Settings.timeCheating = true;
		}

		public static int GetTrialDaysLeft()
		{
			if (Settings.timeCheating)
			{
				return 0;
			}
			// Counts whole days between first and last run. For example, a last run 10.5 days
			// after the first gives 10 days, and 15 − 10 = 5; beyond 15 days the result goes
			// negative.
			return Settings.TRIAL_DAYS - PeriodCalc.Properties.Settings.Default.LastRunTime.Subtract(PeriodCalc.Properties.Settings.Default.FirstRunTime).Days;
		}

		public static bool IsRegistered()
		{
			// A valid code is exactly 36 characters: nine groups of four hex digits with no
			// separators.
			if (Settings.LicenseCode.Length != 36)
			{
				return false;
			}
			int[] weights = new int[]
			{
				13,
				101,
				97,
				61,
				17,
				19,
				7,
				59,
				1
			};
			int[] groups = new int[9];
			try
			{
				int pos = 0;
				while (pos < Settings.LicenseCode.Length)
				{
					// pos values 0, 4, …, 32 map to groups 0..8, and a non-hex group throws, which
					// rejects the code. Each group is at most 0xFFFF = 65535, so the weighted sum
					// (at most 65535 × 375) stays within int.
					groups[pos / 4] = int.Parse(Settings.LicenseCode.Substring(pos, 4), System.Globalization.NumberStyles.HexNumber);
					pos += 4;
				}
			}
			catch (Exception)
			{
				return false;
			}
			int sum = 0;
			int i = 0;
			while (i < 9)
			{
				sum += weights[i] * groups[i];
				i++;
			}
			// The code passes when the weighted sum is a multiple of 191. For example, eight
			// groups of 0000 and a last group of 00BF (191, weight 1) give a sum of 191, which
			// passes.
			return sum % 191 == 0;
		}

		public enum EnumViewMode
		{
			Calendar = 0,
			LogBook = 1
		}
	}
}
